using System.Security.Cryptography;
using System.Text;

namespace RennoNor.MitaLix.Common
{
    public static class VersionBuilder
    {
        /// <summary>
        /// The lower-case hex MD5 of the UTF-8 text: the key under which versions are stored and compared.
        /// </summary>
        public static string GetMd5(string text)
        {
            using (var md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
                var sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
