namespace Caching
{
	internal static class SecurityDescriptors
	{
		/// <summary>
		/// SDDL that gives everyone (WD) all access (GA), so processes under other accounts share
		/// the lock and the files.
		/// </summary>
		public static string GetWorldAccessSddl()
		{
			return "D:(A;;GA;;;WD)";
		}
	}
}
