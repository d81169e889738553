using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace LogViewer
{
    public static class PropertyName
    {
        /// <summary>
        /// The name of the property the lambda reads, e.g. "Path" for p => p.Path. A value-type
        /// property cast to object (p => (object)p.UtcTime) gives its own name.
        /// </summary>
        public static string Lambda<T>(Expression<Func<T, object>> property)
        {
            Expression body = property.Body;
            if (body is UnaryExpression)
            {
                body = ((UnaryExpression)body).Operand;
            }
            return ((MemberExpression)body).Member.Name;
        }
    }

    public class PropertyDescriptorFactory
    {
        /// <summary>
        /// The descriptor of the property with its attributes (DisplayName, Browsable, ...), as
        /// data binding sees it.
        /// </summary>
        public PropertyDescriptor Create(PropertyInfo property)
        {
            return TypeDescriptor.GetProperties(property.DeclaringType)[property.Name];
        }
    }
}
