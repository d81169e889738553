// Part of the Processor stand-in: the in-memory store behind IDataContext and IRemoteCollection, keyed by
// type and ID, with the simple NHibernate filters and orders the client uses (Eq, In, IsNotNull, Asc, Desc).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using NHibernate.Criterion;

namespace Processor
{
    public class DataStore
    {
        private readonly Dictionary<Type, Dictionary<object, object>> m_items = new Dictionary<Type, Dictionary<object, object>>();
        private int m_nextIntID = 1;

        /// <summary>Raised after an item is saved, outside the store's lock.</summary>
        public event Action<object> Saved;

        /// <summary>Raised after the item of this type and ID is removed, outside the store's lock.</summary>
        public event Action<Type, object> Deleted;

        /// <summary>Stores the item under its ID, giving it one when it has none; returns the ID.</summary>
        public object Save(object item)
        {
            var idProperty = item.GetType().GetProperty("ID");
            object id = idProperty.GetValue(item, null);
            lock (m_items)
            {
                if (id is Guid && (Guid)id == Guid.Empty)
                    id = Guid.NewGuid();
                else if (id is int && (int)id == 0)
                    id = m_nextIntID++;
                idProperty.SetValue(item, id, null);
                Items(item.GetType())[id] = item;
            }
            var saved = Saved;
            if (saved != null)
                saved(item);
            return id;
        }

        public void Delete(Type type, object id)
        {
            bool removed;
            lock (m_items)
            {
                removed = Items(type).Remove(id);
            }
            var deleted = Deleted;
            if (removed && deleted != null)
                deleted(type, id);
        }

        public object Get(Type type, object id)
        {
            lock (m_items)
            {
                object item;
                return Items(type).TryGetValue(id, out item) ? item : null;
            }
        }

        /// <summary>The items of the type that pass the filter (null passes all), in the given order.</summary>
        public List<object> Query(Type type, ICriterion filter, IEnumerable<Order> orderBy)
        {
            List<object> items;
            lock (m_items)
            {
                items = Items(type).Values.Where(item => Matches(item, filter)).ToList();
            }
            IOrderedEnumerable<object> ordered = null;
            foreach (Order order in orderBy ?? Enumerable.Empty<Order>())
            {
                string[] parts = order.ToString().Split(' ');
                Func<object, object> key = item => Value(item, parts[0]);
                bool ascending = parts[1] == "asc";
                ordered = ordered == null
                    ? (ascending ? items.OrderBy(key) : items.OrderByDescending(key))
                    : (ascending ? ordered.ThenBy(key) : ordered.ThenByDescending(key));
            }
            return ordered == null ? items : ordered.ToList();
        }

        private Dictionary<object, object> Items(Type type)
        {
            Dictionary<object, object> items;
            if (!m_items.TryGetValue(type, out items))
                m_items[type] = items = new Dictionary<object, object>();
            return items;
        }

        private static bool Matches(object item, ICriterion filter)
        {
            if (filter == null)
                return true;
            string text = filter.ToString();
            var simple = filter as SimpleExpression;
            if (simple != null && text.StartsWith(simple.PropertyName + " = "))
                return Equals(Value(item, simple.PropertyName), simple.Value);
            var inList = filter as InExpression;
            if (inList != null)
            {
                object value = Value(item, text.Substring(0, text.IndexOf(" in (")));
                return inList.Values.Any(v => Equals(value, v));
            }
            if (filter is NotNullExpression)
                return Value(item, text.Substring(0, text.IndexOf(" is not null"))) != null;
            throw new NotSupportedException("The Processor stand-in does not evaluate the filter " + text + ".");
        }

        /// <summary>A property's value, following a dotted path; "id" is the ID.</summary>
        private static object Value(object item, string path)
        {
            foreach (string name in path.Split('.'))
            {
                if (item == null)
                    return null;
                var property = item.GetType().GetProperty(name == "id" ? "ID" : name);
                if (property == null)
                    throw new ArgumentException(item.GetType().Name + " has no property " + name + ".");
                item = property.GetValue(item, null);
            }
            return item;
        }
    }
}
