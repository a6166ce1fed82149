/*
 * Renders MyValue HTML-encoded inside a span; Text and MyValue are both kept in view state and
 * read as the control ID in square brackets when unset.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ServerControlLib
{
    [ToolboxData("<{0}:ServerControl1 runat=server></{0}:ServerControl1>")]
    [DefaultProperty("Text")]
    public class ServerControl1 : WebControl
    {
        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]
        public string Text
        {
            get
            {
                String s = (String)ViewState["Text"];
                // For example, ID Box1 with no Text set reads as [Box1].
                return ((s == null) ? "[" + this.ID + "]" : s);
            }

            set
            {
                ViewState["Text"] = value;
            }
        }

        [Bindable(true)]
        [Category("Appearance")]
        [DefaultValue("")]
        [Localizable(true)]

        public string MyValue
        {
            get
            {
                // A missing view state value stays null through both encode and decode calls and
                // so falls back to the bracketed ID below.
                String str1 = HttpUtility.HtmlDecode(HttpUtility.HtmlEncode((String)ViewState["MyValue"]));
                return ((str1 == null) ? "[" + this.ID + "]" : str1);
            }
            set
            {
                ViewState["MyValue"] = value;
            }
        }
        protected override void RenderContents(HtmlTextWriter output)
        {
            // The value is encoded again when written; for example, a<b is written as a&lt;b.
            output.Write(string.Format("<span style='font-size:30'>{0}</span>", HttpUtility.HtmlEncode(MyValue)));
            
        }
    }
}
