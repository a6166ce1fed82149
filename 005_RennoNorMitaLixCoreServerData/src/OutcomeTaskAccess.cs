/*
 * Binds the static OutcomeTask collection "Tsk_Schedule_Outcome" when the class is first used, and
 * SetDataCollection rebinds it from the current DataBaseConfig.DataBase.
 */
using RennoNor.MitaLix.Common;
using MongoDB.Bson.Serialization;
using MongoDB.Driver.Builders;
using RennoNor.MitaLix.CoreServerData;
using MongoDB.Driver;
using MongoDB.Driver.Linq;
 
 
namespace RennoNor.MitaLix.CoreServerData
{
    public  class  OutcomeTaskAccess
    {
        static MongoCollection<OutcomeTask> dataCollection;

        static OutcomeTaskAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<OutcomeTask>("Tsk_Schedule_Outcome");
        }
    }
}
