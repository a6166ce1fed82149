/*
 * Holds request parameter names as string constants, grouped under comments by the feature they
 * belong to: authorization, trend, switch event log, trap log, and device, interface and VLAN
 * filters. Because each one is a const, its text is compiled into every assembly that references
 * it. Changing a value therefore needs those assemblies rebuilt. It also changes the exact key
 * that any lookup using the constant will search for.
 */
namespace RennoNor.MitaLix.CoreServerWeb.API
{
    /// <summary>
    /// Parameter Key 
    /// </summary>
    public class ParamKey
    {
        //Shared
        public const string PARAM_Local = "local";

        //AUTHORIZATION
        public const string PARAM_APIKEY = "apiKey";
        public const string PARAM_ACTION = "action";
        /// <summary>
        /// Same text as the data property of ApiMessageData, but that property is a field of the
        /// JSON response, while this is a request key.
        /// </summary>
        public const string PARAM_DATA = "data";

        //Request for Authorization
        public const string PARAM_PROBEID = "probeId";
        public const string PARAM_PROBESN = "probeSN";
        public const string PARAM_TASKID = "taskId";
        public const string PARAM_TOPOID = "topoId";
        public const string PARAM_TOPOTYPE = "topoType";

        public const string PARAM_DOCKSTYLE = "dockStyle";
        /// <summary>
        /// The value is "count", not a word based on the constant's name, so code using PARAM_TOPN
        /// reads or writes the key "count".
        /// </summary>
        public const string PARAM_TOPN = "count";

        //Trend
        public const string PARAM_TIMESPAN = "timeSpan";
        

        //SwitchEventLog
        public const string PARAM_DEVICEID = "devId";
        /// <summary>
        /// The value is all lowercase, unlike the camelCase of the keys around it.
        /// </summary>
        public const string PARAM_DATATYPE = "datatype";
        public const string PARAM_TIMEPERIOD = "timePeriod";
        public const string PARAM_TIMEINTERVAL = "timeInterval";


        //TrapLog
        public const string PARAM_STARTTIME = "startTime";
        public const string PARAM_ENDTIME = "endTime";
        public const string PARAM_PORT = "port";
        public const string PARAM_EVENTTYPE = "eventType";
        public const string PARAM_SOURCE = "source";
        public const string PARAM_SENSORTYPE = "sensorType";
        public const string PARAM_PAGEINDEX = "pageIndex";
        public const string PARAM_PAGESIZE = "pageSize";

        public const string PARAM_SYSNAME = "sysName";
        public const string PARAM_MODELNAME = "modelName";
        public const string PARAM_STARTTIP = "startIP";
        public const string PARAM_ENDIP = "endIP";
        public const string PARAM_PBSN = "pbsn";
        public const string PARAM_IFINDEX = "ifIndex";
        public const string PARAM_IFMAC = "ifMac";
        public const string PARAM_IFNAME = "ifName";
        public const string PARAM_CONNECTED_MAC = "connectedMac";
        public const string PARAM_VLAN_ID = "vlanId";
        public const string PARAM_VLAN_NAME = "vlanName";
        public const string PARAM_VLAN_TYPE = "vlanType";
        public const string PARAM_VLAN_PORTSTATUS = "vlanPortStatus";
        public const string PARAM_SEARCH_KEYWORD = "searchKeyword";
        public const string PARAM_SORT_EXPRESSION = "sortExpression";
        public const string PARAM_SORT_DIRECTION = "sortDirection";

        /// <summary>
        /// The constant name is singular but the value is the plural "eventIds"; only the value
        /// text matters to a lookup.
        /// </summary>
        public const string PARAM_EVENT_ID = "eventIds";

    }
}
