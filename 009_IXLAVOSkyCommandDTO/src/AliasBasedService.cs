namespace IXLAVO.SkyCommand.DTO
{
    /// <summary>
    /// A service that is registered with a SkyTunnel unit by alias rather than a uniquely parsed request.
    /// </summary>
    public class AliasBasedService
    {
        public AliasBasedServiceType ServiceType { get; set; }
        public string ServiceAlias { get; set; }

        /// <summary>
        /// What appears in the prefix when accessing the service.
        /// </summary>
        public string ServiceUniqueIdentifier => ServiceType.GetUrlSection() + "$" + ServiceAlias;

        public AliasBasedService(AliasBasedServiceType enServiceType, string strServiceAlias)
        {
            ServiceType = enServiceType;
            ServiceAlias = strServiceAlias;
        }

        public override bool Equals(object obj)
        {
            // The cast throws when obj is of another type, and a null obj causes a
            // NullReferenceException.
            return ServiceUniqueIdentifier == ((AliasBasedService)obj).ServiceUniqueIdentifier;
        }

        public override int GetHashCode()
        {
            // A null alias hashes the same as an empty one.
            return ServiceType.GetHashCode() ^ (ServiceAlias ?? "").GetHashCode();
        }
    }
}
