/*
 * Pages a data source for a list control. A caller-supplied Retrieve delegate fetches one page of
 * data and reports the total page count, and the control binds that result to its Target.
 * CreateChildControls builds the first, previous, nine numbered, next and last link buttons with
 * fixed IDs. LoadData fetches and binds the data, then SetPageCtrlVisibleStatus numbers and
 * enables the buttons, and Render writes them only when more than one page exists. The current
 * page number lives between requests in the Text of the hidden CurrentPage label, not in the
 * pageIndex field. A click raises PageChange, picks the new page from the clicked button and
 * reloads with LoadData(false).
 */
using System;
using System.Web;
using System.Web.UI;
using System.ComponentModel;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using YYControls;

[assembly: TagPrefix("zalreren", "CommonTools")]
namespace CommonTools
{
    /// <summary>
    /// Implements INamingContainer so child IDs such as LBPage3 are scoped to each pager instance
    /// and this.FindControl can find them by those short IDs.
    /// </summary>
    public class CommonPager : WebControl, INamingContainer
    {
        #region 自定义一个委托 和一个事件。 

        /// <summary>
        /// 自定义一个委托类型。delegate [返回类型][委托类型名](参数);
        /// RetrieveDelegate表示按每页条数和页索引取数据、返回数据源并输出总页数的方法的类型
        /// </summary>
        public delegate object RetrieveDelegate(int pageSize, int pageIndex, out int pageCount);

        /// <summary>
        /// 自定义一个委托实例出来
        /// </summary>
        public RetrieveDelegate Retrieve { get; set; }

        /// <summary>
        /// 页码更改之前发生的事件
        /// </summary>
        public event Action PageChange;

        #endregion
        #region 自定义属性
        /// <summary>
        /// 自定义每页条数下拉控件属性
        /// </summary>
        [DefaultValue("")]
        [Category("绑定下拉控件")]
        [Description("自定义页面数据条数的下拉控件id")]
        public string CustomSizeId
        {
            get
            {
                // An unset value reads as an empty string, which makes LoadData skip the page-size
                // lookup entirely.
                if (this.ViewState["CustomSizeId"] != null)
                {
                    return this.ViewState["CustomSizeId"] as String;
                }
                return String.Empty;
            }
            set
            {
                this.ViewState["CustomSizeId"] = value;
            }

        }
        /// <summary>
        /// Target is a plain field, not view state, so it has to be assigned on every request
        /// before data is loaded; only GridView, DataList, RadioButtonList and Accordion targets
        /// get bound.
        /// </summary>
        public Object Target
        {
            get
            {
                return target;
            }
            set
            {
                target = value;
            }
        }
        /// <summary>
        /// Holds the last result of Retrieve; SetPageCtrlVisibleStatus leaves every button
        /// unchanged while it is null.
        /// </summary>
        private object targetDataSource;
        /// <summary>
        /// Filled only through Retrieve's out parameter inside LoadData and starts at 0, so Render
        /// writes nothing unless data was loaded during the current request.
        /// </summary>
        private int pageCount;
        private object target;
        /// <summary>
        /// One-based current page; it starts at 1 on every request and is carried across postbacks
        /// through lbCurrentPage.Text instead.
        /// </summary>
        private Int32 pageIndex = 1;

        /// <summary>
        /// 获取或设置每页容量
        /// </summary>
        [Localizable(true), Bindable(true)]
        [DefaultValue(25)]
        public int Page_Size
        {
            get
            {
                // Falls back to 25 when unset; LoadData may overwrite it from the drop-down named
                // by CustomSizeId.
                if (this.ViewState["Page_Size"] != null)
                {
                    return (Int32)this.ViewState["Page_Size"];
                }
                return 25;
            }
            set
            {
                this.ViewState["Page_Size"] = value;
            }
        }

