namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    /// <summary>
    /// Trap Task 類型
    /// </summary>
    public enum AllTaskType
    {
        /// <summary>
        /// LLDP 拓撲發現
        /// </summary>
        LLDP,

        /// <summary>
        /// telnet 開關狀態
        /// </summary>
        Telnet,
        
        /// <summary>
        /// 安全連線
        /// </summary>
        SSH,
        
        /// <summary>
        /// 重啟系統
        /// </summary>
        Reboot,
        
        /// <summary>
        /// 系統記錄
        /// </summary>
        Syslog,
        
        /// <summary>
        /// 告警記錄
        /// </summary>
        Traplog,
        
        /// <summary>
        /// DHCP Sytem
        /// </summary>
        DHCP,
        
        Web,

        Safe,
        
        Spanning,
        
        Rmon,

        Backup,

        /// <summary>
        /// All
        /// </summary>
        None,


        /// <summary>
        /// Custom Script
        /// </summary>
        Script,

        /// <summary>
        /// Wifi HotSpot
        /// </summary>
        Profile,
        /// <summary>
        /// Members have no explicit values, so each one's number is its position: Backup is 11,
        /// None 12 and WebHttps 15. Add new kinds after WebHttps, because inserting one earlier
        /// renumbers every later member.
        /// </summary>
        WebHttps
    }



    /// <summary>
    /// 分析類型
    /// </summary>
    public enum AnalysisType
    { 
        TopN, 
        
        HorizontalComparison, 
        
        VerticalComparison,

        /// <summary>
        /// Null is an ordinary member with the value 3, not a null reference. The default of an
        /// AnalysisType is TopN, since TopN comes first.
        /// </summary>
        Null
    }
    /// <summary>
    /// Chart控件類型
    /// </summary>
    public enum ChartControlType
    {
        /// <summary>
        /// HistoricalDataControl is first, so it is the default chart control type.
        /// </summary>
        HistoricalDataControl,
        ChartViewControl,
        TopNChartViewControl,
        /// <summary>
        /// Wireless TXRX 流量, 無法使用 Chart 來顯示
        /// </summary>
        LatelyOneDayHalfHourControl
    }
    public enum ChartType
    {
        Line, Bar, Pie,StackedAreaLine,AreaLine,StackedBar,TrafficLine,PieOne
    }

    /// <summary>
    /// 設定操作模式
    /// </summary>
    public enum ModeType
    {
        
        /// <summary>
        /// 新增模式
        /// </summary>
        Add,

        /// <summary>
        /// 編輯模式
        /// </summary>
        Edit,

        /// <summary>
        /// 檢視模式
        /// </summary>
        View,
    }

    /// <summary>
    /// Web GUI 顯示的資料類型
    /// </summary>
    public enum ModuleType
    {
        /// <summary>
        /// 一般模式
        /// </summary>
        Nomal,

        /// <summary>
        /// 執行結果
        /// </summary>
        Result,

        /// <summary>
        /// 唯讀
        /// </summary>
        Readonly
    }

    public enum OpenIDState
    {
        /// <summary>
        /// NULL is first, so it is 0 and the value of any OpenIDState that is never assigned.
        /// Keeping it first means an unset state never reads as a bind result.
        /// </summary>
        NULL,
        BindSuccess,
        AlreadyBind,
        AccountDisabled,
        NotOpenIDAccount,
        NoAccount,
        Canceled,
        Failed 
    }

    /// <summary>
    /// Alert 彈出視窗模式
    /// </summary>
    public enum PopupModle
    {
        /// <summary>
        /// 警告模式
        /// </summary>
        Alert,
        /// <summary>
        /// 詢問模式
        /// </summary>
        Select
    }

    public enum SelectMode
    {

        /// <summary>
        /// All is first, so a SelectMode that is never assigned means All.
        /// </summary>
        All,

        Selected,

        /// <summary>
        /// Nothing chosen and no choice offered.
        /// </summary>
        NONE,

        /// <summary>
        /// One device only.
        /// </summary>
        SingleSelect,

        /// <summary>
        /// The devices chosen one by one (the report wizard's selection).
        /// </summary>
        DeviceSelect
    }

    public enum SummaryType
    {
        ProbeStatus, 
        Protocal, 
        AuthMode,
        APSmy,
        EvtSmy,
        Storage,
        Systems
    }

    public enum TimeIntervalType
    {

        /// <summary>
        /// none is first, so a TimeIntervalType left at its default is none.
        /// </summary>
        none,

        /// <summary>
        /// 小時, 
        /// </summary>
        hour,

        /// <summary>
        /// 天
        /// </summary>        
        day,

        /// <summary>
        /// 周
        /// </summary>        
        week,

        /// <summary>
        /// 月
        /// </summary>        
        month

    }

    /// <summary>
    /// 流量 計算類型
    /// </summary>
    public enum TrafficType
    {
        /// <summary>
        /// 流量 RX
        /// </summary>
        InterfaceTrafficRX,

        /// <summary>
        /// 流量 TX
        /// </summary>
        InterfaceTrafficTX,

        /// <summary>
        /// 封包異常
        /// </summary>
        ErrorPacket,

        /// <summary>
        /// AP 每秒流入和流出的 Byte 總和
        /// </summary>
        WirelessTrafficByteByAP,

        /// <summary>
        /// AP 每秒流入和流出的 Packet 總和
        /// </summary>
        WirelessTrafficPkgByAP,


        /// <summary>
        /// Wireless AP 封包異常
        /// </summary>
        WirelessErrorPacket,
    }

    /// <summary>
    /// Which events the event view lists.
    /// </summary>
    public enum ReadEventStatusFilter
    {
        UnreadOnly,
        ReadedOnly
    }

    /// <summary>
    /// 設備或拓撲的連線狀態分類用列舉資料
    /// </summary>
    public enum TreeStatus
    {
        /// <summary>
        /// 管理裝置
        /// </summary>
        Mgr,
        
        /// <summary>
        /// 未管理裝置
        /// </summary>
        Unmgr,
        
        /// <summary>
        /// 未知裝置
        /// </summary>
        Unknown,
        
        /// <summary>
        /// 已知裝置
        /// </summary>
        Known
    }

}
