using System;
using System.Linq;

using System.ComponentModel;
using System.Xml.Serialization;


namespace MIPCommon.Binding
{
	/// <summary>
	/// Abstract class to help derived classes implement pseudo transactions for change tracking/cancel/accept
	/// operations.
	/// 
	/// Derived objects may bind against them for the change tracking aspect of editing or may use the static
	/// form returned from binding to a list and the ChangeTracking class for consolidation of all changes
	/// </summary>
	[Serializable]
	public abstract class AbstractNotifyEditableObject : AbstractValidatedObject, IEditableObject, INotifyObjectEdit
	{
		#region Events
		/// <summary>
		/// Listeners are left out of serialization so a copy does not hold references to
		/// subscribers.
		/// </summary>
		[field: NonSerialized()]
		public virtual event EventHandler OnAcceptChange;

		[field: NonSerialized()]
		public virtual event EventHandler OnRejectChange;

		[field: NonSerialized()]
		public virtual event EventHandler OnCommitChange;

		[field: NonSerialized()]
		public virtual event EventHandler OnCancelChange;

		[field: NonSerialized() ]
		public virtual event EventHandler OnDeleteObject;
		#endregion Events

		#region Construction
		protected AbstractNotifyEditableObject()
		{
			// do nothing
		}
		#endregion Construction

		#region XML Serialization
		/// <summary>
		/// object identifier for specific type of object with regard to its unique instance key
		/// </summary>
		[XmlIgnore()]
		public abstract object oID
		{
			get;
			set;
		}
		#endregion XML Serialization
		#region Methods

		#region IEditableObject

		/// <summary>
		/// Does nothing here. Subclasses override it to take a snapshot.
		/// </summary>
		public virtual void BeginEdit()
		{
		}

		/// <summary>
		/// Fires the event only. Restoring state is left to subclasses.
		/// </summary>
		public virtual void CancelEdit()
		{
			FireOnCancelChange();
		}

		public virtual void EndEdit()
		{
			FireOnCommitChange();
		}
		#endregion IEditableObject

		#region Custom Notification Interface
		public virtual void Save()
		{
			FireOnAcceptChange();
		}

		public virtual void Reload()
		{
			FireOnRejectChange();
		}

		public virtual void Delete()
		{
			FireOnDeleteObject();
		}
		#endregion Custom Notification Interface

		#region FireEvent Operations
		private void FireOnAcceptChange()
		{
			// The handler is copied to a local first, so a subscriber removing itself between the
			// null check and the call cannot cause a null call.
			EventHandler h = OnAcceptChange;

			if (h != null)
			{
				h(this, new EventArgs());
			}
		}

		private void FireOnRejectChange()
		{
			EventHandler h = OnRejectChange;

			if (h != null)
			{
				h(this, new EventArgs());
			}
		}

		private void FireOnCommitChange()
		{
			EventHandler h = OnCommitChange;

			if (h != null)
			{
				h(this, new EventArgs());
			}
		}

		private void FireOnCancelChange()
		{
			EventHandler h = OnCancelChange;

			if (h != null)
			{
				h(this, new EventArgs());
			}
		}

		private void FireOnDeleteObject()
		{
			EventHandler h = OnDeleteObject;

			if (h != null)
			{
				h(this, new EventArgs());
			}
		}
		#endregion FireEvent Operations
		#endregion Methods
	}
}
