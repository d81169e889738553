using System.Reflection;

namespace LogViewer
{
    public static class ObjectFactory<T> where T : new()
    {
        /// <summary>
        /// A new T carrying the values of every public property the source's type declares and T
        /// can set under the same name and type. References are copied, not the objects behind them.
        /// </summary>
        public static T CreateFrom<TSource>(TSource source)
        {
            T item = new T();
            foreach (PropertyInfo from in typeof(TSource).GetProperties())
            {
                PropertyInfo to = typeof(T).GetProperty(from.Name);
                if (to == null || !from.CanRead || to.GetSetMethod() == null || from.GetIndexParameters().Length > 0
                    || !to.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    continue;
                }
                to.SetValue(item, from.GetValue(source, null), null);
            }
            return item;
        }
    }
}
