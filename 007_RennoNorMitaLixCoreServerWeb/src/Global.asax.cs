/*
 * Catches unhandled application errors, turns the whole exception chain into an HTML fragment,
 * stores it in application state and redirects to the error page. The other lifecycle handlers are
 * empty. Application_Error reads the last server error and has ErrorHandler build the text. It
 * then clears the error, saves the result under "error" and redirects.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.SessionState;
using System.Text;

namespace RennoNor.MitaLix.CoreServerWeb
{ 
    public class Global : System.Web.HttpApplication
    {

        private void Application_Start(object sender, EventArgs e)
        {
           

        }

        private void Application_End(object sender, EventArgs e)
        {
          
        }

        private void Application_Error(Object sender, EventArgs e)
        {
            Exception ex = Server.GetLastError();
            StringBuilder soureBuilder = new StringBuilder();
            ErrorHandler(ex, soureBuilder);
            // Clearing the error before redirecting stops ASP.NET from going on with its own error
            // handling for this request.
            Server.ClearError();
            // Application state is one slot shared by all sessions, so each new error overwrites
            // the text left by the one before.
            Application["error"] = soureBuilder.ToString();
            Response.Redirect("~/Error.aspx");
        }




        private void Session_Start(object sender, EventArgs e)
        {
        }

        private void Session_End(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Appends the HTML-encoded source, message and stack trace, then recurses into
        /// InnerException, so outer exceptions come before inner ones; a null error appends
        /// nothing.
        /// </summary>
        private void ErrorHandler(Exception error, StringBuilder builder)
        {
            if (error != null)
            {
                builder.Append(string.Format("<span style='font-weight:bold;font-size:larger'>Source:</span></br>{0}</br>", HttpUtility.HtmlEncode(error.Source)));
                builder.Append(string.Format("<span style='font-weight:bold;font-size:larger'>Exception:</span></br><span style='color:red;font-weight:bold;'>{0}</span></br>", HttpUtility.HtmlEncode(error.Message)));
                builder.Append(string.Format("<span style='font-weight:bold;font-size:larger'>Exception:</span></br><span style='color:red;font-weight:bold;'>{0}</span></br>", HttpUtility.HtmlEncode(error.StackTrace)));
                if (error.InnerException != null)
                {
                    ErrorHandler(error.InnerException, builder);
                }
            }
        }


    }
}
