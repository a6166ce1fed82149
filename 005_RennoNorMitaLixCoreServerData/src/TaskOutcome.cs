/*
 * Ties one outcome to a task by TaskId, with its kind, schedule tick and data. Only _id is a
 * [DataMember], so DataContract serialization carries just the id.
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
    public class TaskOutcome
    {
        [DataMember]
        public string _id { set; get; }
        public TaskKind Kind { set; get; }
        public string TaskId { set; get; }
        public int ScheduleTick { set; get; }
        public TaskOutcomeData Data { get; set; }
    }
}
