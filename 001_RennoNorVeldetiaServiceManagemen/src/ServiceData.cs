/*
 * Declares the MonitorType tags used for services and option controls, plus small holders for a
 * process port and id and for one option control.
 */
namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// None is the value of an unset MonitorType; GetServiceByType returns null for both None and
    /// All.
    /// </summary>
    public enum MonitorType { None,IIS,MongoDB,Core,Probe,ProbeFile,LicenseAgent,All }
    public class MProcess
    {
        public string port { get; set; }
        public string pid { get; set; }
    }
    public class ControlData
    {
        /// <summary>
        /// Leaves type as None, value null, and selected and disabled false.
        /// </summary>
        public ControlData()
        {
        }
        public ControlData(MonitorType type, ControlType control, object value,bool selected,bool disabled)
        {
            this.type = type;
            this.control = control;
            this.value = value;
            this.selected = selected;
            this.disabled = disabled;
        }
        /// <summary>
        /// 监控类型
        /// </summary>
        public MonitorType type { get; set; }
        /// <summary>
        /// 控件类型
        /// </summary>
        public ControlType control { get; set; }
        /// <summary>
        /// 内容
        /// </summary>
        public object value { get; set; }
        /// <summary>
        /// 默认选项
        /// </summary>
        public bool selected { get; set; }
        /// <summary>
        /// 禁用
        /// </summary>
        public bool disabled { get; set; }
    }
}
