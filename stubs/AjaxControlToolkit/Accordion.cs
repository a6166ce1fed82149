// Stands in for AjaxControlToolkit.Accordion (the toolkit is not served). Its one caller,
// 011 CommonPager, sets DataSource and calls DataBind; a Repeater gives both with real data
// binding, rendering one item template per data item.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>
    /// A data-bound list of items under the name AjaxControlToolkit.Accordion.
    /// </summary>
    [ToolboxData("<{0}:Accordion runat=server></{0}:Accordion>")]
    public class Accordion : Repeater
    {
    }
}
