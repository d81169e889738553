using Microsoft.Win32;

namespace Internal
{
	internal static class RegistryHelper
	{
		/// <summary>
		/// Reads a value under root; keyPath may start with the root's own name. Returns
		/// defaultValue when the key or the value is absent.
		/// </summary>
		public static object GetValue( RegistryKey root, string keyPath, string valueName, object defaultValue )
		{
			if( keyPath.StartsWith( root.Name + "\\" ) )
				keyPath = keyPath.Substring( root.Name.Length + 1 );
			using( RegistryKey key = root.OpenSubKey( keyPath ) )
			{
				return key == null ? defaultValue : key.GetValue( valueName, defaultValue );
			}
		}
	}
}
