/*
 * Holds the mail server and sender account settings, serialized through DataContract and stored as
 * a MongoDB document keyed by _id. The constructor fills every field except _id, so only the
 * fields that differ need to be set.
 */
using System.Runtime.Serialization;
using MongoDB.Bson;
using MongoDB.Bson.Serialization.Attributes;
using MongoDB.Bson.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// D-View的Email服务器配置参数
    /// </summary>
    [DataContract]
    public class EmailServerSettings
    {
        /// <summary>
        /// Sets authentication on, port 25 with SSL off, UTF8 encoding, and a fixed sender address,
        /// account, password and display name. DataContractSerializer creates objects without
        /// running constructors, so these defaults apply only to objects built with new or by
        /// serializers that call this constructor.
        /// </summary>
        public EmailServerSettings()
        {
            IsNeedAuthentication = true;
            SMTPServerHost = "smtp.126.com";
            FromUsername = "sender@mail.example";
            FromEmailAddress = "sender@mail.example";
            FromPassword = "YOUR_SMTP_PASSWORD";
            FromDisplayName = "D-View7 Manager";
            // SSL and SMTPServerPort are separate settings, so turning SSL on leaves this port
            // unchanged.
            SMTPServerPort = 25;
            SSL = false;
            // The encoding is kept as a name string, not as an Encoding object.
            EncodingType = "UTF8";
        }
        /// <summary>
        /// 主键
        /// </summary>
        [DataMember]
        public string _id { get; set; }
        /// <summary>
        /// Email客户端发送地址
        /// </summary>
        [DataMember]
        public string FromEmailAddress { get; set; }
        /// <summary>
        /// Email客户端发送时的账户名
        /// </summary>
        [DataMember]
        public string FromUsername { get; set; }
        /// <summary>
        /// Email客户端发送时的账户密码
        /// </summary>
        [DataMember]
        public string FromPassword { get; set; }
        /// <summary>
        /// Email客户端是否需要身份验证
        /// </summary>
        [DataMember]
        public bool IsNeedAuthentication { get; set; }
        /// <summary>
        /// 是否采用SSL进行安全传输
        /// </summary>
        [DataMember]
        public bool SSL { get; set; }
        /// <summary>
        /// 编码类型
        /// </summary>
        [DataMember]
        public string EncodingType { get; set; }
        /// <summary>
        /// Email客户端显示名称
        /// </summary>
        [DataMember]
        public string FromDisplayName { get; set; }
        /// <summary>
        /// SMTP服务器主机名
        /// </summary>
        [DataMember]
        public string SMTPServerHost { get; set; }
        /// <summary>
        /// SMTP服务器端口
        /// </summary>
        [DataMember]
        public int SMTPServerPort { get; set; }
    }
}
