/*
 * Bundles a customer record, a string array and an operation tag into one delimited text, encrypts
 * it, and reverses the process on decode. Encoding serializes each part to XML with
 * XmlSerializerTools, joins the parts with a fixed separator, and passes the result to
 * RSATools.EncryptString with eKey. Decoding decrypts with dKey, splits on the same separator and
 * deserializes the three parts in the same order. Decoding signals failure through its out values
 * rather than by throwing: tag is left at Error, and customer and license stay null or are only
 * partly set.
 */
using System;
using System.Text;

namespace DLMSAPI
{
    /// <summary>
    /// 客户授权
    /// </summary>
    public class Customer
    {
        /// <summary>
        /// 客户终端MAC地址
        /// </summary>
        public string MAC { get; set; }

        /// <summary>
        /// 客户终端型号名称
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// 客户授权指纹验证字符串
        /// </summary>
        public string Signature { get; set; }

        public Customer()
        {

        }

        /// <summary>
        /// Copies the three values as given, with no null or format check.
        /// </summary>
        public Customer(string mac, string modeName, string signature)
        {
            this.MAC = mac;
            this.ModelName = modeName;
            this.Signature = signature;
        }
    }

    public enum OperateTag
    {
        /// <summary>
        /// 【点击激活】按钮后的返回Tag,此时按激活时间开始计算
        /// </summary>
        PreAC = 0,

        /// <summary>
        /// 【联网激活】按钮后的返回Tag,此时按本次激活时间开始计算
        /// </summary>
        AC,

        /// <summary>
        /// 【点击授权】按钮后的返回Tag,此时还未开始计算使用时间
        /// </summary>
        PreDeAC,

        /// <summary>
        /// 【联网授权】按钮后的返回Tag,此时按本次授权时间开始计算
        /// </summary>
        DeAC,

        /// <summary>
        /// 已过授权时间，要求重新激活的Tag
        /// </summary>
        Invalid,

        /// <summary>
        /// 未知阶段失败原因
        /// </summary>
        Error
    }

    public class License
    {
        /// <summary>
        /// Both key blobs are static, so they are loaded once from resources and shared by every
        /// call. Encoding uses eKey and Decoding uses dKey.
        /// </summary>
        private static byte[] eKey = Resource.Client_Encrypt;

        private static byte[] dKey = Resource.Client_Decrypt;
        
        /// <summary>
        /// 软件授权序列号(GUID)
        /// </summary>
        public string LicenseKey { get; set; }

        /// <summary>
        /// 最大节点数量
        /// </summary>
        public int NodesNumber { get; set; }

        /// <summary>
        /// 最大探头数量
        /// </summary>
        public int ProbesNumber { get; set; }

        /// <summary>
        /// 首次激活日期
        /// </summary>
        public DateTime FirstActivationTime { get; set; }

        /// <summary>
        /// 最后激活日期
        /// </summary>
        public DateTime LastActivationTime { get; set; }

        /// <summary>
        /// 授权使用天数
        /// </summary>
        public int SubscriptionDays { get; set; }
        
        /// <summary>
        /// 验票天数
        /// </summary>
        public int ValidationDays { get; set; }

        public License()
        {

        }

        /// <summary>
        /// FirstActivationTime and LastActivationTime are left at default(DateTime).
        /// </summary>
        public License(string licenseKey,
                       int nodesNumber,
                       int probesNumber,
                       int subscriptionDays,
                       int validationDays)
        {
            LicenseKey = licenseKey;
            NodesNumber = nodesNumber;
            ProbesNumber = probesNumber;
            SubscriptionDays = subscriptionDays;
            ValidationDays = validationDays;
        }

        /// <summary>
        /// 授权码编码
        /// </summary>
        public static string Encoding(Customer customer, string[] license, OperateTag tag)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(XmlSerializerTools<Customer>.Serialize(customer));
            // The separator must match the one Decoding splits on. If any serialized part contains
            // it, the split yields more than three items and decoding fails.
            builder.Append("||..||..||");
            builder.Append(XmlSerializerTools<string[]>.Serialize(license));
            builder.Append("||..||..||");
            builder.Append(XmlSerializerTools<OperateTag>.Serialize(tag));
            // EncryptString returns null on any failure, so this method can return null.
            string licenseKey = RSATools.EncryptString(builder.ToString(), eKey);
            return licenseKey;
        }

        public static void Decoding(string ciphertext, out Customer customer, out License[] license, out OperateTag tag)
        {
            customer = null;

            license = null;

            // Error is set first so that every early return below reports failure.
            tag = OperateTag.Error;

            string decodeLicenseKey = RSATools.DecryptString(ciphertext, dKey);
            
            // A null result means decryption failed, for example from bad Base64 or a key that
            // does not match.
            if (decodeLicenseKey == null) return;

            // RemoveEmptyEntries drops empty pieces, so an empty part counts as missing rather
            // than as an empty item.
            string[] items = decodeLicenseKey.Split(new string[] { "||..||..||" }, StringSplitOptions.RemoveEmptyEntries);

            // Exactly three parts are expected, in the order customer, licenses, tag.
            if (items.Length != 3) return;
            
            try
            {
                customer = XmlSerializerTools<Customer>.Deserialize(items[0]);

                // The second part is read as an array of License objects.
                license = XmlSerializerTools<License[]>.Deserialize(items[1]);

                tag = XmlSerializerTools<OperateTag>.Deserialize(items[2]);
            }
            catch (Exception)
            {
                // A malformed XML part lands here. customer or license may already have been set
                // by the earlier steps, so callers should check tag before using them.
                tag = OperateTag.Error;
            }
        }
    }
}
