// Stands in for YYControls.SmartGridView, a third-party GridView subclass that is not served.
// Its callers (011 CommonTools, 007 CoreServerWeb) use only members that GridView itself has
// (Columns, DataSource, DataBind, HeaderRow, Rows, DataKeys, AllowSorting, Attributes, ...),
// so the stand-in is a plain GridView under the name the callers give.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace YYControls
{
    /// <summary>
    /// A GridView under the name YYControls.SmartGridView.
    /// </summary>
    [ToolboxData("<{0}:SmartGridView runat=server></{0}:SmartGridView>")]
    public class SmartGridView : GridView
    {
    }
}
