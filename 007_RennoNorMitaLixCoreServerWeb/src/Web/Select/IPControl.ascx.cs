/*
 * Wraps four text boxes that together hold an IPv4 address, one octet per box. IP joins the boxes
 * with dots, BorderClass adds a CSS class to the surrounding border element, and IsDiscover hooks
 * each box's blur event to the client function calculateIPRange(true).
 */
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// Ip选择控件
    /// </summary>
    public partial class IPControl : UserControl
    {
        public string IP
        {
            get
            {
                // If any box is empty, the result is an empty string rather than a partial
                // address: "192","168","1","" gives "". The octets are not checked as numbers
                // here.
                List<string> ipFrag = new List<string>() { TxtIP1.Value, TxtIP2.Value, TxtIP3.Value, TxtIP4.Value };
                bool isEnpthy = false;
                foreach (string frag in ipFrag)
                {
                    if (string.IsNullOrEmpty(frag))
                    {
                        isEnpthy = true;
                        break;
                    }
                }
                return isEnpthy ? string.Empty : string.Join(".", ipFrag);
            }
            set
            {
                //仅支持清空
                if (string.IsNullOrEmpty(value))
                {
                    TxtIP1.Value = string.Empty;
                    TxtIP2.Value = string.Empty;
                    TxtIP3.Value = string.Empty;
                    TxtIP4.Value = string.Empty;
                }
            }
        }
        /// <summary>
        /// 设置边框属性
        /// </summary>
        public string BorderClass
        {
            set
            {
                // The "ipInput-border" class is always kept; the value is appended and replaces
                // any extra class set earlier.
                ipValidateBorder.Attributes["class"] = string.Format("ipInput-border {0}", value);
            }
        }

        /// <summary>
        /// 设置是否用于设备搜索功能
        /// </summary>
        public bool IsDiscover
        {
            set
            {
                // False leaves any existing onblur handlers in place rather than removing them.
                if (value)
                {
                    TxtIP1.Attributes["onblur"] = "calculateIPRange(true)";
                    TxtIP2.Attributes["onblur"] = "calculateIPRange(true)";
                    TxtIP3.Attributes["onblur"] = "calculateIPRange(true)";
                    TxtIP4.Attributes["onblur"] = "calculateIPRange(true)";
                }
            }
        }
    }
}
