/*
 * Holds one event's latest state as a plain data object. Each public property wraps a private
 * field with no extra logic. The DataContract and DataMember attributes opt every property into
 * data-contract serialization, while the MongoDB attribute controls how SensorTime is stored.
 */
using System;

using System.Linq.Expressions;
using MongoDB.Driver;
using MongoDB.Driver.Builders;


namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Only members marked DataMember are serialized under DataContract, so a new property added
    /// without the attribute is silently left out of the contract.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class EventLatestDetail
    {
        
        /// <summary>
        /// The backing field for EventHistoryId is named _id, but the property exposed to
        /// serializers is EventHistoryId.
        /// </summary>
        private string _id;
        [System.Runtime.Serialization.DataMember]
        public string EventHistoryId
        {
            get { return _id; }
            set { _id = value; }
        }
        private string _eventId;
        [System.Runtime.Serialization.DataMember]
        public string EventId
        {
            get { return _eventId; }
            set { _eventId = value; }
        }
        
        private SensorType _sensorType;
        [System.Runtime.Serialization.DataMember]
        public SensorType SensorType
        {
            get { return _sensorType; }
            set { _sensorType = value; }
        }
        
        private EventLevelType _eventLevel;
        [System.Runtime.Serialization.DataMember]
        public EventLevelType EventLevel
        {
            get { return _eventLevel; }
            set { _eventLevel = value; }
        }
        
        private string _sensorField;
        [System.Runtime.Serialization.DataMember]
        public string SensorField
        {
            get { return _sensorField; }
            set { _sensorField = value; }
        }
        
        /// <summary>
        /// Typed as object, so the value keeps whatever runtime type the caller assigns; that type
        /// must be one the data-contract serializer can handle.
        /// </summary>
        private object _sensorValue;
        [System.Runtime.Serialization.DataMember]
        public object SensorValue
        {
            get { return _sensorValue; }
            set { _sensorValue = value; }
        }
        
        private DateTime _sensorTime;
        /// <summary>
        /// BSON dates are stored as UTC; Kind Local makes the driver convert the value to local
        /// time when it is read back.
        /// </summary>
        [MongoDB.Bson.Serialization.Attributes.BsonDateTimeOptions(Kind = DateTimeKind.Local)]
        [System.Runtime.Serialization.DataMember]
        public DateTime SensorTime
        {
            get { return _sensorTime; }
            set { _sensorTime = value; }
        }
        
        private string _detailInfo;
        [System.Runtime.Serialization.DataMember]
        public string DetailInfo
        {
            get { return _detailInfo; }
            set { _detailInfo = value; }
        }
        
        private bool _isTransfer;
        [System.Runtime.Serialization.DataMember]
        public bool IsTransfer
        {
            get { return _isTransfer; }
            set { _isTransfer = value; }
        }

        /// <summary>
        /// Nothing here initializes the fields, so RepeatTimes defaults to 0 and IsTransfer and
        /// HasHistory default to false.
        /// </summary>
        private int _repeatTimes;
        [System.Runtime.Serialization.DataMember]
        public int RepeatTimes
        {
            get { return _repeatTimes; }
            set { _repeatTimes = value; }
        }

        private bool _hasHistory;
        [System.Runtime.Serialization.DataMember]
        public bool HasHistory
        {
            get { return _hasHistory; }
            set { _hasHistory = value; }
        }
    }

}
