/*
 * Copies all seven properties of an IDataParameter into a class marked Serializable so the
 * parameter can be serialized. FillParameter later writes those values onto another parameter.
 */
using System;
using System.Data;

namespace MIPCommon.Replication
{
    [Serializable]
    public class SerializableDataParameter : IDataParameter
    {
        DbType     m_dbType;
        ParameterDirection m_direction;
        bool m_bIsNullable;
        string m_strParamName;
        string m_strSourceColumn;
        DataRowVersion m_sourceVersion;
        /// <summary>
        /// Serialization works only if this value is itself serializable.
        /// </summary>
        object m_value;
        public SerializableDataParameter(IDataParameter param)
        {
            m_dbType = param.DbType;
            m_direction = param.Direction;
            m_bIsNullable = param.IsNullable;
            m_strParamName = param.ParameterName;
            m_strSourceColumn = param.SourceColumn;
            m_sourceVersion = param.SourceVersion;
            m_value = param.Value;
        }

        /// <summary>
        /// Copies every stored value except IsNullable, which IDataParameter exposes as read-only,
        /// so the target keeps its own nullability.
        /// </summary>
        public void FillParameter(IDataParameter param)
        {
            param.DbType = m_dbType;
            param.Direction = m_direction;
            param.ParameterName = m_strParamName;
            param.SourceColumn = m_strSourceColumn;
            param.SourceVersion = m_sourceVersion;
            param.Value = m_value;
        }

        public DbType DbType
        {
            get { return m_dbType; }
            set { m_dbType = value; }
        }

        public ParameterDirection Direction
        {
            get { return m_direction; }
            set { m_direction = value; }
        }

        /// <summary>
        /// Read-only, as in IDataParameter, and fixed by the constructor's copy.
        /// </summary>
        public bool IsNullable
        {
            get { return m_bIsNullable; }
        }

        public string ParameterName
        {
            get { return m_strParamName; }
            set { m_strParamName = value; }
        }

        public string SourceColumn
        {
            get { return m_strSourceColumn; }
            set { m_strSourceColumn = value; }
        }

        public DataRowVersion SourceVersion
        {
            get { return m_sourceVersion; }
            set { m_sourceVersion = value; }
        }

        public object Value
        {
            get { return m_value; }
            set { m_value = value; }
        }

    }
}
