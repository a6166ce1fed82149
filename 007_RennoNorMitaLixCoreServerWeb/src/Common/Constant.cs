/*
 * Holds the fixed strings and numbers the web pages share: page and folder names, request, session
 * and filter keys, reply texts, date formats, device class names, CSS classes, colours and image
 * paths. Every member is const, so each use takes the value at build time, and a changed value
 * reaches a user only when that code is rebuilt. Nothing here checks that a named page, CSS class
 * or image exists, so a typo shows only when a page uses the value.
 */
namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    /// <summary>
    /// Names the pages, folders, keys, CSS classes and images the site uses. Pages live under
    /// ~/Web/{area}/ (see CommonMethods.GetNavigateUrl); login, error and e-mail pages at the root.
    /// </summary>
    public static class Constant
    {
        #region Folders and pages

        public const string UserLogin = "UserLogin.aspx";
        public const string ProcessPage = "Portal.aspx";
        public const string Monitor = "Monitor";
        public const string Systems = "Systems";
        public const string Maintenance = "Maintenance";
        public const string Dashboard = "Dashboard";
        public const string Report = "Report";
        public const string Inventory = "Inventory";
        public const string Monitor_DevView = "DevView.aspx";
        public const string Monitor_DeviceDetail = "DeviceDetail.aspx";
        public const string Monitor_EventView = "EventView.aspx";
        /// <summary>
        /// Unlike the other page names, this file name repeats its folder, so a URL built from
        /// Monitor and this value reads ~/Web/Monitor/Monitor_TopoView.aspx.
        /// </summary>
        public const string Monitor_TopoView = "Monitor_TopoView.aspx";
        public const string Monitor_PanelView = "PanelView.aspx";
        public const string Systems_ProbeSettings = "DiscoverAndProbeSetting.aspx";
        public const string Systems_UserProfile = "UserProfile.aspx";
        public const string Maintenance_TaskManagement = "TaskManagement.aspx";
        public const string Dashboard_General = "General.aspx";
        public const string Dashboard_Wireless = "Wireless.aspx";
        public const string Inventory_InventoryList = "InventoryList.aspx";

        #endregion

        #region Request, session and list keys

        /// <summary>
        /// These are the hidden form fields that ASP.NET Web Forms posts back through __doPostBack.
        /// One holds the control that raised the postback and the other its argument, and reading
        /// Request.Form with these keys returns them.
        /// </summary>
        public const string __EVENTTARGET = "__EVENTTARGET";
        public const string __EVENTARGUMENT = "__EVENTARGUMENT";
        /// <summary>
        /// The stored key is SESSION_TASKID, not the member name, so session entries written with
        /// this constant are found under that text.
        /// </summary>
        public const string TASKID = "SESSION_TASKID";
        public const string All = "All";
        public const string Exact = "Exact";
        public const string NOExact = "NOExact";
        public const string Default = "Default";
        public const string Online = "Online";
        public const string Offline = "Offline";
        public const string Critical = "Critical";
        public const string Warning = "Warning";
        public const string Info = "Info";

        /// <summary>
        /// Separator of values packed into one string (the same mark as the CoreServer's).
        /// </summary>
        public const string SplitMark = "ω";

        public const string Profile_DataControl_Prefix = "_PageData";
        public const string Profile_XMLPath = "Device/Profile";

        #endregion

        #region Replies and texts

        public const string Success = "success";
        public const string Error = "error";
        /// <summary>
        /// Replies for no data. An empty object and an empty array still parse as JSON, so client
        /// script receives valid JSON rather than an empty body.
        /// </summary>
        public const string EmptyJsonObj = "{}";
        public const string EmptyJsonArr = "[]";
        public const string EmptyText = "-";
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public const string DateTimeFormat_NoSec = "yyyy-MM-dd HH:mm";

        /// <summary>
        /// Rows of the top-ten and standard lists (CommonMethods.GetDataSource pads to them).
        /// </summary>
        public const int Ten = 10;
        /// <summary>
        /// Row count of the standard lists, next to Ten for the top-ten lists.
        /// </summary>
        public const int Twenty = 20;

        #endregion

        #region Device classes (as the CoreServer names them)

        public const string DevL1Class_AP = "AP";
        public const string DevL1Class_UniSwt = "Unified Switch";
        public const string DevL1Class_WilCtl = "Wireless Controller";
        public const string DevL1Class_Switch = "Switch";

        #endregion

        #region CSS classes and colours

        public const string Hidden = "Hidden";
        public const string Show = "Show";
        /// <summary>
        /// Holds two CSS classes separated by a space. A selected tab keeps deviceTab and adds
        /// selectedTitle, so switching between SelectCss and UnselectCss changes only that one
        /// class.
        /// </summary>
        public const string SelectCss = "deviceTab selectedTitle";
        public const string UnselectCss = "deviceTab";
        public const string ComSel = "comSelSed";
        public const string ComUnsel = "comSelOrg";
        public const string ComSel1 = "comSelSed1";
        public const string ComUnsel1 = "comSelOrg1";
        /// <summary>
        /// Colour values as hex RGB strings. Three match the Critical, Warning and Info words
        /// above, and System_Color has no matching level word here.
        /// </summary>
        public const string Critical_Color = "#f12b2b";
        public const string Warning_Color = "#ffc000";
        public const string Info_Color = "#2786ef";
        public const string System_Color = "#709e2f";

        #endregion

        #region Images

        /// <summary>
        /// The leading ~ means the application root in ASP.NET. These paths must go through
        /// ResolveUrl or a control's ImageUrl before reaching the browser, which does not
        /// understand ~.
        /// </summary>
        public const string Table_Img = "~/Images/table.png";
        public const string Pie_Img = "~/Images/pie.png";
        public const string PieG_Img = "~/Images/pieG.png";
        public const string Bar_Img = "~/Images/bar.png";
        public const string Line_Img = "~/Images/line.png";
        public const string AreaLine_Img = "~/Images/areaLine.png";
        public const string Up_Img = "~/Images/up.png";
        public const string Down_Img = "~/Images/down.png";
        public const string Unknown_Img = "~/Images/unknown.png";
        public const string Unmanaged_Img = "~/Images/unmanaged.png";
        public const string User_On_Img = "~/Images/userOn.png";
        public const string User_Off_Img = "~/Images/userOff.png";
        public const string User_Dis_Img = "~/Images/userDis.png";
        public const string User_Inactive_Img = "~/Images/userInactive.png";

        #endregion
    }
}
