/*
 * Tests the licence helpers: XML serialisation of customers and licences, RSA string encryption,
 * and License encoding and decoding. Keys come from a new 1024-bit RSA provider on every call, so
 * no test depends on a stored key. The decode test joins customer, licences and operate tag with a
 * separator string and encrypts the result with a fresh public key. While the vendor key is
 * absent, decoding must turn that down.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using DLMSAPI;
using Xunit;

namespace DLMSAPI.Tests
{
    public class LicenseTests
    {
        /// <summary>
        /// The text is repeated 20 times and mixes CJK with ASCII, so its bytes need more than one
        /// 1024-bit RSA block.
        /// </summary>
        private static readonly string Text = string.Concat(Enumerable.Repeat("客户授权 MAC=00-11-22-33-44-55; ", 20));

        private static void MakeKeys(out byte[] publicKey, out byte[] privateKey)
        {
            using (var csp = new RSACryptoServiceProvider(1024))
            {
                // ExportCspBlob(false) exports only the public part; true includes the private
                // key.
                publicKey = csp.ExportCspBlob(false);
                privateKey = csp.ExportCspBlob(true);
            }
        }

        [Fact]
        public void DecodingRejectsAWellFormedCodeWhileTheVendorKeyIsAbsent()
        {
            byte[] publicKey, privateKey;
            MakeKeys(out publicKey, out privateKey);
            string payload = XmlSerializerTools<Customer>.Serialize(new Customer("00-11-22-33-44-55", "M1", "S"))
                + "||..||..||" + XmlSerializerTools<License[]>.Serialize(new[] { new License("K", 10, 2, 365, 30) })
                + "||..||..||" + XmlSerializerTools<OperateTag>.Serialize(OperateTag.AC);
            // The code is the joined payload, encrypted with the test's own public key.
            string code = RSATools.EncryptString(payload, publicKey);

            Customer customer;
            License[] licenses;
            OperateTag tag;
            License.Decoding(code, out customer, out licenses, out tag);

            // Decoding signals failure by setting the tag to Error and both outputs to null, not
            // by throwing.
            Assert.Equal(OperateTag.Error, tag);
            Assert.Null(customer);
            Assert.Null(licenses);
        }

        [Fact]
        public void EncodingYieldsNoCodeWhileTheVendorKeyIsAbsent()
        {
            // Encoding returns null instead of a code in the same situation.
            Assert.Null(License.Encoding(new Customer("00-11-22-33-44-55", "M1", "S"), new[] { "K" }, OperateTag.PreAC));
        }

        [Fact]
        public void XmlSerializerRoundTripsCustomerAndLicenses()
        {
            var first = new DateTime(2016, 5, 1, 8, 30, 0);
            // Both activation times are set so the round trip covers DateTime fields. K-2 covers
            // zero-valued counts.
            var license = new License("K-1", 100, 5, 365, 30) { FirstActivationTime = first, LastActivationTime = first.AddDays(7) };

            Customer customer = XmlSerializerTools<Customer>.Deserialize(
                XmlSerializerTools<Customer>.Serialize(new Customer("00-11-22-33-44-55", "M1", "S")));
            License[] licenses = XmlSerializerTools<License[]>.Deserialize(
                XmlSerializerTools<License[]>.Serialize(new[] { license, new License("K-2", 1, 0, 0, 0) }));

            Assert.Equal(new[] { "00-11-22-33-44-55", "M1", "S" }, new[] { customer.MAC, customer.ModelName, customer.Signature });
            Assert.Equal(2, licenses.Length);
            Assert.Equal("K-1", licenses[0].LicenseKey);
            Assert.Equal(new[] { 100, 5, 365, 30 }, new[] { licenses[0].NodesNumber, licenses[0].ProbesNumber, licenses[0].SubscriptionDays, licenses[0].ValidationDays });
            Assert.Equal(first.AddDays(7), licenses[0].LastActivationTime);
            Assert.Equal("K-2", licenses[1].LicenseKey);
        }

        [Fact]
        public void RsaRoundTripsTextLongerThanOneBlock()
        {
            byte[] publicKey, privateKey;
            MakeKeys(out publicKey, out privateKey);

            string cipher = RSATools.EncryptString(Text, publicKey);

            // A 1024-bit key gives 128-byte cipher blocks, so more than 128 bytes shows that more
            // than one block was written.
            Assert.True(Convert.FromBase64String(cipher).Length > 128);
            Assert.Equal(Text, RSATools.DecryptString(cipher, privateKey));
        }

        [Fact]
        public void DecryptWithTheWrongKeyYieldsNull()
        {
            byte[] publicKey, privateKey, otherPublic, otherPrivate;
            MakeKeys(out publicKey, out privateKey);
            MakeKeys(out otherPublic, out otherPrivate);

            // Decrypting with the private key of a different pair returns null rather than
            // throwing.
            Assert.Null(RSATools.DecryptString(RSATools.EncryptString(Text, publicKey), otherPrivate));
        }
    }
}
