using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Link record joining one profile to one event setting by their ids, so one profile can hold
    /// many settings and one setting can serve many profiles.
    /// </summary>
    [DataContract]
    public class ProfileEventSettingRelation
    {
        /// <summary>
        /// Id，主键
        /// </summary>         
        [DataMember]
        public string _id { get; set; }

        /// <summary>
        /// ProFile Id
        /// </summary>      
        [DataMember]
        public string ProfileId { get; set; }

        /// <summary>
        /// EventSetting Id
        /// </summary>      
        [DataMember]
        public string EventSettingId { get; set; }        
    }
}
