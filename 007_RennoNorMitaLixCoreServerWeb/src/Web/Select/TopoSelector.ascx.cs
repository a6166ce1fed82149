/*
 * Wraps a CommonSelector around this control's own grid and pager: Initialize stores the bind
 * mode, the auto-bind flag and the two retrieve delegates and hands them on, and the other public
 * methods forward straight to the selector.
 */
using CommonTools;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System;
using System.Web.UI.WebControls;
using System.Collections.Generic;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class TopoSelector : System.Web.UI.UserControl
    {
        private bool autoBind = true;
        private YYControls.SmartGridView gridview;
        private CommonPager commPager;
        private SelectMode bindMode;
        private CommonPager.RetrieveDelegate seletedRetrieve;
        private CommonPager.RetrieveDelegate allRetrieve;

        public void Initialize(bool _autoBind, SelectMode _bindMode, CommonPager.RetrieveDelegate _allRetrieve, CommonPager.RetrieveDelegate _seletedRetrieve)
        {
            this.gridview = this.SelectorGrid;
            this.commPager = this.CommonPager1;
            this.autoBind = _autoBind;
            this.bindMode = _bindMode;
            this.seletedRetrieve = _seletedRetrieve;
            this.allRetrieve = _allRetrieve;

            this.CommonSelector1.Initialize(this.gridview, this.commPager, this.autoBind, this.bindMode, this.allRetrieve, this.seletedRetrieve, true, true, false, false);
        }

        public void SetSelectedIds(List<string> ids)
        {
            this.CommonSelector1.SetSelectedIds(ids);
        }

        public void BindData()
        {
            this.CommonSelector1.BindData();
        }

        public List<string> GetSelectedIDs()
        {
            return this.CommonSelector1.GetSelectedIDs();
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Repeats the Initialize call with the stored fields on every load; these fields are
            // not kept across requests, so the host must call Initialize earlier in each request,
            // or a null grid and pager and default settings are passed.
            this.CommonSelector1.Initialize(this.gridview, this.commPager, this.autoBind, this.bindMode, this.allRetrieve, this.seletedRetrieve, true, true, false, false);
        }
    }
}
