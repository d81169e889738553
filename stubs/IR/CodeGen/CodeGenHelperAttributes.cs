// Stand-in for the maker's code-generation attributes (CodeGenHelperAttributes), which the first commit lacks.
// They describe the generated device-protocol types; only StructMemberInfo's Size is read at run time.
using System;

namespace CodeGenHelperAttributes
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, Inherited = false)]
    public class StructInfoAttribute : Attribute
    {
        /// <summary>The record-kind value (an enum member or its number) the type is sent under.</summary>
        public object KindOfEnum { get; set; }

        /// <summary>On an abstract base: the enum whose members name its concrete kinds.</summary>
        public Type KindOfType { get; set; }

        public bool ExcludeFromTopLevelTypes { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, Inherited = false)]
    public class StructMemberInfoAttribute : Attribute
    {
        /// <summary>The fixed length of an array member.</summary>
        public int Size { get; set; }
    }

    [AttributeUsage(AttributeTargets.Enum, Inherited = false)]
    public class EnumExtrasAttribute : Attribute
    {
        public bool IncludeMaxValPlusOne { get; set; }
    }
}
