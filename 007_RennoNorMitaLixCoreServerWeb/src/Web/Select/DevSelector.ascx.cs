/*
 * Provides a device picker that wraps CommonSelector1. CommonSelector1 keeps the selection as a
 * comma-joined string in a hidden value, and this control forwards its mode, port-column flag and
 * bind calls to it. Each entry is a device id, which may carry a ";new" marker, optionally
 * followed by "|" and port indexes joined by "_". The sort, search and row handlers use gridview
 * and commPager, which only Initialize assigns. Row binding reads the hidden value to tick rows
 * and restore chosen ports, then fills each row's port dropdown from DataPool.DevClient.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.Common.Tools;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Text;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DevSelector : System.Web.UI.UserControl
    {

        /// <summary>
        /// Forwards to CommonSelector1. When true, grid cell 8 (the port dropdown) is shown and
        /// selected ids are read as "id|ports" pairs.
        /// </summary>
        public bool IsShowPortCol
        {
            get
            {
                return CommonSelector1.IsPortColShow;
            }
            set
            {
                CommonSelector1.IsPortColShow = value;
            }
        }

        public SelectMode SelectMode
        {
            get {
                return CommonSelector1.SelectMode;
            }
            set
            {
                CommonSelector1.SelectMode = value;
            }
        }
        public CommonSelector CommonSelector {
            get
            {
                return this.CommonSelector1;
            }
        }

        /// <summary>
        /// Passed by ref into CommonMethods for search and sort settings; ClearSearchValue sets it
        /// back to null.
        /// </summary>
        public DeviceManager.SearchHelper search;

        private CommonPager commPager;

        private CommonPager.RetrieveDelegate seletedRetrieve;
        private CommonPager.RetrieveDelegate allRetrieve;

        public YYControls.SmartGridView gridview { get; set; }

        /// <summary>
        /// Defaults to true until Initialize overwrites it.
        /// </summary>
        private bool autoBind = true;

        /// <summary>
        /// Must run before binding, because it wires the grid, pager and retrieve delegates into
        /// CommonSelector1. The port flag is passed to CommonSelector1 negated.
        /// </summary>
        public void Initialize(bool _autoBind,SelectMode _selectMode, CommonPager.RetrieveDelegate _allRetrieve, CommonPager.RetrieveDelegate _seletedRetrieve, bool _isShowPortCol, bool _isAddNewLable)
        {            
            gridview = SelectorGrid;
            commPager = CommonPager1;
            autoBind = _autoBind;
            // On postbacks the mode CommonSelector1 already holds is kept, so only the first
            // request applies _selectMode.
            if (!IsPostBack)
            {
                SelectMode = _selectMode;
            }
            seletedRetrieve = _seletedRetrieve;
            allRetrieve = _allRetrieve;
            IsShowPortCol = _isShowPortCol;
            

            CommonSelector1.Initialize(gridview, commPager, autoBind, SelectMode, allRetrieve, seletedRetrieve, !IsShowPortCol, true/*允许编辑*/,false, _isAddNewLable);
        }


        public void SetSelectedIds(List<string> ids)
        {
            CommonSelector1.SetSelectedIds(ids);

        }
        /// <summary>
        /// Serialises relations into the hidden-value format. For example, device A with ports
        /// [3,5] and device B with null or empty ports give "A|3_5,B".
        /// </summary>
        public void SetSelectedIds(List<DeviceManager.DevSensorProfileRelation> relationList)
        {
            StringBuilder sbIds = new StringBuilder();
            foreach (var relation in relationList)
            {
                sbIds.Append(relation.DeviceID);
                sbIds.Append("|");
                if (relation.PortIndex!=null)
                {
                    foreach (int index in relation.PortIndex)
                    {
                        // Each port index is cast to uint before it is appended, so a negative int
                        // wraps to a large value.
                        uint tmp = (uint)index;
                        sbIds.Append(tmp);
                        sbIds.Append("_");
                    }
                }
                if(relation.PortIndex!=null && relation.PortIndex.Count!= 0)
                {
                    // The last '_' in the builder is always the one just appended after the final
                    // port, so removing it leaves "A|3_5".
                    sbIds.Remove(sbIds.ToString().LastIndexOf('_'), 1);
                }
                else
                {
                    // With no ports, the "|" appended for this device is the last one in the
                    // builder, so the entry becomes just the id.
                    sbIds.Remove(sbIds.ToString().LastIndexOf('|'), 1);
                }
                
                sbIds.Append(",");
            }
            // An empty list has no trailing comma to trim, so an empty string is passed to the
            // selector.
            if (relationList.Count != 0)
            {
                sbIds.Remove(sbIds.ToString().LastIndexOf(','), 1);
            }

            CommonSelector1.SetSelectedIds(sbIds.ToString());
        }

        public string HiddenControlValue
        {
            get
            {
              return  CommonSelector1.HiddenValue;
            }
            set { CommonSelector1.HiddenValue = value; }
        }

        public void BindData()
        {
            CommonSelector1.BindData();
        }

        /// <summary>
        /// Without the port column, the selector's list is returned unchanged, and may be null.
        /// With it, a null list gives null. Otherwise only entries whose part after "|" is
        /// non-empty are kept, and each is reduced to its part before "|" as is. For example,
        /// "A|3_5" gives "A", while "B|" and "C" are dropped.
        /// </summary>
        public List<string> GetSelectedIDs() {
            List<string> returnList = new List<string>();
            List<string> selectedIDs = new List<string>();
            selectedIDs = CommonSelector1.GetSelectedIDs();
            if (IsShowPortCol)
            {
                if (selectedIDs != null)
                {
                    foreach (string deviceId in selectedIDs)
                    {
                        //判断下端口部分是否为空，为空的话则表示全端口的传感器。开始以为只能是全端口的设备，所以是以最后是否有|来判断的，现在去判断按长度来分割是否大于1这个
                        if (deviceId.Split('|').Length > 1)
                        {
                            if (!string.IsNullOrEmpty(deviceId.Split('|')[1]))
                            {
                                returnList.Add(deviceId.Split('|')[0]);
                            }
                        }                      
                    }
                    return returnList;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                 return selectedIDs;
            }
        }

        public string GetGroupString(List<string> list)
        {
            return CommonUtils.ArrayToString<string>(list, ",");
        }

        /// <summary>
        /// Runs on every load, so the clear handler is subscribed and the search fields are
        /// registered again each request.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CommonSelector1.SeachValueClear += ClearSearchValue;
            //搜索和高级搜索的响应
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, SearchControl1, gridview, new List<string> { "Name", "RunStatus", "ProductName", "IP", "MAC", "DeviceGroup", "Model" });
            //注册列表绑定无数据时的自适应宽度
            ScriptManager.RegisterStartupScript(this.UpdatePanel1, UpdatePanel1.GetType(), CommonMethods.GetUniqueScriptName(), string.Format("setNodataColspan('{0}',8);", gridview.ClientID), true);
        }

        /// <summary>
        /// 获取端口
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, List<uint>> GetSelectedDeviceIdAndPortIndex()
        {
            // Builds a device-id to port-list map, with ";new" removed from each key. For example,
            // "A;new|3_5" becomes A → [3,5]. Without the port column, every id maps to an empty
            // list. Dictionary.Add throws if two entries reduce to the same id, and uint.Parse
            // throws on any port text that is not numeric.
            Dictionary<string, List<uint>> retDictionary = new Dictionary<string, List<uint>>();
            List<string> selectedIDs = CommonSelector1.GetSelectedIDs();
            if (selectedIDs!=null)
            {
                foreach(string deviceId in CommonSelector1.GetSelectedIDs())
                {
                    if (IsShowPortCol)
                    {
                        if (deviceId.Split('|').Count()>1)
                        {
                            if (!string.IsNullOrEmpty(deviceId.Split('|')[1]))
                            {
                                // "on_" is stripped from the whole entry before the port part is
                                // split on "_".
                                retDictionary.Add(deviceId.Split('|')[0].Replace(";new", ""), deviceId.Replace("on_", "").Split('|')[1].Split('_').Select(n => uint.Parse(n)).ToList());
                            }
                        }
                    }
                    else {
                        retDictionary.Add(deviceId.Split('|')[0].Replace(";new",""), new List<uint>());
                    }
                   
                }
            }
            return retDictionary;
        }

        /// <summary>
        /// Header rows wire the "all" checkbox to a client-side allCheck call, but only when ports
        /// are shown. Data rows set the status image, the type text in cell 5, the group label and
        /// the links.
        /// </summary>
        protected void Grid_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            //添加全选按钮
            if (e.Row.RowType == DataControlRowType.Header && IsShowPortCol)//设备才显示所有的端口
            {
                CheckBox chkAll = e.Row.FindControl("all") as CheckBox;
                chkAll.Attributes.Add("onclick", string.Format("allCheck('{0}',true);", gridview .ClientID));
            }
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                Image imgRunStatus = e.Row.FindControl("imgRunStatus") as Image;
                Label LabGroups = e.Row.FindControl("LabGroups") as Label;
                DeviceManager.SelectedDevice selectDevice = e.Row.DataItem as DeviceManager.SelectedDevice;
                CommonMethods.SetDevRunImgStatus(imgRunStatus, selectDevice.RunStatus);
                e.Row.Cells[5].Text = CommonMethods.GetDevType(selectDevice.ProductName, selectDevice.IsCustom);
                LabGroups.Text = CommonMethods.GetFormatedGroupsContent(selectDevice.DeviceGroup,selectDevice._id);
                CustomDropDownListCheckBox ddlMonitorPort;
                // Cells 8 and 9 exist only when the grid has the port columns. Cell 9's text is
                // stored on the dropdown as its Tag.
                if (e.Row.Cells.Count>8)
                {
                    ddlMonitorPort = e.Row.Cells[8].FindControl("stcMonitorPort") as CustomDropDownListCheckBox; //得到裁剪的端口的这块
                    HtmlGenericControl divMonitorPort = e.Row.Cells[8].FindControl("divMonitorPort")as HtmlGenericControl; //当没有端口拿到的时候下拉列表显示
                    ddlMonitorPort.Tag = e.Row.Cells[9].Text;
                    CheckBox item = e.Row.FindControl("item") as CheckBox;
                    var hiddenValue = CommonSelector1.HiddenValue;
                    if (!string.IsNullOrEmpty(hiddenValue))
                    {
                        foreach (string selectValue in hiddenValue.Split(','))//得到的selectValue为devicelist那边传过来的value，这个name后面的为端口
                        {
                            // A row matches when its first data key equals the entry's id, taken
                            // before "|" and before any ";" marker.
                            if (SelectorGrid.DataKeys[e.Row.RowIndex][0].ToString().Equals(selectValue.Split('|')[0].Split(';')[0]))
                            {
                                Image imgNew = e.Row.FindControl("imgNew") as Image;
                                // The "new" image shows only for entries that carry the ";new"
                                // marker.
                                imgNew.Visible = selectValue.Split('|')[0].Contains(";new");
                                item.Checked = true;
                                if (IsShowPortCol)
                                {
                                    // Ports are restored only from entries with exactly one "|".
                                    // An empty port part, as in "A|", puts a red border on the
                                    // dropdown instead.
                                    if (selectValue.Split('|').Length == 2)
                                    {
                                        divMonitorPort.Style["display"] = "none";
                                        if (!string.IsNullOrEmpty(selectValue.Split('|')[1]))
                                        {
                                            ddlMonitorPort.SelectedItem = selectValue.Split('|')[1].Split('_').ToList(); //将value绑定到下拉列表选项的值上
                                        }
                                        else
                                        {
                                            ddlMonitorPort.SetRedBorder();
                                        }
                                    }                                    
                                } 
                                // Only the first matching entry is applied to a row.
                                break;
                            }
                           
                        }
                    }

                    if (IsShowPortCol)
                    {
                        // Loads the device's latest ports into the dropdown, after the selected
                        // items have been assigned above.
                        bool retShowPort = InitMonitorPortList(ddlMonitorPort, SelectorGrid.DataKeys[e.Row.RowIndex][0].ToString());  //生成端口
                    }
                    dynamic row = e.Row.DataItem;
                    CommonMethods.SetIPAndNameLinkStatus(e.Row.FindControl("LinkToDevWeb") as HyperLink, e.Row.FindControl("LinkToDevInfo") as HyperLink, row.Name, row.IP, row._id, row.Identify, row.Dependency, row.Managed);
                }
                
            }
            
        }

        /// <summary>
        /// Cell 8 follows the port flag, and cell 9 is always hidden from output. RowDataBound
        /// still reads cell 9's text.
        /// </summary>
        protected void Grid_RowCreated(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.Cells.Count > 8)
            {
                e.Row.Cells[8].Visible = IsShowPortCol;
                e.Row.Cells[9].Visible = false;
            }

        }

        /// <summary>
        /// Stores the new sort in search and the grid, then rebinds through the pager.
        /// </summary>
        protected void SelectorGrid_Sorting(object sender, GridViewSortEventArgs e)
        {
            CommonMethods.SetGridSortingValue(gridview, ref search, e);
            commPager.DataBind(true);
        }

        protected void SearchControl1_Search(object sender, EventArgs e)
        {
            commPager.DataBind(false);
        }

        /// <summary>
        /// 初始化端口下拉菜单
        /// </summary>
        /// <param name="ddlMonitorPort"></param>
        /// <param name="strDeviceId"></param>
        private bool InitMonitorPortList(CustomDropDownListCheckBox ddlMonitorPort, string strDeviceId)
        {
            // The port state is fetched even when the dropdown is null. The result reports whether
            // the device has any ports.
            List<DeviceManager.PortInfo> portList = DataPool.DevClient.GetDeviceLatestPortState(strDeviceId);
            if (ddlMonitorPort != null)
            {
                ddlMonitorPort.DataSource = portList;
                ddlMonitorPort.DataTextField = "ifName";
                ddlMonitorPort.DataValueField = "ifIndex";
                ddlMonitorPort.InitView();
            }
            return portList != null && portList.Any();
        }

        /// <summary>
        /// Resets the search to its initial state: empty text, null helper, search and close
        /// buttons hidden, and sort reset to Name. Search handling is then registered again with no
        /// search control and no field list.
        /// </summary>
        public void ClearSearchValue()
        {
            this.SearchControl1.SearchValue = string.Empty; 
            this.search = null;

            SearchControl1.SetSearchAndCloseVisibleStatus(false, false);
            CommonMethods.ClearGridSortValue(SelectorGrid);
            CommonMethods.SetGridSortDefaultValue(SelectorGrid, "Name", true);
            //搜索和高级搜索的响应
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, null, SelectorGrid, null);
        }
        /// <summary>
        /// Clears every selection held by CommonSelector1, including any port choices.
        /// </summary>
        public void ClearHiddenValue()
        {
            this.CommonSelector1.HiddenValue = null;
        }
    }

}
