/*
 * Wraps a SensorBaseInfo and a Sensor into one object; both are DataContract members, so they
 * serialize together.
 */
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    [DataContract]
    public class SensorEntity
    {
        [DataMember]
        public SensorBaseInfo _SensorBaseInfo
        {
            set;
            get;
        }

        [DataMember]
        public Sensor _SensorInfo
        {
            set;
            get;
        }
    }
}
