// Stand-in for the NHibernate.Mapping.Attributes library, which no registry serves: the mapping attributes
// that 002's domain classes carry, with the arguments they use. Metadata only: nothing here builds a mapping.
using System;

namespace NHibernate.Mapping.Attributes
{
    /// <summary>
    /// Laziness types ManyToOneAttribute.Lazy; each attribute here only keeps the values it is
    /// given, and those built with no position argument sit at position 0.
    /// </summary>
    public enum Laziness
    {
        False,
        Proxy,
        NoProxy,
    }

    /// <summary>Base of the mapping attributes: the position orders several attributes on one member.</summary>
    public abstract class BaseAttribute : Attribute
    {
        protected BaseAttribute(int position) { Position = position; }

        public int Position { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ClassAttribute : BaseAttribute
    {
        public ClassAttribute() : base(0) { }
        public ClassAttribute(int position) : base(position) { }
        public string Table { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class PropertyAttribute : BaseAttribute
    {
        public PropertyAttribute() : base(0) { }
        public bool NotNull { get; set; }
        public bool Unique { get; set; }
        public string Column { get; set; }
        public int Length { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class IdAttribute : BaseAttribute
    {
        public IdAttribute(int position) : base(position) { }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class GeneratorAttribute : BaseAttribute
    {
        public GeneratorAttribute(int position) : base(position) { }
        public string Class { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true, Inherited = false)]
    public class ColumnAttribute : BaseAttribute
    {
        public ColumnAttribute(int position) : base(position) { }
        public string Name { get; set; }
        public string UniqueKey { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class ManyToOneAttribute : BaseAttribute
    {
        public ManyToOneAttribute() : base(0) { }
        public string Column { get; set; }
        public string Cascade { get; set; }
        public Laziness Lazy { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class BagAttribute : BaseAttribute
    {
        public BagAttribute(int position) : base(position) { }
        public string Table { get; set; }
        public bool Lazy { get; set; }
        public string Cascade { get; set; }
        public string OrderBy { get; set; }
        public bool Inverse { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class KeyAttribute : BaseAttribute
    {
        public KeyAttribute(int position) : base(position) { }
        public string Column { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class OneToManyAttribute : BaseAttribute
    {
        public OneToManyAttribute(int position) : base(position) { }
        public Type ClassType { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class ManyToManyAttribute : BaseAttribute
    {
        public ManyToManyAttribute(int position) : base(position) { }
        public Type ClassType { get; set; }
        public string Column { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class ComponentAttribute : BaseAttribute
    {
        public ComponentAttribute() : base(0) { }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class ComponentPropertyAttribute : BaseAttribute
    {
        public ComponentPropertyAttribute() : base(0) { }
    }
}
