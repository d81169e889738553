using System;
using System.Runtime.Serialization;
using System.ComponentModel;

//For database generation NH.Mapping Only
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	/// <summary>
	/// This is the main class for persistent objects.
	/// All persistent objects need to be marked as <code>ISerializable</code>.
	/// </summary>
	[Serializable]
	public class BaseDBObject
	{
		/// <summary>
		/// Every instance gets a fresh non-empty GUID at construction, so two unsaved objects never
		/// compare equal by ID; NHibernate overwrites it when loading.
		/// </summary>
		private Guid m_id = Guid.NewGuid();
		
        /// <summary>
        /// Main ID for the class.
        /// </summary>
        /// <remarks>
        /// This is defined the same as an ID property for nHibernate.
        /// </remarks>
        /// <value>A unique ID that tracks the class instance.</value>
        [Id(0, Name = "ID")]
        [Generator(1, Class = "guid")]
        [Browsable(false)]
        public virtual Guid ID
        {
            get { return m_id; }
            set { m_id = value; }
        }

        /// <summary>
        /// Hashing function for storing unique <see cref="BaseDBObject"/>
        /// instances in a hash map.
        /// </summary>
        /// <returns>
        /// The hash code of the object's ID.
        /// </returns>
        public override int GetHashCode()
        {
			return m_id.GetHashCode();
		}

        /// <summary>
		/// Equality testing function.
        /// </summary>
        /// <param name="obj">Object to test for equality with.</param>
        /// <returns>False if <paramref name="obj"/> is not of type <see cref="BaseDBObject"/>.</returns>
        public override bool Equals(object obj)
		{

			BaseDBObject o = obj as BaseDBObject;
			if (o == null)
				return false;
            // An empty ID falls back to comparing private fields, so hashing by ID and this
            // comparison can disagree for such objects.
            if (m_id.Equals(Guid.Empty))
                return Binding.BindingHelpers.PrivateMemberwiseEquals(this, o);
			return m_id.Equals(o.m_id);
		}
	}
}
