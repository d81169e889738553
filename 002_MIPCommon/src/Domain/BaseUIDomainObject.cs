using System;
using NHibernate.Mapping.Attributes;
using MIPCommon.Binding;
using Newtonsoft.Json;
using System.ComponentModel;

namespace MIPCommon.Domain
{
    /// <summary>
    /// The base class for all Domain Objects.
    /// </summary>
    /// <remarks>
    /// This class provides support for Serialization as well as 
    /// IEditableObject, which is useful for simple UI support for
    /// Microsoft's winform databinding.
    /// </remarks>
    [Serializable]
    public abstract class BaseUIDomainObject : AbstractMementoEditableObject
    {
        /// <summary>
        /// Starts empty, unlike BaseDBObject, so new objects compare by private fields until an ID
        /// is assigned.
        /// </summary>
        private Guid m_id = Guid.Empty;

        protected BaseUIDomainObject()
        {
        }

        #region Nhibernate properties for Database Persistence

        [Id(0, Name = "ID")]
        [Generator(1, Class = "guid")]
        [Browsable(false)]
        public virtual Guid ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        [JsonIgnore]
        public override object oID
        {
            get { return m_id; }
            // Throws if given anything but a boxed Guid; a null value fails the unboxing.
            set { m_id = (Guid)value; }
        }
        #endregion

        public virtual object This
        {
            get { return this; }
        }


        public override int GetHashCode()
        {
            return m_id.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            BaseUIDomainObject o = obj as BaseUIDomainObject;
            if (o == null)
                return false;
            // With no ID yet, equality is decided by private field values, while GetHashCode still
            // hashes the empty GUID, so all unsaved instances share one hash bucket.
            if (m_id.Equals(Guid.Empty))
                return BindingHelpers.PrivateMemberwiseEquals(this, o);
            return this.oID.Equals(o.ID);
        }
    }
}
