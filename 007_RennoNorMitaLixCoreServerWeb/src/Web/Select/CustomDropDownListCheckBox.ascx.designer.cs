using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class CustomDropDownListCheckBox
    {
        protected HtmlGenericControl ddlControl;

        protected HtmlGenericControl ddlDiv;

        protected DropDownImg DropDownImg1;

        protected HtmlGenericControl listDiv;

        protected CheckBox all1;

        protected CheckBoxList CkBox;

        protected RadioButtonList rblChartType;
    }
}
