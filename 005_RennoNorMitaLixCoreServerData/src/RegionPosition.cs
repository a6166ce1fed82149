/*
 * Data contract holding an id, a RegionKind, a list of region strings and an AttachId; all four
 * members are serialized.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.CSharp;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class RegionPosition
    {
        [DataMember]
        public string _id { get; set; }

        [DataMember]
        public RegionKind Kind { get; set; }

        [DataMember]
        public List<string> Regions { get; set; }

        [DataMember]
        public string AttachId { get; set; }
    }
}
