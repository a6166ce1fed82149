namespace RennoNor.MitaLix.CoreServerWeb.Web.Select {

    public partial class MultiSelectControl {

        protected global::RennoNor.MitaLix.CoreServerWeb.Web.Select.SearchControl SearchCtrlSingleDev;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl selectDevDataWrap;

        protected global::System.Web.UI.WebControls.DataList DListLabel;

        protected global::System.Web.UI.WebControls.HiddenField HFSelectedDevId;

        protected global::System.Web.UI.WebControls.LinkButton LbtnRadioEvt;
    }
}
