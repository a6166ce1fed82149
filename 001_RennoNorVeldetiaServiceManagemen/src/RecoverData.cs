/*
 * Describes one recovery target: a service controller, its MonitorType, the processes to inspect
 * and the option controls chosen for it.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Diagnostics;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public class ProcessData
    {
        public Process process { get ; set; }
        public string name { get; set; }
        public string pid { get; set; }
        public string port { get; set; }
    }
    public class RecoverData
    {
        /// <summary>
        /// 监测的服务
        /// </summary>
        public ServiceController sc { get; set; }
        /// <summary>
        /// 监测的类型
        /// </summary>
        public MonitorType type { get; set; }
        /// <summary>
        /// 查看的进程
        /// </summary>
        public List<ProcessData> ps { get; set; }
        /// <summary>
        /// 数据
        /// </summary>
        public List<ControlData> data { get; set; }
        public bool isVaildData
        {
            get
            {
                // Any entry in ps makes the data valid. With no processes, it is valid only when
                // data holds an item that is selected and not disabled; a null data list gives
                // false.
                if (ps == null || !ps.Any())
                {
                    if (data != null)
                    {
                        return data.Exists(t => t.selected && !t.disabled);
                    }
                    return false;
                }
                return true;
            }
        }
    }
}
