/*
 * Supplies fixed and request-derived settings for the web application: the culture cookie name, a
 * default language, a cookie path taken from the current request, and the physical root folder of
 * the application domain. CookiePath reads HttpContext.Current, so it can only be used while a
 * request is being handled.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    using System;
    using System.Web;
    using RennoNor.MitaLix.CoreServerWeb.Common;

    /// <summary>
    /// Settings
    /// </summary>
    [System.Security.Permissions.FileIOPermission(
        System.Security.Permissions.SecurityAction.Assert, AllLocalFiles = System.Security.Permissions.FileIOPermissionAccess.PathDiscovery)]
    public static class Settings
    {
        public static string CultureCookieName
        {
            get
            {
                return "DView_CultureCookie";
            }
        }

        /// <summary>
        /// Falls back to def when value is null or empty and returns value otherwise, so
        /// GetString("", "x") gives "x".
        /// </summary>
        private static string GetString(string value, string def)
        {
            if (string.IsNullOrEmpty(value))
            {
                return def;
            }
            return value;
        }

        /// <summary>
        /// 缺省语言
        /// </summary>
        public static string DefaultLanguage
        {
            set
            {
                value = "DefaultLanguage";
            }
            get
            {
                
                // The getter ignores any stored value and always returns this fixed culture.
                return "en-US";

            }

        }
        /// <summary>
        /// CookiePath
        /// </summary>
        public static string CookiePath
        {
            get
            {
                string rawUrl = HttpContext.Current.Request.RawUrl;
                string appPath = HttpContext.Current.Request.ApplicationPath;

                //支持主机的虚拟目录
                if (rawUrl.ToLowerInvariant().Contains(appPath.ToLowerInvariant()))
                {
                    // The match is case-insensitive, but the slice is taken from rawUrl, so the
                    // client's casing is kept: rawUrl "/MyApp/Page.aspx" with appPath "/myapp"
                    // matches at index 0, and length 6 gives "/MyApp".
                    return rawUrl.Substring(rawUrl.ToLowerInvariant().IndexOf(appPath.ToLowerInvariant()), appPath.Length);
                }

                return appPath;
            }
        }

        /// <summary>
        /// RootDirectory
        /// </summary>
        public static string RootDirectory
        {
            get
            {
                // This is the physical folder of the application on disk, not a URL path.
                return HttpRuntime.AppDomainAppPath;
            }

        }
    }
}
