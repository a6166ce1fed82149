using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// A code sent by e-mail; its id is the code the mail link carries. Stored in "Snr_EmailCode".
    /// </summary>
    [DataContract]
    public class EmailCode
    {
        [DataMember]
        public string _id { get; set; }
    }
}
