using System;
using System.ComponentModel;

using System.Reflection;

using FenreDex;

namespace MIPCommon.Binding
{
	/// <summary>
	/// Abstract class to help derived classes implement pseudo transactions by implementing change tracking/cancel/accept using a
	/// memento backing store.
	/// 
	/// This design is based on a pattern related to .NET 3.0
	/// event though that pattern is no longer in favor in .NET, it still has merit for certain
	/// bound scenarios
	/// </summary>
	[Serializable]
	public abstract class AbstractMementoEditableObject : AbstractNotifyEditableObject, IRevertibleChangeTracking
	{
		#region Data Members

		/// <summary>
		/// memento used to save/restore state during change tracking.
		/// </summary>
		private object m_changeTrackMemento;
		/// <summary>
		/// memento used to track changes while editing.
		/// </summary>
		private object m_editOperationMemento;

		#endregion Data Members

		#region Constructor(s)
		/// <summary>
		/// Uses two mementos. One is the state before the current edit; the other is the state to
		/// restore on RejectChanges.
		/// </summary>
		protected AbstractMementoEditableObject()
		{
			// do nothing
		}
		#endregion Constructor(s)

		#region Public Methods

		#region IRevertibleChangeTracking

		/// <summary>
		/// reejct changes i.e. restore to last state recorded 
		/// against memento
		/// </summary>
		public virtual void RejectChanges()
		{
			// Without a recorded change there is nothing to restore, so the call does nothing.
			if (m_changeTrackMemento != null)
			{
				BindingHelpers.PrivateMemberwiseCopy(this, m_changeTrackMemento);
				m_changeTrackMemento = null;
			}
		}
		#endregion IRevertibleChangeTracking

		#region IChangeTracking

		/// <summary>
		/// Accept changes i.e. finalize current change
		/// </summary>
		public virtual void AcceptChanges()
		{
			m_changeTrackMemento = null;
			// Save also fires OnAcceptChange to listeners.
			Save();
		}

		/// <summary>
		/// Indicates if any properties have been changed since the 
		/// last accept operation i.e. the last time this object was
		/// considered to be in a stable state
		/// </summary>
		[Browsable(false)]
		public virtual bool IsChanged
		{
			get
			{
				return m_changeTrackMemento != null;
			}
		}
		#endregion IChangeTracking
		#region IEditableObject
		public override void BeginEdit()
		{
			// Nested BeginEdit calls keep the first snapshot, so a single CancelEdit undoes all of
			// them.
			if (m_editOperationMemento == null)
			{
				SaveCopy();
			}
			base.BeginEdit();
		}

		public override void EndEdit()
		{
			if (m_editOperationMemento != null)
			{
				if (!BindingHelpers.PrivateMemberwiseEquals(this, m_editOperationMemento))
				{
					// Only a real difference marks the object as changed. The snapshot from before
					// the first changing edit since the last accept is the state that RejectChanges restores.
					if (m_changeTrackMemento == null)
					{
						m_changeTrackMemento = m_editOperationMemento;
					}
				}
			}

			m_editOperationMemento = null;
			base.EndEdit();
		}

		public override void CancelEdit()
		{
			if (m_editOperationMemento != null)
			{
				if (!BindingHelpers.PrivateMemberwiseEquals(this, m_editOperationMemento))
				{
					BindingHelpers.PrivateMemberwiseCopy(this, m_editOperationMemento);
				}
			}
			m_editOperationMemento = null;

			base.CancelEdit();
		}
		#endregion IEditableObject

		private void SaveCopy()
		{
			m_editOperationMemento = MakeCopyOfThis();
		}

		/// <summary>
		/// MemberwiseClone is shallow. Only fields marked CloneByValue get a deep copy.
		/// </summary>
		private object MakeCopyOfThis()
		{
			Type t = GetType();

			object memento = this.MemberwiseClone();

			FieldInfo[] fields = t.GetFields
			(
				BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.FlattenHierarchy
			);

			foreach (FieldInfo fi in fields)
			{
				// Skips the memento fields themselves, so a snapshot never copies snapshots.
				if (fi.DeclaringType != typeof(AbstractMementoEditableObject))
				{
					if (FenreDex.Misc.HasCustomAttribute<CloneByValueAttribute>(fi))
					{
						object original = fi.GetValue(this);

						// Uses ICloneable when the value supports it, and a serialization round
						// trip otherwise.
						object copy = (original is ICloneable) ? ((ICloneable)original).Clone() : FenreDex.Misc.SerializeClone(original);

						fi.SetValue(memento, copy);
					}
				}
			}

			return memento;
		}

		#endregion Methods
	}
}
