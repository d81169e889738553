using System;

namespace BinaryFormats
{
    /// <summary>
    /// Marks a struct whose memory layout is a wire format; it carries no data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct, Inherited = false)]
    public class LayoutMarkerAttribute : Attribute
    {
    }
}
