/*
 * Data-contract record pairing one DevId with one UsrGrpId under its own _id, with no logic of its
 * own.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{    
    [DataContract]    
    public class DevUsrGrpRelation
    {           
        [DataMember]
        public string _id { get; set; }        
        [DataMember]
        public string DevId { get; set; }        
        [DataMember]
        public string UsrGrpId { get; set; }
    } 
}
