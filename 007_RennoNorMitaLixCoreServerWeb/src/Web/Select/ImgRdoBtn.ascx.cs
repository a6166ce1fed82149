/*
 * Image-based on/off selector whose state is kept in a hidden field on the client. Reading Status
 * parses that field. Setting Status registers a startup script that clicks the on or off image, so
 * the new state only shows once the page's scripts run.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;

    using RennoNor.MitaLix.CoreServerWeb.Common;
   public partial  class ImgRdoBtn : System.Web.UI.UserControl
    {
       protected void Page_Load(object sender, EventArgs e)
       {

       }
        /// <summary>
        /// 获取或设定组件状态
        /// </summary>
       public bool Status
       {
           get
           {
               // An empty hidden field counts as on. Any other value must be "True" or "False" in
               // any casing, or bool.Parse throws.
               return string.IsNullOrEmpty(this.HiddenField1.Value) ||
                      bool.Parse(this.HiddenField1.Value);
           }
           set
           {
               System.Web.UI.ScriptManager.RegisterStartupScript(this, this.GetType(), CommonMethods.GetUniqueScriptName(),
                                                                 string.Format("$('#{0}').click();", (value ? this.ImgOn.ClientID : this.ImgOff.ClientID)),
                                                                 true);
           }
       }

    }
}