        /// <summary>
        /// 获取或设置分页控件的两侧箭头和页数统计[以逗号分割]
        /// </summary>
        [Localizable(true), Bindable(true)]
        [DefaultValue("«,‹,›,»,Total")]
        public String Caption
        {
            get
            {
                // Entries are read by position: 0 first, 1 previous, 2 next, 3 last, 4 the total
                // label; a caption with fewer than five comma-separated entries makes
                // CreateChildControls or LoadData throw IndexOutOfRangeException.
                if (ViewState["Caption"] != null)
                {
                    return HttpUtility.HtmlDecode(HttpUtility.HtmlEncode((String)ViewState["Caption"]));
                }
                return "«,‹,›,»,Total";
            }
            set
            {
                ViewState["Caption"] = value;
            }
        }

        /// <summary>
        /// 获取或设置当前页面按钮的样式样式
        /// </summary>
        [Localizable(true), Bindable(true)]
        [DefaultValue("")]
        public string CurrentPageClass
        {
            get
            {
                // Stored under the view state key Current; when empty, the disabled current-page
                // button gets no class at all.
                if (ViewState["Current"] != null)
                {
                    return ((String)ViewState["Current"]);
                }
                return String.Empty;
            }
            set
            {
                ViewState["Current"] = value;
            }
        }

        /// <summary>
        /// 获取或设置是否显示分页控件
        /// </summary>
        public bool NeedShowPage
        {
            get
            {
                // Reads false when never set; LoadData writes it, but Render decides visibility
                // from Retrieve and pageCount, not from this flag.
                return (ViewState["NeedShowPage"] != null && (bool)ViewState["NeedShowPage"]);
            }
            set
            {
                ViewState["NeedShowPage"] = value;
            }
        }
        #endregion
        #region 自定义函数
        /// <summary>
        /// 一个递归查找空间
        /// </summary>
        /// <param name="Root"></param>
        /// <returns></returns>
        public Control FindControlRecursive(Control Root)
        {
            // Depth-first search that returns Root itself if it is a DropDownList, otherwise the
            // first DropDownList found among its descendants in child order, or null when none
            // exists.
            if (Root is DropDownList)
            {
                return Root;
            }
            foreach (Control ctl in Root.Controls)
            {
                Control FoundCtl = FindControlRecursive(ctl);
                if (FoundCtl != null)
                    return FoundCtl;
            }

            return null;
        }
        #endregion

        /// <summary>
        ///  //重写CreateChildControls方法 
        ///  用于组合子控件
        /// </summary>
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            // Only entries 0 to 3 are used here for the arrow texts; entry 4 is read later in
            // LoadData for the total label.
            string[] pstack = Caption.Split(',');
            lbHead = new Label();
            // The fixed IDs matter: LB_Click tells buttons apart by ID and
            // SetPageCtrlVisibleStatus looks up LBPage1 to LBPage9 by building those IDs, so
            // renaming any of them breaks paging.
            lbHead.ID = "PeadHead"; 
            Controls.Add(lbHead);


            lbFirstPage = new LinkButton();
            lbFirstPage.ID = "LBFirstPage";
            lbFirstPage.Text = HttpUtility.HtmlEncode(pstack[0]);
            lbFirstPage.Click += new EventHandler(LB_Click);
            Controls.Add(lbFirstPage);


            lbPrePage = new LinkButton();
            lbPrePage.ID = "LBPrePage";
            lbPrePage.Text = HttpUtility.HtmlEncode(pstack[1]);
            lbPrePage.Click += new EventHandler(LB_Click);
            Controls.Add(lbPrePage);



            // The nine numbered buttons get no text here; SetPageCtrlVisibleStatus fills in their
            // page numbers after each load.
            lbPage1 = new LinkButton();
            lbPage1.ID = "LBPage1";
            lbPage1.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage1);

