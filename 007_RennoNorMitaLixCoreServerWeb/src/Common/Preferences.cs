namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Web;
    using System.Web.UI;

    /// <summary>
    /// The user's language, kept in the culture cookie (Settings.CultureCookieName).
    /// </summary>
    public static class Preferences
    {
        /// <summary>
        /// Culture of a request without the cookie.
        /// </summary>
        public const string DefaultCulture = "en-us";

        /// <summary>
        /// The culture of the cookie, or the default culture.
        /// </summary>
        public static string LoadLanguageFromCookie()
        {
            HttpCookie cookie = HttpContext.Current == null ? null : HttpContext.Current.Request.Cookies[Settings.CultureCookieName];
            return cookie == null || string.IsNullOrEmpty(cookie.Value) ? DefaultCulture : cookie.Value;
        }

        /// <summary>
        /// Keeps the culture in the cookie for a year.
        /// </summary>
        public static void SavePreferencesInCookie(string culture)
        {
            HttpCookie cookie = new HttpCookie(Settings.CultureCookieName, culture);
            cookie.Path = Settings.CookiePath;
            cookie.Expires = DateTime.Now.AddYears(1);
            HttpContext.Current.Response.Cookies.Set(cookie);
        }

        /// <summary>
        /// Tells the page script the user's culture (date pickers and texts of the scripts).
        /// </summary>
        public static void SetLanguageCultureJs(Page page)
        {
            ScriptManager.RegisterStartupScript(page, page.GetType(), "languageCulture",
                string.Format("var currentCulture='{0}';", HttpUtility.JavaScriptStringEncode(LoadLanguageFromCookie())), true);
        }
    }
}
