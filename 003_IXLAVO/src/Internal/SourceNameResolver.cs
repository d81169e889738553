using System;
using System.Diagnostics;

namespace Internal
{
	internal static class SourceNameResolver
	{
		/// <summary>
		/// The name of the process with this ID, or null when it can't be read.
		/// </summary>
		public static string ResolveSourceName( int processId )
		{
			try
			{
				string name = Process.GetProcessById( processId ).ProcessName;
				return string.IsNullOrEmpty( name ) ? null : name;
			}
			catch (Exception)
			{
				return null;
			}
		}
	}
}
