// Stand-in for the VMS's shared service contracts (Ixdalin.Vms.Core and
// Ixdalin.Vms.Shared.Infrastructure), which ship only with the VMS itself.
using System;

namespace Ixdalin.Vms.Core
{
    /// <summary>
    /// The server's entry object: hands out its services by interface name.
    /// </summary>
    public interface IServiceBouncerService
    {
        /// <summary>
        /// True while the server gives out services.
        /// </summary>
        bool Enabled { get; }

        /// <summary>
        /// The service that implements the named interface.
        /// </summary>
        object RequestService(string interfaceName);
    }
}

namespace Ixdalin.Vms.Shared.Infrastructure
{
    /// <summary>
    /// Authentication with a ticket that the server issues encrypted with the SDK's public key.
    /// </summary>
    public interface ITicketBasedAuthentication
    {
        /// <summary>
        /// A new encrypted ticket.
        /// </summary>
        byte[] GetTicket();

        /// <summary>
        /// True when the decrypted ticket is one the server issued and the credentials are valid.
        /// </summary>
        bool Authenticate(UserCredentials credentials, byte[] ticket);

        /// <summary>
        /// True when the caller's session is already authenticated.
        /// </summary>
        bool IsAuthenticatedSession { get; }
    }

    /// <summary>
    /// A user's name and password.
    /// </summary>
    [Serializable]
    public class UserCredentials
    {
        /// <summary>
        /// The user's name.
        /// </summary>
        public readonly string User;

        /// <summary>
        /// The user's password.
        /// </summary>
        public readonly string Password;

        public UserCredentials(string user, string password)
        {
            User = user;
            Password = password;
        }
    }
}
