/*
 * Wraps one nullable RMON status flag, so null is a third state besides true and false.
 */
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System.Timers;

namespace RennoNor.MitaLix.CoreServerData
{
    public class RMONStatusEntity
    {
        public RMONStatusEntity()
        {
        }
        public bool? RMONStatus { get; set; }
    }
}
