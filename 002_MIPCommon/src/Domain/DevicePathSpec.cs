/*
 * Adds no members of its own, only inherited GUID identity.
 */
using NHibernate.Mapping.Attributes;

namespace MIPCommon.Domain
{
	public class DevicePathSpec : BaseUIDomainObject
	{
		public DevicePathSpec()
			: base()
		{
		}
	}
}
