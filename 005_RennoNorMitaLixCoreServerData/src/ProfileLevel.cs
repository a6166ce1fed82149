/*
 * Data-contract record tying a UsrGrpId to a TmpLabel and an integer UsedLevel under its own _id,
 * with no range checks on the level.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]    
    public class ProfileLevel
    {
        [DataMember]
        public string _id { get; set; }        
        [DataMember]
        public string TmpLabel { get; set; }        
        [DataMember]
        public string UsrGrpId { get; set; }
        [DataMember]
        public int UsedLevel { get; set; }
    }    
}
