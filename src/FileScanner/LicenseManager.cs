using System;
using System.Security.Cryptography;
using System.Text;
using AppSupport;

namespace FileScanner
{
    /// <summary>
    /// Holds the licence data read from the settings and works out the key it expects. The key is
    /// an HMAC of the licence data under the product key, so nothing passes without a key made
    /// for that data. The licence server is not reachable from here: online activation always
    /// refuses.
    /// </summary>
    public class LicenseManager
    {
        private readonly int version;
        private readonly string productKey;
        private string email = "";
        private string userId = "";
        private string keyCode = "";

        public LicenseManager(int version, string productKey)
        {
            this.version = version;
            this.productKey = productKey;
        }

        public void h5cVdfFZPI(string value) => email = value ?? "";
        public void Vu7VJ7ilZb(string value) => userId = value ?? "";
        public void TTfVZWnxXH(string value) => keyCode = value ?? "";

        public string Q78V5OnXXB() => email;
        public string pGyVXlKoQE() => userId;
        public string ExYVQLOoqG() => keyCode;
        public string k9IVoMNTJc() => keyCode;
        public string ovXVkZnGiX() => email;
        public string GetLicenseName() => email;
        public string GetLicenseKey() => email;
        public string DhfVKmCBy8() => userId;
        public string vWfVi5H5bI() => userId;
        public string GetLicenseCode() => userId;
        public string PeJVnNtaFb() => version.ToString();
        public string GetVersion() => version.ToString();
        public string jBvVhJ8H56() => version.ToString();
        public string Uj1VvoDFN3() => Environment.UserName;

        /// <summary>
        /// This machine's id: a hash of the machine and user names.
        /// </summary>
        public string nuQVecSTCG() => MOfVpg0dtn(Environment.MachineName + StringTable.CXtvlDkCPA(156) + Environment.UserName).Substring(0, 16);

        /// <summary>
        /// The key expected for the given licence data: HMAC-SHA1 under the product key, as
        /// uppercase hex.
        /// </summary>
        public string MOfVpg0dtn(string data)
        {
            using (var hmac = new HMACSHA1(Encoding.UTF8.GetBytes(productKey)))
            {
                return BitConverter.ToString(hmac.ComputeHash(Encoding.UTF8.GetBytes(data))).Replace("-", "");
            }
        }

        /// <summary>
        /// Reads a licence file's text: its last field is the key of the rest. A file whose key
        /// doesn't match gives "".
        /// </summary>
        public string IgGV2UjMil(string text)
        {
            string separator = StringTable.CXtvlDkCPA(156);
            int cut = text.TrimEnd().LastIndexOf(separator, StringComparison.Ordinal);
            if (cut < 0 || MOfVpg0dtn(text.Substring(0, cut)) != text.Substring(cut + separator.Length).Trim())
            {
                return "";
            }
            return text.Substring(0, cut);
        }

        /// <summary>
        /// Online activation of a reference id. The licence server is not reachable from here, so
        /// the answer is always a refusal (an empty reply).
        /// </summary>
        public string KWXVaH9JvG(string referenceId) => "";
    }
}
