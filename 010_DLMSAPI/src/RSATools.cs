/*
 * Encrypts and decrypts strings of any length with RSA by cutting the data into blocks that each
 * fit one RSA operation and joining the results. Encryption works on the UTF-8 bytes of the text
 * and returns Base64; decryption reverses both steps. The two methods pair only when given
 * matching key blobs in CSP blob format. Both return null on any exception instead of throwing.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace DLMSAPI
{
    public class RSATools
    {
        /// <summary>
        /// 使用公匙对字符串分段进行加密。
        /// </summary>
        /// <param name="sSource">要加密的字符串</param>
        /// <param name="publicKey">用来加密的公匙</param>
        /// <returns>加密后的字符串</returns>
        public static string EncryptString(string sSource, Byte[] publicKey)
        {
            try
            {
                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();

                csp.ImportCspBlob(publicKey);

                Byte[] plainbytes = Encoding.UTF8.GetBytes(sSource);

                // PKCS#1 v1.5 padding (fOAEP false) takes 11 bytes per block. With a 1024-bit key,
                // each block holds 128 − 11 = 117 plaintext bytes, so 300 bytes become blocks of
                // 117, 117 and 66. Each block yields 128 ciphertext bytes, 384 in total.
                int bufferSize = csp.KeySize / 8 - 11;

                Byte[] bytes = new Byte[bufferSize];

                MemoryStream msInput = new MemoryStream(plainbytes);

                MemoryStream msOutput = new MemoryStream();

                int readLen = msInput.Read(bytes, 0, bufferSize);

                while (readLen > 0)
                {
                    // The last block is usually shorter, so only readLen bytes are copied. This
                    // keeps leftover bytes from the previous read out of the encryption.
                    byte[] temp = new byte[readLen];

                    Array.Copy(bytes, 0, temp, 0, readLen);

                    byte[] encrypt = csp.Encrypt(temp, false);

                    msOutput.Write(encrypt, 0, encrypt.Length);

                    readLen = msInput.Read(bytes, 0, bufferSize);
                }

                msInput.Close();

                byte[] cryptbytes = msOutput.ToArray();

                msOutput.Close();

                csp.Clear();

                // The output is Base64 so that the binary ciphertext can be passed around as a
                // string.
                return Convert.ToBase64String(cryptbytes);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// 使用私钥对字符串分段进行解密。
        /// </summary>
        /// <param name="sSource">要解密的字符串</param>
        /// <param name="privateKey">用来解密的私钥</param>
        /// <returns>解密后的字符串</returns>
        public static string DecryptString(string sSource, byte[] privateKey)
        {
            try
            {
                RSACryptoServiceProvider csp = new RSACryptoServiceProvider();

                csp.ImportCspBlob(privateKey);

                Byte[] cryptbytes = Convert.FromBase64String(sSource);

                // Every encrypted block is exactly KeySize/8 bytes, so reading that many at a time
                // restores the block boundaries. For example, 384 bytes under a 1024-bit key split
                // into three 128-byte blocks.
                int bufferSize = csp.KeySize / 8;

                Byte[] bytes = new Byte[bufferSize];

                MemoryStream msInput = new MemoryStream(cryptbytes);

                MemoryStream msOutput = new MemoryStream();

                int readLen = msInput.Read(bytes, 0, bufferSize);

                while (readLen > 0)
                {
                    byte[] temp = new byte[readLen];

                    Array.Copy(bytes, 0, temp, 0, readLen);

                    // A short trailing block or a mismatched key throws here, which leads to the
                    // catch and a null result.
                    byte[] decrypt = csp.Decrypt(temp, false);

                    msOutput.Write(decrypt, 0, decrypt.Length);

                    readLen = msInput.Read(bytes, 0, bufferSize);
                }

                msInput.Close();

                byte[] plainbytes = msOutput.ToArray();

                msOutput.Close();

                csp.Clear();

                // The bytes from all blocks are joined before decoding, so a UTF-8 character split
                // across two blocks comes back whole.
                return Encoding.UTF8.GetString(plainbytes);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
