namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 设备状态历史Access
	/// name:devicestatushistory  
	/// Monitor 更改同步TopoService DAL
    /// </summary>
    public class DeviceStatusHistoryAccess
    {
    }
}
