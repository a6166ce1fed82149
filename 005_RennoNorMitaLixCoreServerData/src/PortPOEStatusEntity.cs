/*
 * Holds the power-over-Ethernet state of one device port, keyed by DevId and PortIndex. Apart from
 * the index, every value is a string, so any parsing of units or numbers is left to the code that
 * reads it.
 */
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public class PortPOEStatusEntity
    {
        [DataMember]
        public string _id { get; set; }
        public string DevId { get; set; }
        public int PortIndex { get; set; }
        public string Priority { get; set; }
        public string PowerLimit { get; set; }
        public string AdminMode { get; set; }
        public string Class { get; set; }
        public string Power { get; set; }
        public string Voltage { get; set; }
        public string Current { get; set; }
        public string Status { get; set; }
        public string TimeRange { get; set; }
        public string OperStatus { get; set; }
        public string UserDefined { get; set; }
    }
}
