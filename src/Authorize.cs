using System;
using System.Security.Cryptography;
using System.Text;

namespace MiriTix
{
    public class Authorize
    {
        /// <summary>
        /// An ID of this machine and user. It is derived from their names, so it stays the same
        /// across calls and runs; the portal binds it to a member at login.
        /// </summary>
        public static string GetSystemID()
        {
            using (SHA1 objHash = SHA1.Create())
            {
                byte[] bHash = objHash.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "\\" + Environment.UserName));
                return BitConverter.ToString(bHash).Replace("-", "");
            }
        }
    }
}
