/*
 * Turns device run status and category text into topology image paths, and status and event levels
 * into small integer codes. GetDevPic starts from a generic image chosen by status. It then
 * lowercases the category and tests it against fixed substrings in order, where the first match
 * wins. On a match it builds a path inside the deviceImg folder from the category key and the
 * status word. Text that matches nothing keeps the generic image.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Monitor
{
    public class TopoHelper
    {
        /// <summary>
        /// 获取设备IV显示图片
        /// </summary>
        /// <param name="category"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public static string GetDevPic(string category, DeviceRunStatus status)
        {
            // Default used for a null or empty category, or for a category that matches none of
            // the substrings below.
            string url = "../../Images/topo/Unknown-Unknown1.png";

            string statu = "unknown";
            // Any status other than Offline or Online keeps "unknown" and the generic unknown
            // image.
            if (status == DeviceRunStatus.Offline)
            {
                statu = "offline";
                url = "../../Images/topo/Unknown-offline1.png";
            }
            else if (status == DeviceRunStatus.Online)
            {
                statu = "online";
                url = "../../Images/topo/Unknown-online1.png";
            }

            if (!string.IsNullOrEmpty(category))
            {
                string strDevicecatrgory = "";
                category = category.ToLower();
                // The order matters: "unified switch" and "stack switch" must come before plain
                // "switch", which would also match them. A plain substring test means "Managed AP
                // Controller" stops at "controller".
                if (category.IndexOf("unified switch") >= 0)
                {
                    strDevicecatrgory = "unified_switch";
                }
                else if (category.IndexOf("controller") >= 0)
                {
                    strDevicecatrgory = "controller";
                    
                }
                else if (category.IndexOf("stack switch") >= 0)
                {
                    strDevicecatrgory = "stacked_switch";
                }
                else if (category.IndexOf("switch") >= 0)
                {
                    strDevicecatrgory = "switch";
                }
                else if (category.IndexOf("ap") >= 0)
                {
                    strDevicecatrgory = "access_point";
                }
                else if (category.IndexOf("router") >= 0)
                {
                    strDevicecatrgory = "router";
                }
                else if (category.IndexOf("firewall") >= 0)
                {
                    strDevicecatrgory = "firewall";
                }
                else if (category.IndexOf("camera") >= 0)
                {
                    strDevicecatrgory = "camera";
                }
                else if (category.IndexOf("cable") >= 0)
                {
                    strDevicecatrgory = "cable_model";
                }
                else if (category.IndexOf("storage") >= 0)
                {
                    strDevicecatrgory = "storage";
                }
                else if (category.IndexOf("gateway") >= 0)
                {
                    strDevicecatrgory = "gateway";
                }

                //  匹配不到产品图标，则显示未知产品
                if (!string.IsNullOrEmpty(strDevicecatrgory))
                {
                    // For example, category "Stack Switch" with status Online becomes
                    // "../../Images/topo/deviceImg/stacked_switch-online.png".
                    url = string.Format("../../Images/topo/deviceImg/{0}-{1}.png",strDevicecatrgory, statu);
                }
            }

            return url;
        }

        public static string GetViewPic()
        {

            // A fixed image path that does not depend on any device.
            return "../../Images/topo/deviceImg/other_topo.png";
        }

        /// <summary>
        /// 获取设备状态数字定义
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        public static int GetDevStatus(DeviceRunStatus status)
        {
            // Offline maps to 0 and Online to 1. Any other status maps to 2.
            int result = 2;
            switch (status)
            {
                case DeviceRunStatus.Offline:
                    result = 0;
                    break;
                case DeviceRunStatus.Online:
                    result = 1;
                    break;
                default:
                    result = 2;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 获取设备告警数字定义
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static int GetDevEvent(EventLevelType level)
        {
            // Normal maps to 0, Info to 1, Warning to 2 and Critical to 3. The default branch
            // overwrites the initial 2, so an unknown level also gives 0.
            int result = 2;
            switch (level)
            {
                case EventLevelType.Normal:
                    result = 0;
                    break;
                case EventLevelType.Info:
                    result = 1;
                    break;
                case EventLevelType.Warning:
                    result = 2;
                    break;
                case EventLevelType.Critical:
                    result = 3;
                    break;
                default:
                    result = 0;
                    break;
            }
            return result;
        }
    }
}
