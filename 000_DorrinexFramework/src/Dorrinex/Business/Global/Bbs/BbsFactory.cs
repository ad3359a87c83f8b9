using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using Dorrinex.Configuration;

namespace Dorrinex.Business.Global.Bbs
{
    public static class BbsFactory
    {
        private static readonly BbsManager _bbsManager = new BbsManager();

        public static BbsManager BbsManager
        {
            get { return _bbsManager; }
        }
    }

    /// <summary>
    /// The suite's users, from bbsusers.xml in the data folder:
    /// &lt;Users&gt;&lt;User Name="..." PasswordHash="SHA-256 of the password, hex"/&gt;&lt;/Users&gt;.
    /// </summary>
    public class BbsManager
    {
        /// <summary>
        /// True when the user exists (name without case) and the password is his.
        /// </summary>
        public bool AuthenticateUser(string userName, string password)
        {
            string file = Path.Combine(IniAccess.DataFolder, "bbsusers.xml");
            if (string.IsNullOrEmpty(userName) || !File.Exists(file))
                return false;
            string hash;
            using (var sha = SHA256.Create())
                hash = string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password ?? string.Empty)).Select(b => b.ToString("x2")));
            return XDocument.Load(file).Root.Elements("User").Any(u =>
                string.Equals((string)u.Attribute("Name"), userName, StringComparison.OrdinalIgnoreCase)
                && string.Equals((string)u.Attribute("PasswordHash"), hash, StringComparison.OrdinalIgnoreCase));
        }
    }
}
