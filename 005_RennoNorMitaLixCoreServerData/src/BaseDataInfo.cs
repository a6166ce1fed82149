/*
 * Plain data holder for a queued message record: ids, a numeric message code, its enqueue time and
 * the message text.
 */
using System;

namespace RennoNor.MitaLix.CoreServerData
{
    public class BaseDataInfo
    {
        public string _id { get; set; }
        public string probeId { get; set; }
        public string MsgID { set; get; }
        public Int64 MsgCode { set; get; }
        public DateTime EnqueueTime { set; get; }
        public string Msg { set; get; }
    }
}
