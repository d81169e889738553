using System;
using System.Xml.Serialization;
using MIPCommon.Binding;

namespace MIPCommon.SystemConfiguration
{
    /// <summary>
    /// A node of the system configuration (processor, receiver or host), known by its ID.
    /// </summary>
    [Serializable]
    public abstract class BaseNodeConfiguration : AbstractMementoEditableObject
    {
        // Protected, so the memento copy of a derived node (which skips private base fields)
        // restores them.
        protected Guid m_id = Guid.NewGuid();
        protected string m_strName;

        protected BaseNodeConfiguration()
        {
        }

        protected BaseNodeConfiguration(string name)
        {
            Name = name;
        }

        public virtual Guid ID
        {
            get { return m_id; }
            set
            {
                m_id = value;
                OnIDChanged();
            }
        }

        public string Name
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        [XmlIgnore]
        public override object oID
        {
            get { return ID; }
            set { ID = (Guid)value; }
        }

        [XmlIgnore]
        public abstract ENodeType NodeType { get; }

        /// <summary>A copy of this node under a new ID.</summary>
        public abstract BaseNodeConfiguration Duplicate();

        protected virtual void OnIDChanged()
        {
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public static class DeepCloneExtensions
    {
        /// <summary>A copy that shares no references with the original.</summary>
        public static T DeepClone<T>(this T obj)
        {
            return (T)FenreDex.Misc.SerializeClone(obj);
        }
    }
}
