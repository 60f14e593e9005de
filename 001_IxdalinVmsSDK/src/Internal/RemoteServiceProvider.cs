/*
 * Finds remote service proxies through a service-bouncer object on a server and performs
 * ticket-based login. One bouncer proxy and its URL are cached in static fields shared by every
 * caller, and asking for a different URL replaces them. Authenticate gets a ticket from the
 * authentication service, decrypts it with the RSA key and sends it back with the credentials.
 */
using System;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using Ixdalin.Vms.Core;
using Ixdalin.Vms.Shared.Infrastructure;

namespace Ixdalin.Vms.SDK.Internal
{
    internal class RemoteServiceProvider
    {
        /// <summary>
        /// Shared by all calls; DecryptTicket reloads its key before each decryption.
        /// </summary>
        private static readonly RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024);

        private const string sdkKey = "<RSAKeyValue><Modulus>ur3ibKEiTO8RbaszxKhHTHHAhH6wZXCW4ZnID5DXNIxAb+ViE9KpZtvVTqAK1/8uYq07ZoiZrXM5UzG5jJxznPKgUe547rDiTVDT1TF2US7zqTKAZiZrORZ/qFCOJ3NBMt/oiYRNqp27fXtJCR4imqlSK9rgpeCBj72307yOj8M=</Modulus><Exponent>AQAB</Exponent><P>64oe9ii5mO6mUYjLE0EXnvX8LXEQKBEVcuBgCbsO0PBkwocrX+gKg3KTfZPdZ6eEEXhq2lUf7UBXINZitNZm0Q==</P><Q>yvabtpv7G0LZ2VXAlckNx/NljeIss7oas8vxtoV+GDR4k8b1YVcJguBdr+TCo3nCYRLCMwzOhfw/eibyRXoaUw==</Q><DP>EwxUfKvGdqu2H5nkcmYtNtnFzxb5q4PWLDghDChohlUqkODFjTgCwaaebuVqXluZvp/yZD3GGzW81hcAXIeKQQ==</DP><DQ>clEeeWc3sy4fJ9Ot6m/YzENictzukriC67w2Q7jCwf1j4NBSS2ZLnCSlgDnYC128RxLawQg4lqzyT+n50Xopsw==</DQ><InverseQ>iiqh4NewmxgnSJ6hnAEfIlfcE4gAPUTXE5GBgiherRXxuEMEPUJr5S88gkTQkSSi7mc8h7DCBEPNrBSCv/SF7Q==</InverseQ><D>m4bF618QKC77vvDVPrZAG2SpyC+TTgjFQMNJId2pvnQIvqi2VHgg6i+wqbkVDuvSgBBy5mRiSVkrpyREut0aU3FxhhIMvja8MT+p2EIshRInrXmOPVOPkaHby76HQ2w/SOY/mXzKy5TyV9f++WQAuVidx1zyamYxCaVo2WWBNcE=</D></RSAKeyValue>";

        /// <summary>
        /// Cached proxy for the URL most recently asked for; bouncerUri records which URL that is.
        /// </summary>
        private static IServiceBouncerService bouncer;
        private static string bouncerUri;

        private static byte[] DecryptTicket(byte[] ticket, string key)
        {
            rsa.FromXmlString(key);
            // The true argument selects OAEP padding, so the ticket must have been encrypted with
            // OAEP.
            return rsa.Decrypt(ticket, true);
        }

        public static bool Authenticate(string remoteUri, string username, string password)
        {
            ITicketBasedAuthentication authenticationService = GetObject<ITicketBasedAuthentication>(remoteUri);
            UserCredentials uc = new UserCredentials(username, password);
            // The null check comes first, so a disabled bouncer yields false without fetching a
            // ticket.
            return authenticationService != null && authenticationService.Authenticate(uc, DecryptTicket(authenticationService.GetTicket(), sdkKey));
        }

        
        public static bool IsAuthenticatedSession(string remoteUri)
        {
            ITicketBasedAuthentication authenticationService = GetObject<ITicketBasedAuthentication>(remoteUri);
            return authenticationService != null && authenticationService.IsAuthenticatedSession;
        }

        public static T GetObject<T>(string remoteUri)
        {
            Type remoteType = typeof(T);

            if (remoteUri != bouncerUri)
            {
                bouncerUri = remoteUri;
                // Activator.GetObject only builds a proxy; the first network call to the bouncer
                // happens at bouncer.Enabled.
                bouncer = (IServiceBouncerService)Activator.GetObject(typeof(IServiceBouncerService), bouncerUri + "ServiceBouncerService.rem");
            }

            // A disabled bouncer gives default(T), which is null for the interface types asked for
            // here; services are looked up by the type's simple name.
            return bouncer.Enabled ? (T)bouncer.RequestService(remoteType.Name) : default(T);
        }
    }
}
