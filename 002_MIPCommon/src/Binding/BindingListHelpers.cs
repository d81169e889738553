using MIPCommon.RPCInterfaces.Processor;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace MIPCommon.Binding
{
    /// <summary>
    /// Reflection based helpers for copying and comparing objects field by field.
    /// </summary>
    public static class BindingHelpers
    {
        /// <summary>
        /// Copies every instance field (public and non-public) of <paramref name="from"/>
        /// onto <paramref name="to"/>. Both objects must be of exactly the same type.
        /// </summary>
        public static void PrivateMemberwiseCopy(object to, object from)
        {
            // The type check is exact, so a derived instance cannot be copied onto its base type
            // or the reverse. Fields are enumerated on the runtime type of to.
            Type objectType = to.GetType();
            if (!objectType.Equals(from.GetType()))
                throw new ArgumentException("BindingHelpers::PrivateMemberwiseCopy <to> and <from> are not of the same type");

            // GetFields does not return private fields declared on base classes, so those keep
            // their old values on to.
            foreach (FieldInfo fi in objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // This is a shallow copy: reference-typed fields end up pointing at the same
                // objects on both instances.
                fi.SetValue(to, fi.GetValue(from));
            }
        }

        private static bool SequenceEquals(IEnumerable first, IEnumerable second)
        {
            IEnumerator firstEnum = first.GetEnumerator();
            IEnumerator secondEnum = second.GetEnumerator();
            bool firstHasMore, secondHasMore;
            // The loop runs while both enumerators agree on having another element. A length
            // mismatch ends it and falls through to false. For example, [1,2] against [1,2,3]
            // fails on the third MoveNext.
            while ((firstHasMore = firstEnum.MoveNext()) == (secondHasMore = secondEnum.MoveNext()))
            {
                if (!firstHasMore && !secondHasMore)
                    return true;
                // Elements are compared field by field through PrivateMemberwiseEquals, not with
                // their own Equals.
                if (!PrivateMemberwiseEquals(firstEnum.Current, secondEnum.Current))
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Compares two objects field by field. Fields marked with CloneByValueAttribute
        /// are compared recursively (element by element for collections).
        /// </summary>
        public static bool PrivateMemberwiseEquals(object lhs, object rhs)
        {
            if (null == lhs && null == rhs) return true;
            if (null == rhs || null == lhs) return false;
            // The same reference is equal without looking at any fields.
            if (lhs == rhs) return true;

            Type lhsType = lhs.GetType();
            Type rhsType = rhs.GetType();
            // Different runtime types never compare equal, even when every field matches.
            if (!lhsType.Equals(rhsType)) return false;

            foreach (FieldInfo fi in lhsType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                object lhsValue = fi.GetValue(lhs);
                object rhsValue = fi.GetValue(rhs);

                if (FenreDex.Misc.HasCustomAttribute<CloneByValueAttribute>(fi))
                {
                    // When only one side is enumerable, for example one value is null, the values
                    // fall through to the recursive field comparison.
                    if (lhsValue is IEnumerable && rhsValue is IEnumerable)
                    {
                        if (!SequenceEquals(lhsValue as IEnumerable, rhsValue as IEnumerable))
                            return false;
                    }
                    else if (!PrivateMemberwiseEquals(lhsValue, rhsValue))
                    {
                        return false;
                    }
                }
                else if (!NullSafeEquals(lhsValue, rhsValue))
                {
                    return false;
                }
            }
            return true;
        }

        public static bool NullSafeEquals(object oFrom, object oTo)
        {
            if (oFrom == oTo) return true;
            if (oFrom is IEnumerable && oTo is IEnumerable)
                return SequenceEquals(oFrom as IEnumerable, oTo as IEnumerable);
            if (null != oFrom) return oFrom.Equals(oTo);
            // oFrom is null here, so the result rests on oTo.Equals(null).
            if (null != oTo) return oTo.Equals(oFrom);
            return false;
        }
    }

    /// <summary>
    /// Any code that interacts with IRemoteCollection<T>
    /// will need to be accessed via a BindingList<T> since T 
    /// will NOT properly support two-way data-binding. 
    /// 
    /// RemoteBindingList<T> will ensure that entries in the BindingList 
    /// are properly transmitted to the server to be modified when 
    /// the entries in the BindingList are updated or added to.
    /// 
    /// It is important that the template type is a reference type.
    /// </summary>
    public class RemoteBindingList<T> : BindingList<T> where T : class, INotifyObjectEdit, new()
    {
        /// <summary>
        /// Receives the save, delete and reload calls raised by the items in this list.
        /// </summary>
        IRemoteCollection<T> m_remoteCollection;

        #region CONSTRUCTORS

        /// <summary>
        /// Constructor to create a local copy of the RemoteCollection's contents 
        /// that will update the remote if updates are made to the local objects 
        /// contained within this BindingList
        /// </summary>
        /// <param name="remoteCollection"></param>
        public RemoteBindingList(IRemoteCollection<T> remoteCollection) : this(remoteCollection, remoteCollection.GetItems()) { }

        /// <summary>
        /// This constructor allows a client to provide a List of objects that is the same
        /// size and has the same object mapping as remote, such that the remote update
        /// can occur asynchronously from the creation of the BindingList
        /// </summary>
        /// <param name="remoteCollection"></param>
        /// <param name="localCopy"></param>
        private RemoteBindingList(IRemoteCollection<T> remoteCollection, IList<T> localCopy) : base(localCopy)
        {
            m_remoteCollection = remoteCollection;
            // Only the items present at construction are hooked here. New items from AddNew are
            // hooked in OnAddingNew.
            HookUpNotifiers(localCopy);
        }

        #endregion
        #region PRIVATE
        private void HookUpNotifiers(IList<T> localCopy)
        { 
            foreach (var item in localCopy)
            {
                HookUpNotifiers(item);
            }
        }
        private void HookUpNotifiers(T item)
        {
            var obj = ((INotifyObjectEdit)item);
            if (null == item) return;

            // Each call adds another subscription, so hooking the same item twice sends each save,
            // rollback or delete to the remote twice.
            obj.OnAcceptChange += ObjectSaveModified;
            obj.OnRejectChange += ObjectDiscardModified;
            obj.OnDeleteObject += ObjectDeleted;
        }

        private void ObjectDeleted(object sender, EventArgs e)
        {
            if (null == sender || !(sender is T)) return;
            // This deletes by passing the object itself, while RemoveItem deletes by oID.
            m_remoteCollection.DeleteItem((object)(sender as T));
        }

        private void ObjectSaveModified(object sender, EventArgs e)
        {
            if (null == sender || !(sender is T)) return;
            T item = sender as T;

            // Update any changes back to the RemoteCollection copy.
            // The returned objected always has an oID - so we pick that info out in case it is a new item
            T retItem = (T)m_remoteCollection.SaveItem(item);
            // Only oID is taken from the returned object. Other values set by the remote are not
            // copied onto the local item.
            item.oID = retItem.oID;
        }

        private void ObjectDiscardModified(object sender, EventArgs e)
        {
            if (null == sender || !(sender is T)) return;
            T item = sender as T;

            // Get a pristine version of this object from remote
            T original = m_remoteCollection.GetItem(item.oID);
            // Copy to this object
            BindingHelpers.PrivateMemberwiseCopy(sender, original);
        }
        #endregion
        #region OVERRIDDEN METHODS

        /// <summary>
        /// Any NewObject set by an AddingNew handler in base.OnAddingNew is replaced below.
        /// </summary>
        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // ... Update the base class (this) first, then do customized stuffs.
            base.OnAddingNew(e);

            // Create our new item.
            T t = new T();
            // The new item is hooked before it exists remotely. It gets its oID from the first
            // save.
            HookUpNotifiers(t);
            e.NewObject = t;
        }

        protected override void RemoveItem(int index)
        {
            // Call the remote collection to delete, then remove the local version
            INotifyObjectEdit item = (INotifyObjectEdit)this.Items[index];

            // The remote delete runs first. If it throws, the item stays in the local list.
            m_remoteCollection.DeleteItem(item.oID);
            base.RemoveItem(index);
        }
		
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }

        #endregion 
    }
}
