/*
 * Two fixed role-type Guids, parsed once when the type is initialized; the fields are public,
 * static and writable.
 */
using System;

namespace IXLAVO.SkyCommand.DTO
{
    public class SkyCommandWellKnownIds
    {
        public static Guid OperatorDefaultRoleTypeId = Guid.Parse("E4872EE9-2677-4D3B-8BC3-4D3C7C9488B6");

        public static Guid IRAdminDefaultRoleTypeId = Guid.Parse("545920E0-BE69-4673-BCFB-6D8D620E22FB");
    }
}
