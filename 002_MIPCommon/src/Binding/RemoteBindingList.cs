/*
 * Binding list kept in step with a remote collection: it loads its items from GetItems and
 * subscribes to each item's accept, reject and delete notifications. Accepting saves the item
 * remotely and copies back its oID, rejecting reloads it by oID and overwrites its fields in
 * place, and a delete notification or a removal from the list deletes it remotely. Items created
 * through AddNew are built with new T() and wired the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MIPCommon.RPCInterfaces.Processor;


namespace MIPCommon.Binding
{
    public class RemoteBindingList<T> : BindingList<T> where T : class, INotifyObjectEdit, new()
    {
        private IRemoteCollection<T> m_oRemote;

        /// <summary>
        /// GetItems is called once, and the returned list becomes the list's own backing store
        /// through BindingList's constructor.
        /// </summary>
        public RemoteBindingList(IRemoteCollection<T> remoteCollection) : this(remoteCollection,
            remoteCollection.GetItems())
        {
        }

        private RemoteBindingList(IRemoteCollection<T> remoteCollection, IList<T> collection) : base(collection)
        {
            m_oRemote = remoteCollection;
            Init(collection);
        }

        private void Init(IList<T> collection)
        {
            //wire up events for items already in the collection
            foreach (T item in collection)
            {
                InitItem(item);
            }
        }

        private void InitItem(T item)
        {
            // T is constrained to INotifyObjectEdit, so this is null only for a null item, which
            // is skipped.
            INotifyObjectEdit oNot = (INotifyObjectEdit) item;
            if (null == oNot)
            {
                return;
            }

            // Handlers are added each time InitItem runs, so an item passed twice would trigger
            // each remote call twice.
            oNot.OnAcceptChange += Item_AcceptChange;
            oNot.OnRejectChange += Item_RejectChange;
            oNot.OnDeleteObject += Item_DeleteObject;
        }

        private void Item_DeleteObject(object sender, EventArgs e)
        {
            if (null == sender || !(sender is T))
            {
                return;
            }

            T itm = (T) sender;


            m_oRemote.DeleteItem(itm);
        }

        private void Item_AcceptChange(object sender, EventArgs e)
        {
            if (null == sender || !(sender is T))
            {
                return;
            }

            T itmToSave = (T) sender;
            // Only oID is copied back from the saved instance; any other value the remote side
            // changed stays as the local object has it.
            T itmSaved = (T) m_oRemote.SaveItem(itmToSave);

            //don't need a full clone to copy back the updated instance status..
            itmToSave.oID = itmSaved.oID;
        }

        private void Item_RejectChange(object sender, EventArgs e)
        {
            if (null == sender || !(sender is T))
            {
                return;
            }

            T t = (T) sender;
            T tReverted = m_oRemote.GetItem(t.oID);
            // Every instance field of the local object is overwritten from the remote copy, so the
            // list keeps the same reference; a null or differently typed remote copy throws.
            BindingHelpers.PrivateMemberwiseCopy(sender, tReverted);
        }


        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            // The base call raises AddingNew first, but NewObject is then always replaced by a
            // fresh, wired item.
            base.OnAddingNew(e);


            T itm = new T();
            InitItem(itm);
            e.NewObject = itm;
        }

        protected override void RemoveItem(int index)
        {
            // The remote delete runs before the local removal, so if it throws the item stays in
            // the list.
            INotifyObjectEdit oItem = (INotifyObjectEdit) (Items[index]);

            m_oRemote.DeleteItem(oItem.oID);

            base.RemoveItem(index);
        }

        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
        }
    }
}
