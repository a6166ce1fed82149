/*
 * Serializable view adding a device IMEI string to BaseView.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServer
{
    [DataContract]
    public class MobileView: BaseView
    {
        [DataMember]
        public string IMEI { get; set; }
    }
}
