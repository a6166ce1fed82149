/*
 * Lists files in a paged, sortable, searchable grid for the current user group. The host supplies
 * page data through FileManagerRetrieve, which goes to CommonPager. Page_Load points the pager at
 * the grid, binds once on first load with CreateTime as the default sort, and rebuilds the search
 * state on each request over the FileName, MD5 and Note fields. Search, reload and sorting all
 * rebind through the pager, and each data row gets a size label and a client-side download link.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Resources;
using YYControls;
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class FileManager : UserControl
    {
        DeviceManagerClient client = DataPool.DevClient;
        protected UpdatePanel UpdatePanel1;
        protected SearchControl SearchCtrl;
        protected SmartGridView gvList;
        protected CommonPager CommonPager;
        protected LinkButton lbtnReloadList;
        protected HiddenField HidSelIDs;
        protected Image ImgLoading;
        protected GridViewSortExtender GridViewSortExtender1;
        private SearchHelper search;

        /// <summary>
        /// Write-only: the delegate is held only by CommonPager, which calls it whenever it binds.
        /// </summary>
        public CommonPager.RetrieveDelegate FileManagerRetrieve
        {
            set
            {
                CommonPager.Retrieve = value;
            }
        }

        public SearchHelper Search
        {
            get { return search; }
        }
        /// <summary>
        /// The flag goes unchanged to CommonPager.DataBind; sorting passes true and the other
        /// rebinds pass false.
        /// </summary>
        public void DataBind(bool flag = false)
        {
            CommonPager.DataBind(flag);
        }
        public void SetSearchConditions(List<SearchCondition> conditions)//设置查询条件
        {
            CommonMethods.SetExactSearchConditional(ref search, gvList, conditions);
        }
        protected void Page_Load(object sender, EventArgs e)
        {
          
                if (!IsPostBack)
                {
                    CommonMethods.SetGridSortDefaultValue(gvList, "CreateTime", false);//设置默认排序字段
                }
                // Set on every request, before any bind, because the pager needs its target grid
                // to bind into.
                CommonPager.Target = gvList;
                if (!IsPostBack) CommonPager.DataBind(false);
                // The keys of GetSearchFields (FileName, MD5, Note) are the fields a typed search
                // matches.
                CommonMethods.SetNoExactSearchAndClearConditional(ref search, SearchCtrl, gvList, GetSearchFields().Keys.ToList());
        }


        private object GetFileManageList(int pageSize, int pageIndex, out int pageCount)
        {
            var ret = client.GetFileView(out pageCount, pageIndex, pageSize, CommonMethods.UserGroupID, (search));
            // A null result becomes an empty list, so the grid binds zero rows instead of failing.
            return ret ?? new List<FileManageView>();
        }
        private Dictionary<string, string> GetSearchFields()
        {
            var _dicSearchFields = new Dictionary<string, string> 
            {
                { "FileName", Messages.UCConfigRestore_fileName},
                {"MD5",Messages.FileManagement_MD5},
                {"Note",Messages.FileManagement_Note}
                };
            return _dicSearchFields;
        }

        /// <summary>
        /// 清除搜索输入框的值并隐藏搜索值和关闭按钮
        /// </summary>
        public void ClearSearchValue()
        {
            SearchCtrl.SearchValue = string.Empty;
            SearchCtrl.SetSearchAndCloseVisibleStatus(false, false);
            search = null;
            // After clearing, the grid sort is reset to the same CreateTime default as on first
            // load, and the search state is rebuilt with no field list.
            this.ViewState["search"] = null;
            CommonMethods.ClearGridSortValue(gvList);
            CommonMethods.SetGridSortDefaultValue(gvList, "CreateTime", false);
            CommonMethods.SetNoExactSearchAndClearConditional(ref search, SearchCtrl, gvList, null);
        }
        public void Search_Click(object sender, EventArgs e)
        {
            CommonPager.DataBind(false);
        }
        protected void lbtnReloadList_Click(object sender, EventArgs e)
        {
            CommonPager.DataBind(false);
        }

        protected void gvList_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            var row = e.Row;
            if (row.RowType == (DataControlRowType.DataRow))
            {
                var serverFile = row.DataItem as FileManageView;
                e.Row.Attributes["onclick"] = "addHighLight(this)";
                e.Row.Attributes["onmouseout"]="outRow(this)";
                e.Row.Attributes["onmouseover"]="overRow(this)";
                var size= row.FindControl("lblSize") as Label;
                // Length is turned into readable text by HumanReadableFilesize before display.
                size.Text= CommonMethods.HumanReadableFilesize(serverFile.Length);   
                var lbtn_downloadFile = row.FindControl("lbtnDownload") as LinkButton;
                // The file name is JavaScript-string encoded, so quotes or backslashes in it
                // cannot end the quoted argument early. The closing return false stops the link's
                // postback and leaves the download to downloadFile.
                lbtn_downloadFile.OnClientClick = string.Format("stopPP(arguments[0]);downloadFile('{0}','{1}');return false;", serverFile.FileId, HttpUtility.JavaScriptStringEncode(serverFile.FileName));
            }
        }
        protected void gvList_Sorting(object sender, GridViewSortEventArgs e)
        {
            // Stores the chosen sort in the grid and the search state, then rebinds with true.
            CommonMethods.SetGridSortingValue(gvList, ref search, e);
            CommonPager.DataBind(true);
        }

        protected void gvList_RowCreated(object sender, GridViewRowEventArgs e)
        {
            var count = e.Row.Cells.Count;
        }

    }
}
