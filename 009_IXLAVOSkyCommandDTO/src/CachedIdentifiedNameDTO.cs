/*
 * Pairs an entity ID with its display name; the three empty subclasses only tag the name as a
 * zone, area or panel-user name.
 */
namespace IXLAVO.SkyCommand.DTO
{
    public class IdentifiedNameDTO
    {
        public string EntityID { get; set; }
        public string Name { get; set; }
    }

    public class ZoneNameDTO : IdentifiedNameDTO { }
    public class AreaNameDTO : IdentifiedNameDTO { }
    public class PanelUserNameDTO : IdentifiedNameDTO { }
}
