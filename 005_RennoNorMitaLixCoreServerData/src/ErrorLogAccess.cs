/*
 * Writes error messages to the "Log_Error" collection, each as a new document with a fresh id and
 * the time from CommonUtils.GetUniversalTime.
 */
using MongoDB.Driver;
using RennoNor.MitaLix.Common.Tools;

namespace RennoNor.MitaLix.CoreServerData
{
    public class ErrorLogAccess
    {

        static MongoCollection<ErrorLog> dataCollection;

        static ErrorLogAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<ErrorLog>("Log_Error");
        }

        public static void WriteLog(string message)
        {
            ErrorLog log = new ErrorLog();
            log._id = Helper.GetMongoId();
            log.CreateTime = CommonUtils.GetUniversalTime();
            log.Message = message;
            // With WriteConcern.Unacknowledged the insert does not wait for the server to confirm,
            // so a failed write is not reported back to the caller.
            MongoDBOP.DBInsert<ErrorLog>(dataCollection, log, WriteConcern.Unacknowledged);        
        }
    }
}
