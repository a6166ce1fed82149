namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// Names of the monitoring collections that are named in more than one place.
    /// </summary>
    public static class TableName
    {
        public const string ClientOrglTraffic_Monitor = "ClientOrglTraffic_Monitor";
        public const string DevInfo_Monitor = "DevInfo_Monitor";
        public const string PBSN_Monitor = "PBSN_Monitor";
        public const string PanelDevRelation_Monitor = "PanelDevRelation_Monitor";
        public const string SensorName_Monitor = "SensorName_Monitor";
        public const string TopoDevRelation_Monitor = "TopoDevRelation_Monitor";
        public const string UsrGrpName_Monitor = "UsrGrpName_Monitor";
        public const string UsrLogin_Monitor = "UsrLogin_Monitor";
    }

    /// <summary>
    /// Collections of the ping sensor; the member name is the collection name.
    /// </summary>
    public enum MongoTableNames
    {
        Snr_Ping_Real,
        Snr_Ping_HalfHour,
        Snr_Ping_TwoHour,
        Snr_Ping_Day
    }
}
