using Microsoft.Win32;

namespace Caching
{
	internal static class RegistryAccess
	{
		/// <summary>
		/// Reads a value of the key at path under root, or defaultValue when either is absent.
		/// </summary>
		public static object GetValue(RegistryKey root, string path, string name, object defaultValue)
		{
			using (RegistryKey key = root.OpenSubKey(path))
			{
				return key == null ? defaultValue : key.GetValue(name, defaultValue);
			}
		}
	}
}
