/*
 * Data-contract form of a topology link with Source and Object device ids and a port on each end.
 * It adds bandwidth, three double measurements, a status, LACP port lists with group numbers for
 * each side, a line kind and the discovery method.
 */
using System;
using System.Collections.Generic;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]    
    public class TopoLine
    {       
        [DataMember]
        public string _id { get; set; }
        [DataMember]
        public string Source { get; set; }
        [DataMember]
        public string Object { get; set; }
        [DataMember]
        public int SourcePort { get; set; }
        [DataMember]
        public int ObjectPort { get; set; }
        [DataMember]
        public int BandWidth { get; set; }
        [DataMember]
        public double Runoff { get; set; }
        [DataMember]
        public double OutOff { get; set; }
        [DataMember]
        public double InOff { get; set; }
        [DataMember]
        public LinkLineKind Kind { get; set; }
        [DataMember]
        public LinkLineStatus Status { get; set; }
        /// <summary>
        /// Extra ports on each end, separate from the single SourcePort and ObjectPort, and null
        /// until something fills them.
        /// </summary>
        [DataMember]
        public List<int> SourceLACPPort { get; set; }
        [DataMember]
        public List<int> ObjectLACPPort { get; set; }
        [DataMember]
        public int SourceLACPGroup { get; set; }
        [DataMember]
        public int ObjectLACPGroup { get; set; }
        [DataMember]
        public DiscoverLinkMethod LinkMethod { get; set; }   
    }
}