            lbPage2 = new LinkButton();
            lbPage2.ID = "LBPage2";
            lbPage2.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage2);

            lbPage3 = new LinkButton();
            lbPage3.ID = "LBPage3";
            lbPage3.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage3);

            lbPage4 = new LinkButton();
            lbPage4.ID = "LBPage4";
            lbPage4.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage4);

            lbPage5 = new LinkButton();
            lbPage5.ID = "LBPage5";
            lbPage5.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage5);

            lbPage6 = new LinkButton();
            lbPage6.ID = "LBPage6";
            lbPage6.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage6);

            lbPage7 = new LinkButton();
            lbPage7.ID = "LBPage7";
            lbPage7.Visible = true;
            lbPage7.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage7);

            lbPage8 = new LinkButton();
            lbPage8.ID = "LBPage8";
            lbPage8.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage8);

            lbPage9 = new LinkButton();
            lbPage9.ID = "LBPage9";
            lbPage9.Click += new EventHandler(LB_Click);
            Controls.Add(lbPage9);



            lbNextPage = new LinkButton();
            lbNextPage.ID = "LBNextPage";
            lbNextPage.Text = HttpUtility.HtmlEncode(pstack[2]);
            lbNextPage.Click += new EventHandler(LB_Click);
            Controls.Add(lbNextPage);

            lbLastPage = new LinkButton();
            lbLastPage.ID = "LBLastPage";
            lbLastPage.Text = HttpUtility.HtmlEncode(pstack[3]);
            lbLastPage.Click += new EventHandler(LB_Click);
            Controls.Add(lbLastPage);


            // Both labels are hidden, so they render no markup, but their Text is kept in view
            // state and carries the total and current page into the next postback, where LB_Click
            // and LoadData parse it.
            lbPageCount = new Label();
            lbPageCount.ID = "PageTotal";
            lbPageCount.Visible = false;
            Controls.Add(lbPageCount);
            lbCurrentPage = new Label();
            lbCurrentPage.ID = "CurrentPage";
            lbCurrentPage.Visible = false;
            Controls.Add(lbCurrentPage);

          
        }

        /// <summary>
        /// 重写Render方法，绘制导航控件
        /// 如果页数大于1才开始绘制。
        /// </summary>
        protected override void Render(HtmlTextWriter output)
        {
            // Nothing is written when no Retrieve delegate is set or when Retrieve reported one
            // page or fewer in this request; for example, pageCount 1 gives empty output.
            if (Retrieve != null && pageCount > 1)
            {
                // The control's CssClass goes on the wrapping div; the children follow in a fixed
                // order: total label, first, previous, the nine numbers, next, last, then the two
                // hidden labels.
                output.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
                //<div class=..>
                output.RenderBeginTag(HtmlTextWriterTag.Div);

                //页数统计
                lbHead.RenderControl(output);
                //首页
                lbFirstPage.RenderControl(output);
                //前一页
                lbPrePage.RenderControl(output);


                lbPage1.RenderControl(output);
                lbPage2.RenderControl(output);
                lbPage3.RenderControl(output);
                lbPage4.RenderControl(output);
                lbPage5.RenderControl(output);
                lbPage6.RenderControl(output);
                lbPage7.RenderControl(output);
                lbPage8.RenderControl(output);
                lbPage9.RenderControl(output);


                //下一页
                lbNextPage.RenderControl(output);
                //尾页
                lbLastPage.RenderControl(output);

                lbPageCount.RenderControl(output);

                lbCurrentPage.RenderControl(output);

                //</div>
                output.RenderEndTag();
            }
        }

        #region 子控件

        //子控件，页数统计（标签）
        Label lbHead;
        //子控件，首页
        LinkButton lbFirstPage;
        //子控件，上一页
        LinkButton lbPrePage;
        //子控件，第一页
        LinkButton lbPage1;
        //子控件，第二页
        LinkButton lbPage2;
        //子控件，第三页
        LinkButton lbPage3;
        //子控件，第四页
        LinkButton lbPage4;
        //子控件，第五页
        LinkButton lbPage5;
        //子控件，第六页
        LinkButton lbPage6;
        //子控件，第七页
        LinkButton lbPage7;
        //子控件，第八页
        LinkButton lbPage8;
        //子控件，第九页
        LinkButton lbPage9;
        //子控件，下一页
        LinkButton lbNextPage;
        //子控件，末页
        LinkButton lbLastPage;

        //子控件，总页数（标签）
        Label lbPageCount;
        //子控件，当前页（标签）
        Label lbCurrentPage;
        #endregion

        /// <summary>
        /// Loads the page for pageIndex, binds it and updates every button; flag true is the
        /// DataBind path, while flag false is the click path, which keeps the pageIndex set by
        /// LB_Click. It does nothing when Retrieve is null.
        /// </summary>
        private void LoadData(bool flag)
        {
            try
            {
                if (Retrieve != null)
                {
                    // The child controls must exist before lbCurrentPage, lbHead and the buttons
                    // are read or written below, since DataBind can run before
                    // CreateChildControls.
                    this.EnsureChildControls();

                    //绑定数据
                    //委托指向一个取数据的方法（为了统一取数据的方式）
                    if (flag)
                    {
                        // With flag set and pageIndex still at its start value 1, the page saved
                        // in lbCurrentPage is restored; for example, text "4" gives page 4, and
                        // unparsable text leaves page 1. Any other pageIndex is reset to 1.
                        if (pageIndex == 1)
                        {
                            int current;
                            if (Int32.TryParse(lbCurrentPage.Text, out current))
                            {
                                pageIndex = current;
                            }
                        }
                        else
                        {
                            pageIndex = 1;
                        }
                    }
                    if (!String.IsNullOrEmpty(CustomSizeId))
                    {
                        // Resolved with Parent.FindControl, so the ID is looked up in the naming
                        // scope of the pager's parent; an unknown ID leaves Page_Size as it was.
                        Control cusCtl = this.Parent.FindControl(CustomSizeId);
                        if (cusCtl != null)
                        {
                            DropDownList ddList = null;
                            if (cusCtl is DropDownList)
                            {
                                ddList = cusCtl as DropDownList;
                            }
                            else
                            {
                                // When the named control is a container rather than a drop-down,
                                // the first DropDownList inside it is used.
                                ddList = this.FindControlRecursive(cusCtl) as DropDownList;
                            }
                            int size = 0;
                            // Page_Size changes only when the selected value parses as an integer;
                            // otherwise the previous size stays.
                            if (ddList != null && Int32.TryParse(ddList.SelectedValue, out size))
                            {
                                Page_Size = size;
                            }
                        }
                    }
                    // Retrieve returns the data for the requested page and sets pageCount through
                    // its out parameter.
                    targetDataSource = this.Retrieve(Page_Size, pageIndex, out pageCount);
                    // The result must expose a Count member at run time; because it is read
                    // through dynamic, a type without one fails here with a binder exception.
                    int count = ((dynamic)targetDataSource).Count;
                    string[] pstack = Caption.Split(',');
                    //如果当前页大于总页数。则页数为最大页数。并且重新加载数据
                    if (pageCount < pageIndex)
                    {
                        // For example, pageIndex 7 with pageCount 5 moves to page 5, and pageCount
                        // 0 still gives page 1. The data is fetched again only when the first call
                        // returned rows or when called through DataBind; otherwise the earlier
                        // result stays.
                        pageIndex = Math.Max(pageCount, 1);
                        if (count > 0)
                        {
                            //插入数据，但是总页数没有增加的情况
                            targetDataSource = this.Retrieve(Page_Size, pageIndex, out pageCount);
                        }
                        else if (flag)
                        {
                            //用户删除了所有该页的数据，加载最后一页
                            targetDataSource = this.Retrieve(Page_Size, pageIndex, out pageCount);
                        }
                    }

                    // True when there are several pages or when this page holds at least 10 items;
                    // for example, pageCount 1 with 12 items gives true, and pageCount 1 with 3
                    // items gives false.
                    NeedShowPage = pageCount > 1 || !(count < 10);
                    //页数统计
                    lbHead.Text = string.Format("{0}:{1}", HttpUtility.HtmlEncode(pstack[4]), pageCount);
                    //总页数
                    lbPageCount.Text = string.Format("{0}", pageCount);
                    //当前页
                    lbCurrentPage.Text = string.Format("{0}", pageIndex);


                    //绑定数据到目标控件
                    if (targetDataSource != null)
                    {
                        // Each supported type is tested on its own; a target of any other type, or
                        // null, is left unbound while the buttons are still updated.
                        if (target is GridView)
                        {
                            (target as GridView).DataSource = targetDataSource;
                            (target as GridView).DataBind();
                        }
                        if (target is DataList)
                        {
                            (target as DataList).DataSource = targetDataSource;
                            (target as DataList).DataBind();
                        }
                        if (target is RadioButtonList)
                        {
                            (target as RadioButtonList).DataSource = targetDataSource;
                            (target as RadioButtonList).DataBind();
                        }
                        if (target is Accordion)
                        {
                            (target as Accordion).DataSource = targetDataSource;
                            (target as Accordion).DataBind();
                        }
                    }
                    //设置按钮的显示状态(变灰)
                    SetPageCtrlVisibleStatus();
                }
            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// 为每一个按钮设置显示状态（只有当第一页完全没数据的时候显示空白）
        /// </summary>
        private void SetPageCtrlVisibleStatus()
        {
            // Returns without touching any button when Retrieve returned null.
            if (targetDataSource != null)
            {
                String ctrlName = "";
                // With up to nine pages, each button maps to its own number and the surplus ones
                // are hidden; for example, pageCount 4 shows LBPage1 to LBPage4. The current
                // page's button is disabled and given CurrentPageClass.
                if (pageCount <= 9)
                {
                    for (int i = 1; i <= 9; i++)
                    {
                        ctrlName = string.Format("LBPage{0}", i);
                        LinkButton lb = this.FindControl(ctrlName) as LinkButton;

                        if (i <= pageCount)
                        {
                            lb.Visible = true;
                            lb.Enabled = i != pageIndex;
                            lb.CssClass = lb.Enabled ? "" : CurrentPageClass;
                            lb.Text = string.Format("{0}", i);
                        }
                        else
                        {
                            lb.Visible = false;
                        }
                    }
                }
                else
                {
                    // Middle window: the current page sits in LBPage5 with four pages on either
                    // side; for example, pageIndex 10 with pageCount 20 shows 6 to 14.
                    if (pageIndex - 5 > 0 && pageIndex + 5 < pageCount)
                    {
                        for (int i = -4; i <= 4; i++)
                        {
                            ctrlName = string.Format("LBPage{0}", 5 + i);
                            LinkButton lb = this.FindControl(ctrlName) as LinkButton;
                            lb.Visible = true;
                            lb.Enabled = i != 0;
                            lb.Text = string.Format("{0}", pageIndex + i);
                            lb.CssClass = lb.Enabled ? "" : CurrentPageClass;
                        }
                    }
                    else if (pageIndex + 5 >= pageCount)
                    {
                        // Near the end the last nine pages are shown; for example, pageIndex 16
                        // with pageCount 20 shows 12 to 20, and LBPage5 (20 - 9 + 5 = 16) is the
                        // disabled current page.
                        for (int j = 1; j <= 9; j++)
                        {
                            ctrlName = string.Format("LBPage{0}", j);
                            LinkButton lb = this.FindControl(ctrlName) as LinkButton;

                            lb.Visible = true;
                            lb.Text = string.Format("{0}", pageCount - 9 + j);
                            lb.Enabled = pageCount - 9 + j != pageIndex;
                            lb.CssClass = lb.Enabled ? "" : CurrentPageClass;
                        }
                    }
                    else if (pageIndex - 5 <= 0)
                    {
                        // Near the start pages 1 to 9 are shown; for example, pageIndex 5 fails
                        // the middle test because 5 - 5 is not above 0. The three branches cover
                        // every pageIndex, since failing the middle test means one edge test
                        // holds.
                        for (int j = 1; j <= 9; j++)
                        {
                            ctrlName = string.Format("LBPage{0}", j);
                            LinkButton lb = this.FindControl(ctrlName) as LinkButton;

                            lb.Visible = true;
                            lb.Text = string.Format("{0}", j);
                            lb.Enabled = j != pageIndex;
                            lb.CssClass = lb.Enabled ? "" : CurrentPageClass;
                        }
                    }
                }
                //重新确定首页.尾页.上页.下页.的可用状态
                lbFirstPage.Enabled = pageIndex > 1;
                // First and previous are enabled only past page 1, next and last only before
                // pageCount; disabled ones get the class pageItemDisable, and enabled ones get an
                // empty class.
                lbPrePage.Enabled = pageIndex > 1;
                lbNextPage.Enabled = pageIndex < pageCount;
                lbLastPage.Enabled = pageIndex < pageCount;

                if (!lbFirstPage.Enabled)
                {
                    lbFirstPage.CssClass = "pageItemDisable";
                }
                else
                {
                    lbFirstPage.CssClass = "";
                }

                if (!lbPrePage.Enabled)
                {
                    lbPrePage.CssClass = "pageItemDisable";
                }
                else
                {
                    lbPrePage.CssClass = "";
                }

                if (!lbNextPage.Enabled)
                {
                    lbNextPage.CssClass = "pageItemDisable";
                }
                else
                {
                    lbNextPage.CssClass = "";
                }

                if (!lbLastPage.Enabled)
                {
                    lbLastPage.CssClass = "pageItemDisable";
                }
                else
                {
                    lbLastPage.CssClass = "";
                }
            }
        }

        /// <summary>
        /// 显示数据
        /// </summary>
        public void DataBind(bool flag)
        {
            // Lets a caller choose the path: false keeps the current pageIndex field, which is 1
            // on a fresh request, while true takes the reset-or-restore branch in LoadData.
            this.LoadData(flag);
        }

        /// <summary>
        /// 显示数据: the pages that call DataBind() without a flag load it as DataBind(true) does.
        /// </summary>
        public override void DataBind()
        {
            // base.DataBind is not called, so only the pager's own load runs.
            this.LoadData(true);
        }

        /// <summary>
        /// Shared handler for all thirteen buttons; PageChange is raised first, before the new page
        /// is chosen and loaded.
        /// </summary>
        protected void LB_Click(Object sender, EventArgs e)
        {
            if (null != PageChange)
                PageChange();
            LinkButton lb = (LinkButton)sender;
            if (lb.ID == "LBFirstPage")
            {
                this.pageIndex = 1;
            }
            else if (lb.ID == "LBPrePage")
            {
                // Previous and next work from the page saved in lbCurrentPage; for example, "4"
                // gives 3 or 5, and Int32.Parse throws if that text is empty or not a number.
                this.pageIndex = Int32.Parse(lbCurrentPage.Text) - 1;
            }
            else if (lb.ID == "LBNextPage")
            {
                this.pageIndex = Int32.Parse(lbCurrentPage.Text) + 1;
            }
            else if (lb.ID == "LBLastPage")
            {
                // Last takes the saved total page count from lbPageCount.
                this.pageIndex = Int32.Parse(lbPageCount.Text);
            }
            else
            {
                // A number button's own text is its page number as written by
                // SetPageCtrlVisibleStatus; LoadData(false) then keeps this index instead of
                // restoring or resetting it.
                this.pageIndex = Int32.Parse(lb.Text);
            }
            //重新绑定数据
            LoadData(false);

        }

    }
}
