namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DviewCheckBoxList
    {
        protected global::System.Web.UI.WebControls.CheckBoxList CheckBoxList1;
    }
}
