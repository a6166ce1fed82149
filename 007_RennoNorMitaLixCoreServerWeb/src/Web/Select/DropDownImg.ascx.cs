/*
 * A user control that wraps a link button and a group div; its properties only write to the
 * button. ClientScript appends "return false;" so the given script runs without a postback, for
 * example "show()" becomes "show();return false;".
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public partial class DropDownImg : System.Web.UI.UserControl
    {
        public string Text
        {
            set { LinkButton1.Text = value; }
        }

        public string ToolTip
        {
            set { LinkButton1.ToolTip = value; }
        }
        public string ClientScript
        {
            set { LinkButton1.OnClientClick = string.Format("{0};return false;", value); }
        }

        public HtmlGenericControl GroupButtonDiv
        {
            get
            {
                return divGroupButton;
            }
        }
    }
}
