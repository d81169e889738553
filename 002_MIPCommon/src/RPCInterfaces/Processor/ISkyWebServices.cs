/*
 * Remote SkyCommand user services keyed by STU serial number that list users, associate a user by
 * email (optionally setting a PIN), disassociate a user, and fetch a client login request.
 */
using IR.RPC;
using MultiIPCommand.Models;

namespace MIPCommon.RPCInterfaces.Processor
{
    public interface ISkyWebServices : IRemoteGlobalInterface
    {
        SkyCommandAssociatedUsers GetUsers(string stuSerialNumber);
        SkyCommandUserResult AssociateUser(string emailAddress, string stuSerialNumber, bool changePin, string pin);
        SkyCommandUserResult DisassociateUser(string emailAddress, string stuSerialNumber);
        LoginRequest GetUserLoginRequestForMIPClient();
    }
}
