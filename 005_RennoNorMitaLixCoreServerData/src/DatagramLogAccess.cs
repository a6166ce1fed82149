/*
 * Writes one log document per handled message to the Log_Datagram MongoDB collection, holding the
 * message id, the result and a universal creation time. The static constructor binds the
 * collection before WriteLog can run.
 */
namespace RennoNor.MitaLix.CoreServerData
{
    public class DatagramLogAccess
    {
        private static MongoDB.Driver.MongoCollection<DatagramLog> dataCollection;

        static DatagramLogAccess()
        {
            SetDataCollection();
        }

        public static void SetDataCollection()
        {
            dataCollection = DataBaseConfig.DataBase.GetCollection<DatagramLog>("Log_Datagram");
        }

        /// <summary>
        /// 写入数据报文日志
        /// </summary>
        /// <param name="msgID">消息Id</param>
        /// <param name="result">执行结果</param>
        public static void WriteLog(string msgID, bool result)
        {
            DatagramLog entity = new DatagramLog();
            entity._id = Helper.GetMongoId();
            entity.CreateTime = RennoNor.MitaLix.Common.Tools.CommonUtils.GetUniversalTime();
            entity.Result = result;
            entity.MsgID = msgID;
            // The write is unacknowledged, so WriteLog returns without waiting for the server, and
            // a failed insert is not reported to the caller.
            MongoDBOP.DBInsert(dataCollection, entity, MongoDB.Driver.WriteConcern.Unacknowledged);
        }
    }
}
