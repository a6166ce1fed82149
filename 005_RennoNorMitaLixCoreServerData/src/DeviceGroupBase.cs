using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// A named group of devices, owned by one user group; stored in "Dvc_DeviceGroup".
    /// </summary>
    [DataContract]
    public class DeviceGroupBase
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string UsrGrpId { get; set; }
    }
}
