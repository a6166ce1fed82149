/*
 * Connects a selectable grid and its pager to two retrieve delegates, one for all rows and one for
 * the chosen rows, and two link buttons switch between them. Initialize stores the grid, pager,
 * delegates and script options and hooks row binding. OnLoad then restores the mode from the
 * HFMode hidden field, points the pager at the matching delegate and binds on the first request.
 * The selection is kept in HiddenField1 as comma-separated entries, where an id may carry a ';new'
 * mark and text after a '|'. Row binding reads those entries to tick checkboxes and attach client
 * click handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using YYControls;
using CommonTools;
using RennoNor.MitaLix.Common.Tools;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class CommonSelector : UserControl
    {
        private SmartGridView gridview = null;
        /// <summary>
        /// Set only by Initialize. Once both delegates exist, OnLoad uses it without a null check,
        /// so calling DynamicRetrieveSetting alone is not enough.
        /// </summary>
        private CommonPager commPager;
        /// <summary>
        /// OnLoad does nothing until this delegate and seletedRetrieve are both non-null.
        /// </summary>
        private CommonPager.RetrieveDelegate allRetrieve;
        private CommonPager.RetrieveDelegate seletedRetrieve;
        private bool autoBind = true;
        //是否绑定高亮方法
        private bool needHighLight = true;
        private bool needClickAction = false;
        private bool DefaultScript = false;
        private Common.SelectMode selectMode;
        private bool isAddNewLable = false;

        /// <summary>
        /// Raised by btnChange_Click before it rebinds, so a host page can clear its search input
        /// when the mode changes.
        /// </summary>
        public event Action SeachValueClear;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (seletedRetrieve != null && allRetrieve != null)
            {
                if (!string.IsNullOrEmpty(HFMode.Value))
                {
                    // If HFMode holds a name that does not parse, Enum.TryParse sets selectMode to
                    // the enum's default value instead of keeping the previous one.
                    Enum.TryParse(HFMode.Value, out selectMode);
                }
                bool isSelectedMode = selectMode == SelectMode.Selected || selectMode == SelectMode.DeviceSelect;
                commPager.Retrieve = isSelectedMode ? seletedRetrieve : allRetrieve;
                commPager.Target = gridview;
                SetStyle();
                if (!IsPostBack)
                {
                    HFMode.Value = selectMode.ToString();
                    if (autoBind)
                    {
                        BindData();
                    }
                }
                if (gridview != null)
                {
                    // Registered on every load, partial postbacks included. The second argument is
                    // 'true' or empty, and the third names the port column only when IsPortColShow
                    // is set.
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), CommonMethods.GetUniqueScriptName(),
                        string.Format("setNodataColspan('{0}');setAllCheckedStatus('{0}','{1}','{2}');",
                            gridview.ClientID,
                            needHighLight ? "true" : "",
                            IsPortColShow ? "stcMonitorPort" : ""), true);
                }
            }
        }

        protected void Grid_RowDataBound(object sender, GridViewRowEventArgs e)
        {

            if (e.Row.RowType == DataControlRowType.Header)
            {
                CheckBox cb = e.Row.FindControl("all") as CheckBox;
                // An onclick already set in markup is kept. With DefaultScript, dvc.allCheck gets
                // the grid and hidden-field client IDs, the highlight flag, either the
                // checkBoxClickAction function name or an empty string literal, and the add-new
                // flag.
                if (cb != null && string.IsNullOrEmpty(cb.Attributes["onclick"]))
                    cb.Attributes.Add("onclick", DefaultScript ?
                        string.Format("dvc.allCheck('{0}','{1}','{2}',{3},'','{4}');",
                            gridview.ClientID,
                            HiddenField1.ClientID,
                            needHighLight ? "true" : "",
                            needClickAction ? "checkBoxClickAction" : "''",
                            isAddNewLable ? "true" : "")
                        : string.Format("allCheck('{0}',{1});", gridview.ClientID, "true"));
            }
            else if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The first data key value is the row id. A row without one gets no checked state
                // and no click handler.
                string rowId = gridview.DataKeys[e.Row.RowIndex][0] as string;
                var cb = e.Row.FindControl("item") as CheckBox;
                //Track for AddLable new group.
                if (!string.IsNullOrEmpty(rowId))
                {
                    if (!string.IsNullOrEmpty(HiddenField1.Value))
                    {
                        if (isAddNewLable)
                        {
                            var imgNew = e.Row.FindControl("imgNew") as Image;
                            if (imgNew != null)
                            {
                                // The new-item image is hidden in All mode, and in other modes it
                                // is shown only when 'id;new' is selected.
                                if (HFMode.Value == SelectMode.All.ToString()) imgNew.Visible = false;
                                else imgNew.Visible = IsIdInSelection(rowId + ";new");
                            }
                        }
                        // Example: with HiddenField1 'a1|x,b2;new|y', rows a1 and b2 are both
                        // ticked, b2 through its ';new' entry.
                        cb.Checked = IsIdInSelection(rowId) || IsIdInSelection(rowId + ";new");
                        // When the entry has the ';new' mark and the value uses '|', the mark is
                        // added to rowId so the client script gets the marked id back.
                        if (cb.Checked && HiddenField1.Value.Contains("|")
                            && IsIdInSelection(rowId + ";new"))
                        {
                            rowId += ";new";
                        }
                    }
                    // Without DefaultScript the row id is written into the itemCheck call instead
                    // of the input's value attribute.
                    if (DefaultScript)
                    {
                        cb.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);dvc.itemCheck(this,'{0}','{1}','{2}',{3},'','{4}');",
                            HiddenField1.ClientID, gridview.ClientID,
                            needHighLight ? "true" : "",
                            needClickAction ? "checkBoxClickAction" : "''",
                            isAddNewLable ? "true" : ""));
                        // dvc.itemCheck is not passed the id, so the id travels in the checkbox
                        // input's value attribute.
                        cb.InputAttributes.Add("value", rowId);
                    }
                    else
                        cb.Attributes.Add("onclick", string.Format("stopPP(arguments[0]);itemCheck(this,'{0}','{1}',{2},'{3}');",
                        rowId, HiddenField1.ClientID, "true", isAddNewLable ? "true" : ""));
                }
            }

        }

        protected void btnChange_Click(object sender, EventArgs e)
        {
            var lbtn = sender as LinkButton;
            Common.SelectMode mode = Common.SelectMode.All;
            // An unparsable CommandName makes TryParse overwrite the All preset with the enum's
            // default value.
            Enum.TryParse(lbtn.CommandName, out mode);
            this.selectMode = mode;
            // Also stored in HFMode so the next postback's OnLoad keeps this mode.
            this.HFMode.Value = mode.ToString();
            if (SeachValueClear != null)
                SeachValueClear();
            BindData();
        }

        /// <summary>
        /// gridview key:1stColRowId value:HiddenFieldId
        /// like key="dsf123" value="dsf123" or blank
        /// </summary>
        /// <param name="_allRetrieve"></param>
        /// <param name="_seletedRetrieve"></param>
        public void DynamicRetrieveSetting(CommonPager.RetrieveDelegate _allRetrieve, CommonPager.RetrieveDelegate _seletedRetrieve)
        {
            // Only swaps the delegates. The pager picks them up at the next OnLoad or BindData.
            seletedRetrieve = _seletedRetrieve;
            allRetrieve = _allRetrieve;
        }

        private void SetStyle()
        {
            // DeviceSelect leaves both buttons unselected, because only All and Selected are
            // compared here.
            LbtnAll.CssClass = selectMode == SelectMode.All ? Constant.ComSel : Constant.ComUnsel;
            LbtnSelect.CssClass = selectMode == SelectMode.Selected ? Constant.ComSel : Constant.ComUnsel;
        }

        private bool IsIdInSelection(string id)
        {
            // Each entry is cut at its first '|' and compared whole, so 'b2' does not match the
            // entry 'b2;new|y'.
            return HiddenField1.Value.Split(',').Any(v => v.Split('|')[0] == id);
        }

        public void BindData()
        {
            BindData(false);
        }

        /// <summary>
        /// DeviceSelect binds like Selected; another mode keeps the pager's current Retrieve. bindFromFirstPage
        /// is passed on to the pager unchanged.
        /// </summary>
        public void BindData(bool bindFromFirstPage)
        {
            if (selectMode == SelectMode.Selected || selectMode == SelectMode.DeviceSelect)
            {
                commPager.Retrieve = seletedRetrieve;
            }
            else if (selectMode == SelectMode.All)
            {
                commPager.Retrieve = allRetrieve;
            }
            // Style and target are reapplied on every bind, so Initialize must already have
            // supplied the grid and pager.
            SetStyle();
            commPager.Target = gridview;
            commPager.DataBind(bindFromFirstPage);

        }

        public void SetSelectedIds(string str)
        {
            HiddenField1.Value = str;
            // hfSelectedIds gets a copy of the value at this moment. Later changes made through
            // HiddenValue do not reach it.
            this.hfSelectedIds.Value = HiddenField1.Value;
        }

        public void SetSelectedIds(List<string> ids)
        {
            if (ids != null && ids.Any())
            {
                HiddenField1.Value = CommonUtils.ArrayToString(ids, ",");
            }
            else HiddenField1.Value = string.Empty;
            this.hfSelectedIds.Value = HiddenField1.Value;
        }

        /// <summary>
        /// Initialize the common selector widget
        /// </summary>
        /// <param name="grid">The gridview link to this selector</param>
        /// <param name="pager">The commPager link to this selector</param>
        /// <param name="_autoBind">Is bind in the first time screen</param>
        /// <param name="_selectMode">Ditermine the selectors' show which screen default(allData or selectedData)</param>
        /// <param name="_allRetrieve">The data retrieve method to get all data</param>
        /// <param name="_seletedRetrieve">the data retrieve method to get the rows`data</param>
        public void Initialize(SmartGridView grid, CommonPager pager,
            bool _autoBind, Common.SelectMode _selectMode,
            CommonPager.RetrieveDelegate _allRetrieve,
            CommonPager.RetrieveDelegate _seletedRetrieve,
            bool isDefaultScript = true, bool _needHighLight = true,
            bool _needClickAction = false, bool _isAddNewLable = false)
        {
            gridview = grid;
            commPager = pager;
            autoBind = _autoBind;
            selectMode = _selectMode;
            seletedRetrieve = _seletedRetrieve;
            allRetrieve = _allRetrieve;
            DefaultScript = isDefaultScript;
            needHighLight = _needHighLight;
            needClickAction = _needClickAction;
            isAddNewLable = _isAddNewLable;
            // The handler is added on each call, so a second Initialize in the same request would
            // run Grid_RowDataBound twice per row.
            gridview.RowDataBound += new GridViewRowEventHandler(Grid_RowDataBound);
        }



        public List<string> GetSelectedIDs()
        {
            if (!string.IsNullOrEmpty(HiddenField1.Value))
            {
                // Every ';new' mark is removed before splitting, so 'a1,b2;new' gives a1 and b2.
                // Any text after '|' stays in the entry. Returns null rather than an empty list
                // when nothing is selected.
                return HiddenField1.Value.Replace(";new", "").Split(',').ToList();
            }

            return null;
        }

        public string GetGroupString(List<string> list)
        {
            return CommonUtils.ArrayToString(list, ",");
        }
        #region Value Of WebApplication

        public String HiddenValue
        {
            get
            {
                return HiddenField1.Value;
            }
            set
            {
                HiddenField1.Value = value;
            }
        }
        public bool IsPortColShow
        {
            get
            {
                // Stored in ViewState so it lasts across postbacks, and it is false until set.
                return this.ViewState["IsShowPortCol"] != null && Convert.ToBoolean(this.ViewState["IsShowPortCol"]);
            }
            set
            {
                this.ViewState["IsShowPortCol"] = value;
            }
        }

        public SelectMode SelectMode
        {
            get
            {
                return selectMode;
            }
            set
            {
                // Also writes HFMode so the mode survives a postback. It does not rebind or
                // restyle the buttons.
                this.HFMode.Value = value.ToString();
                selectMode = value;
            }
        }
        #endregion
    }
}
