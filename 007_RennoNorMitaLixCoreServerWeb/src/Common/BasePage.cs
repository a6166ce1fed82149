using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb;
using RennoNor.MitaLix.CoreServerWeb.BaseService;
using System.Web.Security;

namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    public class BasePage : System.Web.UI.Page
    {
        public BasePage()
        {

        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Sets no-cache and no-store so browsers keep no copy of console pages.
            Response.Cache.SetCacheability(HttpCacheability.NoCache);
            Response.Cache.SetNoStore();
        }
        
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            
            // While the core server can reset or is resetting, every page signs the user out,
            // drops the session and sends them to the login page. Response.Redirect with one
            // argument also ends the response.
            if(((DataPool.BaseClient.GetCoreServerStatus() == CoreRunStatus.CanReset) || (DataPool.BaseClient.GetCoreServerStatus() == CoreRunStatus.Reseting)) )
            {
                FormsAuthentication.SignOut();
                Session.Clear();
                Session.Abandon();
                Response.Redirect("~/UserLogin.aspx");
            }
        }

        /// <summary>
        /// Pages are written without indentation: Mono's writer puts tabs before a multi-line box's text, which
        /// the browser keeps in the box, so each save would store them before (or instead of) what was typed.
        /// </summary>
        protected override HtmlTextWriter CreateHtmlTextWriter(System.IO.TextWriter tw)
        {
            return new HtmlTextWriter(tw, string.Empty);
        }

        protected override void InitializeCulture()
        {
            // Runs before controls are created. Without a language cookie the culture falls back
            // to en-us.
            string sessionLanguage = Preferences.LoadLanguageFromCookie();

            if (sessionLanguage != null)
            {
                CommonMethods.SetCurrentCulture(sessionLanguage);
            }
            else
            {
                CommonMethods.SetCurrentCulture("en-us");
            }
        }
    }
}
