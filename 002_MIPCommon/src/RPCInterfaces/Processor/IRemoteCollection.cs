/*
 * Remote typed collection that lists, gets, saves or deletes items by id, and accepts sort
 * criteria given as a field name and a direction.
 */
using System.Collections.Generic;
using IR.RPC;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IRemoteCollection<T>:IRemoteGlobalInterface
    {
        IList<T> GetItems();
        object SaveItem(T item); // returns primary key
        void DeleteItem(object oID);

        T GetItem(object oID);

        void AddSortCriteria(string sortField, bool bAscending);
    }
}
