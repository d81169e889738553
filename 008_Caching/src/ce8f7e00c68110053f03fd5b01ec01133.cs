/*
 * Defines two assembly-only attributes: one records a name string given at construction, the other
 * carries no data and only marks an assembly.
 */
using System;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Collections.Concurrent;
using Microsoft.Win32;

namespace Caching
{
    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    public class AssemblyLabelAttribute : Attribute
    {
        public AssemblyLabelAttribute(string name)
        {
            Name = name;
        }

        /// <summary>
        /// The private setter leaves the constructor as the only place the name is assigned.
        /// </summary>
        public string Name { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Assembly, Inherited = false)]
    public class AssemblyMarkerAttribute : Attribute
    {
        public AssemblyMarkerAttribute() 
        { }
    }
}
