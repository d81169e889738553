/*
 * Remote data access interface built on NHibernate criteria. Items are fetched by type with an
 * ICriterion filter and an optional list of Order values, and items can also be saved or deleted.
 */
using System.Collections;
using System.Collections.Generic;
using IR.RPC;
using NHibernate.Criterion;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface IDataContext : IRemoteGlobalInterface
    {
        IList GetItems(System.Type type, ICriterion filter, params Order[] orderBy);
        object GetFirstItem(System.Type type, ICriterion filter);
        object SaveItem(object item);
        void DeleteItem(object item);

        /// <summary>
        /// These generic forms mirror the System.Type forms above. The _JSON forms below pass
        /// entities and results as JSON strings instead of objects, and the last of them also takes
        /// an id.
        /// </summary>
        EntityType GetItemByID<EntityType>(object id);
        IList<EntityType> GetItems<EntityType>(ICriterion filter, params Order[] orderBy);
        EntityType GetFirstItem<EntityType>(ICriterion filter);

        string GetItemByID_JSON<EntityType>(object id);
        string GetItems_JSON<EntityType>(ICriterion filter, params Order[] orderBy);
        string GetFirstItem_JSON<EntityType>(ICriterion filter);
        void SaveItem_JSON<EntityType>(string jsonItem);
        void DeleteItem_JSON<EntityType>(string jsonItem);
        void SaveItemStandardProperties_JSON<EntityType>(string jsonItem, object id);
    }
}
