/*
 * Declares an object identifier plus five events for accepting, rejecting, committing, cancelling
 * and deleting an edit.
 */
using System;

namespace MIPCommon.Binding
{
    public interface INotifyObjectEdit
    {
        object oID { get; set; }

        event EventHandler OnAcceptChange;
        event EventHandler OnRejectChange;
        event EventHandler OnCommitChange;
        event EventHandler OnCancelChange;
        event EventHandler OnDeleteObject;
    }
}
