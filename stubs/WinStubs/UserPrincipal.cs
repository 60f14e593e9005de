// Stand-in for System.DirectoryServices.AccountManagement's UserPrincipal.Current (the Windows
// domain account), which Mono lacks: the SID is made from the machine and the operating-system
// user's name, so it stays the same for one user and differs between users.
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;

namespace System.DirectoryServices.AccountManagement
{
    public class UserPrincipal
    {
        private UserPrincipal(SecurityIdentifier sid)
        {
            Sid = sid;
        }

        public static UserPrincipal Current
        {
            get
            {
                using (MD5 md5 = MD5.Create())
                {
                    byte[] h = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
                    return new UserPrincipal(new SecurityIdentifier(string.Format("S-1-5-21-{0}-{1}-{2}-{3}",
                        BitConverter.ToUInt32(h, 0), BitConverter.ToUInt32(h, 4), BitConverter.ToUInt32(h, 8), 1000 + BitConverter.ToUInt16(h, 12))));
                }
            }
        }

        public SecurityIdentifier Sid { get; private set; }
    }
}
