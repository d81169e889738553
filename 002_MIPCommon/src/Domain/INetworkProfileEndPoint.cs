/*
 * Exposes one endpoint's connection option, IP address, port and network provider as read-only
 * properties.
 */
namespace MIPCommon.Domain
{
	public interface INetworkProfileEndPoint
	{
		EStuConnectionOptions ConnectionOption { get; }
		string IPAddress { get; }
		int PortNo { get; }
		ENetworkProviders NetworkProvider { get; }
	}
}
