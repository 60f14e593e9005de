using System;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using Ixdalin.Vms.Core;
using Ixdalin.Vms.Shared.Infrastructure;

namespace Ixdalin.Vms.SDK.Internal
{
    internal class RemoteServiceProvider
    {
        private static readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);

        private const string sdkKey = "RSA_PRIVATE_KEY_XML_PLACEHOLDER";

        private static IServiceBouncerService bouncer;
        private static string bouncerUri;

        private static byte[] DecryptTicket(byte[] ticket, string key)
        {
            rsa.FromXmlString(key);
            return rsa.Decrypt(ticket, true);
        }

        public static bool Authenticate(string remoteUri, string username, string password)
        {
            ITicketBasedAuthentication authenticationService = GetObject<ITicketBasedAuthentication>(remoteUri);
            UserCredentials uc = new UserCredentials(username, password);
            return authenticationService.Authenticate(uc, DecryptTicket(authenticationService.GetTicket(), sdkKey));
        }

        
        public static bool IsAuthenticatedSession(string remoteUri)
        {
            ITicketBasedAuthentication authenticationService = GetObject<ITicketBasedAuthentication>(remoteUri);
            return authenticationService.IsAuthenticatedSession;
        }

        public static T GetObject<T>(string remoteUri)
        {
            Type remoteType = typeof(T);

            if (remoteUri != bouncerUri)
            {
                bouncerUri = remoteUri;
                bouncer = (IServiceBouncerService)Activator.GetObject(typeof(IServiceBouncerService), bouncerUri + "ServiceBouncerService.rem");
            }

            return bouncer.Enabled ? (T)bouncer.RequestService(remoteType.Name) : default(T);
        }
    }
}
