/*
 * Data-contract record linking one UsrGrpId to one EPFId under its own _id, with no logic of its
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
    public class UsrGrpEvtProfileRelation
    {  
        [DataMember]
        public string _id { get; set; }        
        [DataMember]
        public string EPFId { get; set; }        
        [DataMember]
        public string UsrGrpId { get; set; }
    } 
}
