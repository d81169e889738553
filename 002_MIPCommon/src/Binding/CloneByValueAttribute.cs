using System;

namespace MIPCommon.Binding
{
	/// <summary>
	/// Marks a field whose value is deep copied when a memento of the owning object is taken.
	/// </summary>
	public class CloneByValueAttribute : Attribute
	{
		/// <summary>
		/// Marker only; it has no settings.
		/// </summary>
		public CloneByValueAttribute()
		{
		}
	}
}
