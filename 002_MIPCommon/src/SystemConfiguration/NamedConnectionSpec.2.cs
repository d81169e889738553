/*
 * A composite connection spec that also carries a name, which ToString returns.
 */
using System;

using IR.Util;


namespace MIPCommon.SystemConfiguration
{
    [Serializable]
    public class NamedConnectionSpec : CompositeConnectionSpec
    {
        private String m_strName = null;


        public NamedConnectionSpec()
        {
        }

        public NamedConnectionSpec(Guid nodeID, String strNodeName)
            : base(nodeID)
        {
            m_strName = strNodeName;
        }

        public String ConnectionName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// Returns null when no name was set, for example after the parameterless constructor.
        /// </summary>
        public override string ToString()
        {
            return m_strName;
        }
    }
}
