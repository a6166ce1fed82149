/*
 * Renders a clickable img tag that loads from the relative URL img.jd and reloads with a random
 * query value on each click, and reads a value from session state.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ServerControlLib
{
    [ToolboxData("<{0}:AuthCode runat=server></{0}:AuthCode>")]
    public class AuthCode : WebControl
    {
        /// <summary>
        /// The field below is static, so its value is shared by every AuthCode instance in the
        /// application.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue("ss")]
        [Bindable(true)]
        [Localizable(true)]
        [Description("验证码字符长度")]
        public static int mySize;
        /// <summary>
        /// Reads the current request's session under the key value, so it needs an HTTP context
        /// with session state enabled.
        /// </summary>
        public string GetValue()
        {
            // Returns null when the session has no "value" entry.
            object value = System.Web.HttpContext.Current.Session["value"];
            return value == null ? null : value.ToString();
        }
        public int MySize { get { return mySize; } set { mySize = value; } }
        /// <summary>
        /// The base constructor makes the control's outer tag an img.
        /// </summary>
        public AuthCode():base(HtmlTextWriterTag.Img) { }
        protected override void AddAttributesToRender(System.Web.UI.HtmlTextWriter writer) {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute(HtmlTextWriterStyle.Cursor, "pointer");
            // Math.random adds a new query value on every click, so the browser requests a fresh
            // image instead of reusing its cached copy.
            writer.AddAttribute("onclick", "this.src='img.jd?id='+Math.random()");
            writer.AddAttribute(HtmlTextWriterAttribute.Src, "img.jd");
            writer.AddAttribute("alt","点击刷新");
        }
    }
}
