/*
 * Turns a host:port address into the gtcp URL used for remoting calls, and rejects addresses that
 * have no numeric port.
 */
namespace Ixdalin.Vms.SDK.Internal
{
    internal class AddressValidator
    {
        internal static string GetHostUrl(string hostAddress)
        {
            if (string.IsNullOrEmpty(hostAddress)) hostAddress = "localhost:5394";
            int index = hostAddress.IndexOf(":");
            if (index < 0)
            {
                throw new System.ArgumentException("Invalid Address, no port specified");
            }
            try
            {
                // This only checks that the text after the first colon parses as an int, so
                // "srv:abc" throws; the parsed value is discarded.
                int.Parse(hostAddress.Substring(index+1,hostAddress.Length - index-1));
            }
            catch(System.Exception ee)
            {
                throw new System.ArgumentException("Invalid Address, no port specified", ee);
            }
            return string.Format("gtcp://{0}/", hostAddress);
        }
    }
}
