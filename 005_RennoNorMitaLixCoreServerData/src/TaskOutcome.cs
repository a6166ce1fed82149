using MongoDB.Driver.Builders;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using RennoNor.MitaLix.Common.Tools;
using MongoDB.Driver;
using System.Runtime.Serialization;

namespace RennoNor.MitaLix.CoreServerData
{
    public partial class TaskOutcome
    {
        public TaskOutcomeData Data { get; set; }
    }

    /// <summary>
    /// The data an outcome carries with it.
    /// </summary>
    public class TaskOutcomeData
    {
    }
}
