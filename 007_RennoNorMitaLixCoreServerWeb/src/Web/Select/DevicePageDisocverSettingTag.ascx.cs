/*
 * Lets a user edit the AP discovery settings of the device shown by the parent DeviceDetail page:
 * a list of IP addresses or address ranges, and a list of VLAN IDs, each with an enable checkbox.
 * InitView loads both configurations through DataPool.DevClient into ViewState, merges consecutive
 * IPs into ranges for display and binds the grids. The add, delete and cancel handlers edit the
 * ViewState lists and rebind. The save handlers serialize a list into a "mode|entries" string,
 * start a task through QuicklyTask and register client script that waits for the result; the
 * update handlers then reload from the service. parentPage, set in OnLoad, must be available
 * before any load or save, because every service call uses parentPage.Device._id.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Monitor;
using RennoNor.MitaLix.Common.Tools;
using YYControls;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class DevicePageDiscoverSettingTab : System.Web.UI.UserControl
    {
        /// <summary>
        /// IP handlers register their startup scripts against UpdatePanel1, and the VLAN delete,
        /// cancel and save handlers register theirs against UpdatePanel2.
        /// </summary>
        protected UpdatePanel UpdatePanel1;
        /// <summary>
        /// Edit flag for the IP section: scripts set it to 'True' when editing starts and to
        /// another value on cancel or save, and pass its client ID to editIP.
        /// </summary>
        protected HiddenField hfIPEdit;
        protected Label lblTitile1;
        protected HtmlImage imgIP;
        protected CheckBox cbIPDiscovery;
        protected DropDownList ddlIP;
        /// <summary>
        /// IP1 holds the single address or the range start, and IP2 the range end; ddlIP's selected
        /// value decides which case btnAddIP_Click uses.
        /// </summary>
        protected IPControl IP1;
        protected Label lblIP1Msg;
        protected IPControl IP2;
        protected Label lblIP2Msg;
        protected LinkButton btnAddIP;
        protected Panel pnlIP;
        protected SmartGridView gvIPList;
        protected Panel pnlIPStatus;
        protected System.Web.UI.WebControls.Image Image1;
        protected Label lblIPStatus;
        protected LinkButton lbtnCancelIP;
        protected LinkButton lbtnSaveIP;
        protected LinkButton lbtnIPUpdate;
        protected UpdatePanel UpdatePanel2;
        /// <summary>
        /// Edit flag for the VLAN section, handled the same way as hfIPEdit.
        /// </summary>
        protected HiddenField hfVlanEdit;
        protected Label lblTitile2;
        protected HtmlImage imgVlan;
        protected CheckBox cbVlan;
        protected Label lblTitile4;
        protected TextBox txtVlan;
        protected LinkButton btnAddVlan;
        protected Label lblVlanMsg;
        protected Panel pnlVlan;
        protected SmartGridView gvVlanList;
        protected Panel pnlVlanStatus;
        protected System.Web.UI.WebControls.Image Image2;
        protected Label lblVlanStatus;
        protected LinkButton lbtnCancelVlan;
        protected LinkButton lbtnSaveVlan;
        protected LinkButton lbtnVlanUpdate;

        /// <summary>
        /// Service client taken from DataPool when the control is constructed; every load and every
        /// save task goes through it.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        /// <summary>
        /// Discover IP列表
        /// </summary>
        private List<ApDiscoverIPConfigEntity> DiscoverIPConfigEntityList
        {
            // Working IP list kept in ViewState so edits survive postbacks, so its entity type
            // must be storable there. After ClassifyIPRange runs, it holds merged "a-b" range
            // strings as well as single addresses.
            get
            {
                return ViewState["DiscoverIPConfigEntityList"] as List<ApDiscoverIPConfigEntity>;
            }
            set
            {
                ViewState["DiscoverIPConfigEntityList"] = value;
            }
        }

        /// <summary>
        /// Discover Vlan1 Group
        /// </summary>
        private List<ApDiscoveryVlanConfigEntity> DiscoveryVlanConfigEntityList
        {
            // Working VLAN list kept in ViewState; it is never merged, and each entry holds one
            // VLAN ID string.
            get
            {
                return ViewState["DiscoveryVlanConfigEntityList"] as List<ApDiscoveryVlanConfigEntity>;
            }
            set
            {
                ViewState["DiscoveryVlanConfigEntityList"] = value;
            }
        }

        /// <summary>
        /// 调整后输入的Discover IP信息实体
        /// </summary>
        private ApDiscoverIPConfigInfoEntity ApDiscoverIPConfigInfoEntity
        {
            // IP configuration as loaded from the service. Its IPPollMode sets the checkbox, and
            // its list is what lbtnCancelIP_Click restores.
            get
            {
                return ViewState["ApDiscoverIPConfigInfoEntity"] as ApDiscoverIPConfigInfoEntity;
            }
            set
            {
                ViewState["ApDiscoverIPConfigInfoEntity"] = value;
            }
        }

        /// <summary>
        /// 从数据库中查询到的Discover VLan信息实体
        /// </summary>
        private ApDiscoveryVlanConfigInfoEntity ApDiscoveryVlanConfigInfoEntity
        {
            // VLAN configuration as loaded from the service. Its L2DiscoveryMode sets the
            // checkbox, and its list is what lbtnCancelVlan_Click restores.
            get
            {
                return ViewState["ApDiscoveryVlanConfigInfoEntity"] as ApDiscoveryVlanConfigInfoEntity;
            }
            set
            {
                ViewState["ApDiscoveryVlanConfigInfoEntity"] = value;
            }
        }

        #region Property

        /// <summary>
        /// 父控件
        /// </summary>
        private DeviceDetail parentPage { get; set; }
        #endregion

        /// <summary>
        /// parentPage is not persisted, so it is looked up again on every load; it stays null when
        /// the hosting page is not a DeviceDetail. The script also runs ipChange for ddlIP on each
        /// postback, so the IP input layout follows the dropdown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            parentPage = this.Parent.Page as DeviceDetail;
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(),
                  string.Format("ipChange('#{0}','ipCtrl');fixGridHeader('divIPList');fixGridHeader('divVlanList');", ddlIP.ClientID, gvIPList.ClientID, gvVlanList.ClientID), true);
        }

        /// <summary>
        /// 初始化界面
        /// </summary>
        public void InitView()
        {
            // Reloads both sections from the service and discards any unsaved edits. It depends on
            // parentPage, which OnLoad sets.
            InitIPView();
            InitVlanView();
        }

        #region Vlan Action

        private void InitVlanView()
        {
            // A null reply becomes an empty entity, so the list and checkbox code below never sees
            // null.
            ApDiscoveryVlanConfigInfoEntity = client.GetApDiscoverVlanConfigOfSwitch(parentPage.Device._id) ?? new ApDiscoveryVlanConfigInfoEntity();
            DiscoveryVlanConfigEntityList = ApDiscoveryVlanConfigInfoEntity.ApDiscoveryVlanConfigList == null
                                                ? new List<ApDiscoveryVlanConfigEntity>()
                                                : ApDiscoveryVlanConfigInfoEntity.ApDiscoveryVlanConfigList;
            // Writes the normalized list back so that the loaded entity and the working list start
            // with the same entries; cancel later restores from the entity.
            ApDiscoveryVlanConfigInfoEntity.ApDiscoveryVlanConfigList = DiscoveryVlanConfigEntityList;
            InitInpuVlanView();
            // Shows the editor and hides the processing panel that lbtnSaveVlan_Click displays.
            pnlVlan.Visible = true;
            pnlVlanStatus.Visible = false;
            // Clicking the edit image sets the hidden edit flag on the client before opening the
            // VLAN editor.
            imgVlan.Attributes["onclick"] = string.Format("$('#{0}').val('True');editIP('ulVlan','{1}');", hfVlanEdit.ClientID, hfVlanEdit.ClientID);
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("editIP('ulVlan','{0}');", hfVlanEdit.ClientID), true);
        }

        private void InitIPView()
        {
            // A null reply becomes an empty entity, so ClassifyIPRange and the checkbox code never
            // see null.
            ApDiscoverIPConfigInfoEntity = client.GetApDiscoverIPConfigOfSwitch(parentPage.Device._id) ?? new ApDiscoverIPConfigInfoEntity();
            DiscoverIPConfigEntityList = ApDiscoverIPConfigInfoEntity.ApDiscoverIPConfigList == null
                                                ? new List<ApDiscoverIPConfigEntity>()
                                                : ApDiscoverIPConfigInfoEntity.ApDiscoverIPConfigList;
            // Writes the normalized list back so that the entity and the working list start with
            // the same entries; ClassifyIPRange then replaces only the working list.
            ApDiscoverIPConfigInfoEntity.ApDiscoverIPConfigList = DiscoverIPConfigEntityList;
            InitInpuIPView();
            pnlIP.Visible = true;
            pnlIPStatus.Visible = false;
            // Clicking the edit image sets the hidden edit flag on the client before opening the
            // IP editor.
            imgIP.Attributes["onclick"] = string.Format("$('#{0}').val('True');editIP('ulIP','{1}');", hfIPEdit.ClientID, hfIPEdit.ClientID);
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("editIP('ulIP','{0}');", hfIPEdit.ClientID), true);
        }
 
        /// <summary>
        /// 获取禁用
        /// </summary>
        /// <param name="isEnable"></param>
        private void ControlVlanDiscoveryEnable(bool isEnable)
        {
            // Switches the VLAN input box, add button and grid on or off together.
            txtVlan.Enabled = isEnable;
            btnAddVlan.Enabled = isEnable;
            gvVlanList.Enabled = isEnable;
        }

        #endregion

        #region DiscoveryIP Action

        /// <summary>
        /// 将有联系的IP段合并成一段。
        /// 例如:192.168.0.1,192.168.0.2,192.168.0.3,192.168.0.5四个IP会合并成192.168.0.1-192.168.0.3和192.168.0.5
        /// </summary>
        private void ClassifyIPRange()
        {
            // Merges runs of consecutive addresses that are adjacent in list order. Each entry
            // must be a single address, because IPAddress.Parse is applied to it. sbCheck gathers
            // the run as ",ip,ip"; its leading comma makes Split return one element more than the
            // number of gathered IPs, which equals the run length. Example: .1,.2,.3,.5 → at i=2
            // sbCheck is ",.2,.3", which splits into 3 parts, so the start is list[2+1-3]=.1,
            // giving ".1-.3". Then i=3 is the last entry with an empty sbCheck, so it gives ".5".
            List<ApDiscoverIPConfigEntity> ipList = new List<ApDiscoverIPConfigEntity>();
            StringBuilder sbCheck = new StringBuilder();

            for (int i = 0; i < DiscoverIPConfigEntityList.Count; i++)
            {

                IPAddress nowIP = IPAddress.Parse(DiscoverIPConfigEntityList[i].PollIpAddress);
                // Two entries join only when the second equals NextIP of the first, so the
                // stepping rules of NextIP decide what counts as consecutive.
                if (i + 1 != DiscoverIPConfigEntityList.Count && CommonUtils.IPConvertNum(NextIP(nowIP).ToString(), false) == CommonUtils.IPConvertNum(DiscoverIPConfigEntityList[i + 1].PollIpAddress, false))
                {
                    sbCheck.Append(",");
                    sbCheck.Append(DiscoverIPConfigEntityList[i + 1].PollIpAddress);
                }
                else
                {
                    ApDiscoverIPConfigEntity entity = new ApDiscoverIPConfigEntity();
                    if (string.IsNullOrEmpty(sbCheck.ToString()))
                    {
                        entity.PollIpAddress = DiscoverIPConfigEntityList[i].PollIpAddress;
                    }
                    else
                    {
                        string[] strIPs = sbCheck.ToString().Split(new char[] { ',' });
                        // The run start is found by index: i+1 minus the run length, as worked
                        // through above; the end is the last address collected.
                        entity.PollIpAddress = string.Format("{0}-{1}", DiscoverIPConfigEntityList[i + 1 - strIPs.Length].PollIpAddress, strIPs[strIPs.Length - 1]);
                    }

                    ipList.Add(entity);
                    sbCheck = new StringBuilder();
                }
            }
            DiscoverIPConfigEntityList = ipList;
        }

        /// <summary>
        /// 获取下一个有效IP
        /// </summary>
        /// <param name="nowIP"></param>
        /// <returns></returns>
        private static IPAddress NextIP(IPAddress nowIP)
        {
            byte[] ipNum = nowIP.GetAddressBytes();
            if (ipNum[3] != 254)
            {
                ipNum[3]++;
            }
            else if (ipNum[2] != 254)
            {
                ipNum[2]++;
                ipNum[3] = 1;
            }
            else if (ipNum[1] != 254)
            {
                ipNum[1]++;
                ipNum[2] = 1;
                ipNum[3] = 1;
            }
            else if (ipNum[0] != 254)
            {
                ipNum[0]++;
                ipNum[1] = 1;
                ipNum[2] = 1;
                ipNum[3] = 1;
            }

            IPAddress nextIP = new IPAddress(ipNum);
            return nextIP;
        }

        /// <summary>
        /// 初始化discovery界面
        /// </summary>
        private void InitInpuIPView()
        {
            // Sets the checkbox from the loaded entity, resets the dropdown to its first item,
            // then merges and binds the working list.
            cbIPDiscovery.Checked = ApDiscoverIPConfigInfoEntity != null && ApDiscoverIPConfigInfoEntity.IPPollMode;
            ddlIP.SelectedIndex = 0;
            ClassifyIPRange();
            DataBindIP();
        }

        /// <summary>
        /// 初始化discovery界面
        /// </summary>
        private void InitInpuVlanView()
        {
            // The upper VLAN limit depends on the module: 3965 for DWS-3026 and 4094 otherwise.
            // btnAddVlan_Click applies the same bounds on the server.
            if(parentPage.Device.Module== "DWS-3026")
            {
                txtVlan.CssClass = "validate[required,custom[onlyNumberSp],min[1],max[3965]]";
            }
            else
            {
                txtVlan.CssClass = "validate[required,custom[onlyNumberSp],min[1],max[4094]]";
            }
            cbVlan.Checked = ApDiscoveryVlanConfigInfoEntity != null && ApDiscoveryVlanConfigInfoEntity.L2DiscoveryMode;
            // Clears the input so that cancel or reload leaves no half-typed ID behind.
            txtVlan.Text = string.Empty;
            DataBindVlan();
        }

        /// <summary>
        /// 绑定gridview
        /// </summary>
        private void DataBindIP()
        {
            // The grid binds straight to the ViewState list, so row indexes match list indexes;
            // the delete handlers rely on this.
            gvIPList.DataSource = DiscoverIPConfigEntityList;
            gvIPList.DataBind();
        }

        /// <summary>
        /// 绑定gridview
        /// </summary>
        private void DataBindVlan()
        {
            gvVlanList.DataSource = DiscoveryVlanConfigEntityList;
            gvVlanList.DataBind();
        }

        /// <summary>
        /// 将IP转换为数字。
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public ulong ConvertIPToulong(IPAddress ipAddress)
        {
            byte[] ipByteArray = ipAddress.GetAddressBytes();
            ulong number = 0;

            foreach (byte b in ipByteArray)
            {
                number <<= 8;
                number |= b;
            }
            return number;
        }

        /// <summary>
        /// 计算IPList里有多少IP个数(IP段按其包含的IP个数计算)。
        /// </summary>
        /// <returns></returns>
        private int CountIP()
        {
            // Totals the addresses in the working list: a range counts every address NextIP
            // reaches between its ends, and a single entry counts 1. btnAddIP_Click uses this
            // total for the 256 limit.
            int count = 0;
            foreach (ApDiscoverIPConfigEntity entity in DiscoverIPConfigEntityList)
            {
                if (entity.PollIpAddress.Contains("-"))
                {
                    count += CountIPRange(entity.PollIpAddress,null);
                }
                else
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 计算IP段中不在列表里的IP个数。
        /// </summary>
        /// <param name="strIPRange"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private int CountIPRange(string strIPRange, List<ApDiscoverIPConfigEntity> list)
        {
            int count = 0;
            IPAddress minIP = IPAddress.Parse(strIPRange.Split(new char[] { '-' })[0]);
            IPAddress maxIP = IPAddress.Parse(strIPRange.Split(new char[] { '-' })[1]);

            ulong minIPUlong = ConvertIPToulong(minIP);
            ulong maxIPUlong = ConvertIPToulong(maxIP);

            ulong tempIPUlong = minIPUlong;
            IPAddress tempIP = minIP;
            while (tempIPUlong <= maxIPUlong)
            {
                // Both branches advance the same way; only the count differs.
                if (list != null && IsExistInList(tempIP.ToString(), list))
                {
                    tempIP = NextIP(tempIP);
                    tempIPUlong = ConvertIPToulong(tempIP);
                }
                else
                {
                    count++;
                    tempIP = NextIP(tempIP);
                    tempIPUlong = ConvertIPToulong(tempIP);
                }
            }
            return count;
        }

        /// <summary>
        /// IP是否存在IP列表里
        /// </summary>
        /// <returns></returns>
        private bool IsExistInList(string strIP, List<ApDiscoverIPConfigEntity> list)
        {
            // Matches either an exact single entry or any address inside a range entry. Ranges are
            // walked address by address, so the cost grows with range size.
            foreach (ApDiscoverIPConfigEntity entity in list)
            {
                if (entity.PollIpAddress.Contains("-"))
                {
                    IPAddress minIP = IPAddress.Parse(entity.PollIpAddress.Split(new char[] { '-' })[0]);
                    IPAddress maxIP = IPAddress.Parse(entity.PollIpAddress.Split(new char[] { '-' })[1]);

                    ulong minIPUlong = ConvertIPToulong(minIP);
                    ulong maxIPUlong = ConvertIPToulong(maxIP);

                    ulong tempIPUlong = minIPUlong;
                    IPAddress tempIP = minIP;
                    while (tempIPUlong <= maxIPUlong)
                    {
                        if (tempIP.ToString() == strIP)
                        {
                            return true;
                        }
                        tempIP = NextIP(tempIP);
                        tempIPUlong = ConvertIPToulong(tempIP);
                    }
                }
                else
                {
                    if (entity.PollIpAddress.ToString() == strIP)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected void btnAddIP_Click(object sender, EventArgs e)
        {
            // Registered first, so the IP editor stays open whichever way the handler returns.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').val('True');editIP('ulIP','{1}');", hfIPEdit.ClientID, hfIPEdit.ClientID), true);
            // Snapshot of the current entry strings, single addresses and "a-b" ranges, used for
            // the duplicate checks.
            var ipValues = DiscoverIPConfigEntityList.Select(o => o.PollIpAddress).ToList();
            ApDiscoverIPConfigEntity dcovery = new ApDiscoverIPConfigEntity();
            int ipCount = 0;
            // "IP" means a single address taken from IP1; any other value adds the range IP1-IP2.
            if (ddlIP.SelectedItem.Value == "IP")
            {
                //如果IP已经存在，则提示
                if (ipValues.Contains(IP1.IP) || IsExistIPRange(ipValues, IP1.IP))
                {
                    this.lblIP1Msg.Text = Resources.Messages.DevicePageDiscoverTab_ipExistMsg;
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("validateSubmit($('.ipInput-border'),$('#{0}'),true,true);SetIPControl('{1}');", this.lblIP1Msg.ClientID, IP1.IP), true);
                    return;
                }
                // The new entry is appended as it is; it is merged with neighbours only when
                // InitInpuIPView runs ClassifyIPRange again.
                dcovery.PollIpAddress = IP1.IP;
                ipCount = 1;
            }
            else
            {
                //如果IP已经存在，则提示
                if (IsContainIPRange(ipValues, IP1.IP, IP2.IP))
                {
                    this.lblIP1Msg.Text = Resources.Messages.DevicePageDiscoverTab_ipExistMsg;
                    this.lblIP2Msg.Text = Resources.Messages.DevicePageDiscoverTab_ipExistMsg;
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("validateSubmit($('.ipInput-border'),$('#{0}'),true,true);validateSubmit($('.ipInput-border'),$('#{1}'),true,true);SetIPControl('{2}.{3}');", this.lblIP1Msg.ClientID, lblIP2Msg.ClientID, IP1.IP, IP2.IP), true);
                    return;
                }
                dcovery.PollIpAddress = string.Format("{0}-{1}", IP1.IP, IP2.IP);
                // Counts only the addresses in the new range that the list does not already cover.
                ipCount = CountIPRange(dcovery.PollIpAddress, DiscoverIPConfigEntityList);
            }

            int listCount = CountIP();
            // The list may hold at most 256 addresses in total. Example: 250 listed plus a new
            // range of 10 unlisted addresses gives 260, so the add is refused.
            if (listCount + ipCount > 256)
            {
                this.lblIP1Msg.Text = Resources.Messages.DevicePageDiscoverTab_ipListCountMsg;
                this.lblIP2Msg.Text = Resources.Messages.DevicePageDiscoverTab_ipListCountMsg;
                if (ddlIP.SelectedItem.Value == "IP")
                {
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("validateSubmit($('.ipInput-border'),$('#{0}'),true,true);SetIPControl('{1}');", this.lblIP1Msg.ClientID, IP1.IP), true);
                    return;
                }
                else
                {
                    ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("validateSubmit($('.ipInput-border'),$('#{0}'),true,true);validateSubmit($('.ipInput-border'),$('#{1}'),true,true);SetIPControl('{2}.{3}');", this.lblIP1Msg.ClientID, lblIP2Msg.ClientID, IP1.IP, IP2.IP), true);
                }
                return;
            }

            // Only the ViewState list changes here; nothing reaches the device until
            // lbtnSaveIP_Click runs.
            DiscoverIPConfigEntityList.Add(dcovery);
            DataBindIP();
        }

        /// <summary>
        /// IP是否存在IPRange里
        /// </summary>
        /// <returns></returns>
        private bool IsExistIPRange(List<string> ips, string strIP)
        {
            // Checks range entries only, with inclusive bounds; the caller handles exact matches
            // with single entries through ipValues.Contains.
            IPAddress ip1 = null;
            IPAddress ip2 = null;
            IPAddress ip = IPAddress.Parse(strIP);
            foreach (string ipTemp in ips)
            {
                if (ipTemp.Contains("-"))
                {
                    ip1 = IPAddress.Parse(ipTemp.Split(new char[] { '-' })[0]);
                    ip2 = IPAddress.Parse(ipTemp.Split(new char[] { '-' })[1]);
                    ulong ip1Num = ConvertIPToulong(ip1);
                    ulong ip2Num = ConvertIPToulong(ip2);
                    ulong ipNum = ConvertIPToulong(ip);
                    if (ipNum >= ip1Num && ipNum <= ip2Num)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// IP范围是否被其它IP范围包含
        /// </summary>
        /// <returns></returns>
        private bool IsContainIPRange(List<string> ips, string strStartIP, string strEndIP)
        {
            ulong StartIP = ConvertIPToulong(IPAddress.Parse(strStartIP));
            ulong EndIP = ConvertIPToulong(IPAddress.Parse(strEndIP));
            foreach (string ipTemp in ips)
            {
                if (ipTemp.Contains("-"))
                {
                    IPAddress ip1 = IPAddress.Parse(ipTemp.Split(new char[] { '-' })[0]);
                    IPAddress ip2 = IPAddress.Parse(ipTemp.Split(new char[] { '-' })[1]);
                    ulong ip1Num = ConvertIPToulong(ip1);
                    ulong ip2Num = ConvertIPToulong(ip2);
                    if (StartIP >= ip1Num && EndIP <= ip2Num)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        protected void btnAddVlan_Click(object sender, EventArgs e)
        {
            // Parsed with NumberStyles.None, so signs, spaces, decimal points and thousands
            // separators are rejected. Trim has already removed outer whitespace.
            string vlanId = this.txtVlan.Text.Trim();
            int maxVlanId = parentPage.Device.Module == "DWS-3026" ? 3965 : 4094;
            int vlanNum;
            // On invalid input the handler only reopens the VLAN editor and adds nothing.
            if (!int.TryParse(vlanId, NumberStyles.None, CultureInfo.InvariantCulture, out vlanNum) || vlanNum < 1 || vlanNum > maxVlanId)
            {
                ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("editIP('ulVlan','{0}');", hfVlanEdit.ClientID), true);
                return;
            }
            ApDiscoveryVlanConfigEntity dcovery = new ApDiscoveryVlanConfigEntity();
            // The trimmed text is stored rather than vlanNum, so an input such as "010" is kept
            // with its leading zero.
            dcovery.L2DiscoveryVlanId = vlanId;
            DiscoveryVlanConfigEntityList.Add(dcovery);
            txtVlan.Text = string.Empty;
            DataBindVlan();
            ScriptManager.RegisterStartupScript(Page, Page.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("editIP('ulVlan','{0}');", hfVlanEdit.ClientID), true);
        }

        protected void ibtnDeleteIP_Click(object sender, EventArgs e)
        {
            // Keeps the IP editor open in edit mode after the partial postback.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').val('True');editIP('ulIP','{1}');", hfIPEdit.ClientID, hfIPEdit.ClientID), true);
            LinkButton btn = sender as LinkButton;
            // The delete button sits in a cell, whose parent is the row; the row's index selects
            // the list entry, which works because the grid is bound directly to the list.
            GridViewRow rowItem = (GridViewRow)btn.Parent.Parent;
            DiscoverIPConfigEntityList.RemoveAt(rowItem.RowIndex);
            this.DataBindIP();
        }

        protected void ibtnDeleteVlan_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').val('True');editIP('ulVlan','{1}');", hfVlanEdit.ClientID, hfVlanEdit.ClientID), true);
            LinkButton btn = sender as LinkButton;
            GridViewRow rowItem = (GridViewRow)btn.Parent.Parent;
            DiscoveryVlanConfigEntityList.RemoveAt(rowItem.RowIndex);
            this.DataBindVlan();
        }

        protected void lbtnCancelIP_Click(object sender, EventArgs e)
        {
            // Marks the section as not being edited and closes the editor.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').val('Flase');editIP('ulIP','{1}');", hfIPEdit.ClientID, hfIPEdit.ClientID), true);
            // Restores the list held in the loaded entity, then reruns merging and binding through
            // InitInpuIPView.
            DiscoverIPConfigEntityList = ApDiscoverIPConfigInfoEntity.ApDiscoverIPConfigList;
            InitInpuIPView();
        }

        protected void lbtnCancelVlan_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').val('Flase');editIP('ulVlan','{1}');", hfVlanEdit.ClientID, hfVlanEdit.ClientID), true);
            // Restores the list held in the loaded VLAN entity, then resets the checkbox, the
            // input box and the grid.
            DiscoveryVlanConfigEntityList = ApDiscoveryVlanConfigInfoEntity.ApDiscoveryVlanConfigList;
            InitInpuVlanView();
        }

        protected void lbtnSaveIP_Click(object sender, EventArgs e)
        {
            // Swaps the editor for a processing status until the task result arrives.
            pnlIPStatus.Visible = true;
            lblIPStatus.Text = Resources.Messages.Global_Processing;
            pnlIP.Visible = false;
            StringBuilder strParm = new StringBuilder();
            // Mode 1 when discovery is checked, otherwise 2, followed by "|" and one "ip,4;" item
            // for each address.
            strParm.Append(cbIPDiscovery.Checked ? "1" : "2");
            strParm.Append("|");
            foreach (ApDiscoverIPConfigEntity entity in DiscoverIPConfigEntityList)
            {
                if (entity.PollIpAddress.Contains("-"))
                {
                    IPAddress ip1 = IPAddress.Parse(entity.PollIpAddress.Split(new char[] { '-' })[0]);
                    IPAddress ip2 = IPAddress.Parse(entity.PollIpAddress.Split(new char[] { '-' })[1]);
                    ulong ip1Num = ConvertIPToulong(ip1);
                    ulong ip2Num = ConvertIPToulong(ip2);
                    ulong tempIPUlong = ip1Num;
                    IPAddress tempIP = ip1;
                    while (tempIPUlong <= ip2Num)
                    {
                        // An address is skipped when its text followed by a comma already appears
                        // in the string, so overlapping entries are sent once.
                        if (strParm.ToString().Contains(tempIP.ToString() + ","))
                        {
                            tempIP = NextIP(tempIP);
                            tempIPUlong = ConvertIPToulong(tempIP);
                        }
                        else
                        {
                            strParm.Append(tempIP.ToString());
                            strParm.Append(",");
                            strParm.Append("4");
                            strParm.Append(";");
                            tempIP = NextIP(tempIP);
                            tempIPUlong = ConvertIPToulong(tempIP);
                        }
                    }
                }
                else
                {
                    if (!strParm.ToString().Contains(entity.PollIpAddress + ","))
                    {
                        strParm.Append(entity.PollIpAddress);
                        strParm.Append(",");
                        strParm.Append("4");
                        strParm.Append(";");
                    }
                }
            }

            string taskid = string.Empty;
            // Starts the device task and returns its ID through taskid, which the client script
            // below uses.
            client.QuicklyTask(out taskid, parentPage.Device._id, strParm.ToString(), CommonMethods.UserGroupID, TaskKind.CfgDiscoverAPByIP, CommonMethods.GetUserContext());
            Image1.CssClass = string.Format("imgProcess1 {0}", lbtnIPUpdate.ClientID);
            // getTaskResult receives the task ID and the client ID of lbtnIPUpdate;
            // lbtnIPUpdate_Click then reloads the section and reports the outcome.
            ScriptManager.RegisterStartupScript(UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').val('Flase');editIP('ulIP','{1}',true);getTaskResult('{2}','{3}','{4}');", hfIPEdit.ClientID, hfIPEdit.ClientID, taskid, TaskKind.CfgDiscoverAPByIP, lbtnIPUpdate.ClientID), true);
        }

        protected void lbtnSaveVlan_Click(object sender, EventArgs e)
        {
            ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("$('#{0}').val('Flase');editIP('ulVlan','{1}',true);", hfVlanEdit.ClientID, hfVlanEdit.ClientID), true);
            pnlVlanStatus.Visible = true;
            lblVlanStatus.Text = Resources.Messages.Global_Processing;
            pnlVlan.Visible = false;
            StringBuilder strParm = new StringBuilder();
            // Mode 1 when checked, otherwise 2, followed by "|" and one "id,;" item for each VLAN.
            // Example: checked with VLANs 1 and 10 → "1|1,;10,;".
            strParm.Append(cbVlan.Checked ? "1" : "2");
            strParm.Append("|");
            foreach (ApDiscoveryVlanConfigEntity entity in DiscoveryVlanConfigEntityList)
            {
                strParm.Append(entity.L2DiscoveryVlanId);
                strParm.Append(",");
                strParm.Append(";");
            }
            string taskid = string.Empty;
            // Same task flow as the IP save, but with the VLAN task kind and the reply wired to
            // lbtnVlanUpdate.
            client.QuicklyTask(out taskid, parentPage.Device._id, strParm.ToString(), CommonMethods.UserGroupID, TaskKind.CfgDiscoverAPByVlan, CommonMethods.GetUserContext());
            Image2.CssClass = string.Format("imgProcess1 {0}", lbtnVlanUpdate.ClientID);
            ScriptManager.RegisterStartupScript(UpdatePanel2, UpdatePanel2.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("getTaskResult('{0}','{1}','{2}');", taskid, TaskKind.CfgDiscoverAPByVlan, lbtnVlanUpdate.ClientID), true);
        }

        protected void lbtnVlanUpdate_Click(object sender, EventArgs e)
        {
            // Reloads from the service, so the grid shows what the device holds after the task,
            // not the edited list.
            InitVlanView();
            // The task message arrives in the postback's event argument.
            CommonMethods.ShowTaskMessage(Request.Form[Constant.__EVENTARGUMENT], this.Page);
        }

        protected void lbtnIPUpdate_Click(object sender, EventArgs e)
        {
            // Reloads from the service, then shows the task message passed in the event argument.
            InitIPView();
            CommonMethods.ShowTaskMessage(Request.Form[Constant.__EVENTARGUMENT], this.Page);
        }

        protected void gvVlanList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                ApDiscoveryVlanConfigEntity o = (ApDiscoveryVlanConfigEntity)e.Row.DataItem;
                // VLAN 1 is shown as "1-default". Other IDs are HTML-encoded because text set on a
                // cell is rendered without encoding.
                e.Row.Cells[0].Text = o.L2DiscoveryVlanId == "1" ? "1-default" : HttpUtility.HtmlEncode(o.L2DiscoveryVlanId);
            }
        }

        protected void gvIPList_PreRender(object sender, EventArgs e)
        {
            // HeaderRow is null when the grid has not been bound, and is checked before use.
            if (this.gvIPList.HeaderRow != null)
            {
                // Renders the header row inside a thead element instead of the table body.
                this.gvIPList.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        protected void gvVlanList_PreRender(object sender, EventArgs e)
        {
            // Same header handling for the VLAN grid, also guarded against an unbound grid.
            if (this.gvVlanList.HeaderRow != null)
            {
                this.gvVlanList.HeaderRow.TableSection = TableRowSection.TableHeader;
            }
        }

        #endregion

    }
}
