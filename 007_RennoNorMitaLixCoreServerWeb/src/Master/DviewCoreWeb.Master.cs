/*
 * Master page that fills the shared header on every request and handles logout and language
 * switching. Each load shows the current account and group, rebinds the menu and, on the first
 * request only, sets quick links by group and activation state, selects the saved language and
 * replaces the site-map breadcrumb for the inventory list and device detail pages. All server
 * lookups go through the one client field. Logout clears the user's login-status entries under the
 * listener's lock before logging out, deleting the session and signing out of forms
 * authentication. A language click saves the culture, reloads server resources and triggers client
 * script.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Threading;

namespace RennoNor.MitaLix.CoreServerWeb.Master
{
    public partial class DviewCoreWeb : System.Web.UI.MasterPage
    {
        /// <summary>
        /// Taken from DataPool.DevClient when the page instance is created; every account, group,
        /// device and configuration lookup in this class goes through it.
        /// </summary>
        private DeviceManagerClient client = DataPool.DevClient;
        /// <summary>
        /// 当前页面标题
        /// </summary>
        public String PageTitle { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The values are joined with Constant.SplitMark so client script can split them apart.
            // They are written only on the first request because the hidden field's posted value
            // carries them across postbacks.
            if (!IsPostBack)
            {
                //用于前台javascript使用
                HidSessionInfo.Value = string.Format("{0}{1}{2}{3}{4}", CommonMethods.UserID, Common.Constant.SplitMark, CommonMethods.UserName, Common.Constant.SplitMark, CommonMethods.UserGroupID);
            }



            #region  显示账户名、用户组按钮 [lbtnUser、LbtnGroup]
            //显示账户名
            UserAccount user = client.GetUserAccount(CommonMethods.UserID);
            // This lookup runs on postbacks too. With no account, neither the user button nor the
            // group label is touched.
            if (user != null)
            {
                // The click goes straight to the profile URL for this user id and returns false,
                // so no postback is raised.
                LbtnUser.OnClientClick = string.Format("location.href='{0}';return false;", CommonMethods.GetNavigateUrl(Constant.Systems, Constant.Systems_UserProfile, "aid", CommonMethods.UserID, false));
                LbtnUser.Text = user.AccountName;

                //显示账户组
                UserGroupView userGroup = client.GetUserGroup(CommonMethods.UserGroupID);
                if (userGroup != null)
                {
                    // The label goes through ShowNullText, while the tooltip always holds the raw
                    // group name.
                    LabGroupName.Text = CommonMethods.ShowNullText(userGroup.Name, true);
                    LabGroupName.ToolTip = userGroup.Name;
                }
            }

            #endregion

            #region 加载菜单
            // The menu is rebound on every load, postbacks included.
            DataList1.DataSource = CommonMethods.GetMenuData();
            DataList1.DataBind();
            #endregion

            //  当页面加载的时候
            if (!Page.IsPostBack)
            {

                #region 右侧快捷链接设置

                // If this group lookup returns null, the quick links, the language list and the
                // breadcrumb are all left as the markup sets them.
                var usergroupinfo = client.GetUserGroup(CommonMethods.UserGroupID);
                if (usergroupinfo != null)
                {
                    // Case-sensitive exact match, so only a group named exactly "admin" keeps
                    // these links. Any other name hides all three.
                    if (!usergroupinfo.Name.Equals("admin"))//  非管理员登录
                    {
                        HLinkUnmgrDev.Visible = false;//  隐藏未管理设置
                        HlinkSetting.Visible = false;//- 隐藏探索设置
                        ImgBtnAtv.Visible = false;
                    }
                    else
                    {
                        // For admins, the activate button shows only while the system is inactive.
                        // A null result leaves both links at their markup defaults.
                        var coreSys = client.GetCoreSysInfo();
                        if (coreSys != null)
                        {
                            var active = coreSys.Active;
                            //  已激活时激活按钮不显示
                            this.ImgBtnAtv.Visible = !active;
                            // The settings link appears only when the system is inactive and no
                            // discover configuration exists for "local".
                            if (!active)//  未激活
                            {
                                //  admin 登录
                                var discoverlst = client.GetDiscoverConfigByPbsn("local");
                                //  默认配置不存在时显示，存在时隐藏
                                HlinkSetting.Visible = discoverlst == null || !discoverlst.Any();
                            }
                            else
                            {
                                HlinkSetting.Visible = false;
                            }
                        }
                    }
                    //  刷新语言设置
                    LoadLanguages();

                #endregion

                    #region 路径加载

                    // Url.Segments ends with the last path part, without the query string, and
                    // that part is compared case-sensitively with the page constants below.
                    var segs = HttpContext.Current.Request.Url.Segments;
                    if (segs != null)
                    {
                        //确定是从哪个页面跳转的过来的，当作资源图的动态ACTIVE样式
                        string previousView = segs[segs.Length - 1];

                        // The site-map breadcrumb is hidden and replaced by a plain label built
                        // from resource titles.
                        if (previousView.Equals(Constant.Inventory_InventoryList))
                        {
                            #region 设备清单
                            //  从设备Map跳转过来的Url格式.com/Views/Inventory/inventoryList.aspx
                            //  当Url最后一截为Inventory_InventoryList时
                            //  显示为   Home > Inventory
                            SiteMapPath1.Visible = false;
                            LabPath.Visible = true;
                            LabPath.Text = string.Format("{1} > {0}", Resources.Messages.Site_Inventory_title, Resources.Messages.Site_Home_title);
                            #endregion
                        }

                        if (previousView.Equals(Constant.Monitor_DeviceDetail))
                        {
                            #region 设备详细
                            //  从设备Map跳转过来的Url格式.com/Views/Monitor/DeviceDetail.aspx?did={0}
                            //  当Url最后一截为Monitor_DeviceDetail时
                            //  显示为   Home > Inventory > 设备IP
                            SiteMapPath1.Visible = false;
                            LabPath.Visible = true;
                            //  需要获取did
                            string did = Request["did"]; //  设备did标识
                            // The id comes from Request, which searches query string, form,
                            // cookies and server variables. If no device is found, the label stays
                            // visible with its existing text.
                            var device = client.GetDeviceById(did);
                            if (device != null)
                            {
                                string displayContent = "";
                                if (string.IsNullOrEmpty(device.DeviceName))
                                {
                                    displayContent = Resources.Messages.Global_NullText;
                                }
                                else
                                {
                                    // Names over 12 characters are cut. A 20-character name shows
                                    // its first 12 characters plus "...", 15 in all, and the full
                                    // name goes in the tooltip.
                                    if (device.DeviceName.Length > 12)
                                    {
                                        displayContent = device.DeviceName.Substring(0, 12) + "...";
                                    }
                                    else
                                    {
                                        displayContent = device.DeviceName;
                                    }
                                }

                                // The argument order is reversed in the format, so the label reads
                                // Home > Inventory > device.
                                LabPath.Text = string.Format("{2} > {1} > {0}", CommonMethods.GetFormatName(displayContent, device.IP), Resources.Messages.Site_Inventory_title, Resources.Messages.Site_Home_title);
                                LabPath.ToolTip = CommonMethods.GetFormatName(device.DeviceName, device.IP);
                            }
                            #endregion
                        }


                    }


                    #endregion
                }

            }

            //相关JAVASCRIPT文件注册
            var seg = HttpContext.Current.Request.Url.Segments;
            //  当Segments最后一个！=dashboard_general 且 !=dashboard_wireless
            //  需要添加此行JS，确保时间控件不会报错
            if (seg != null)
            {
                // This runs on postbacks too, and skips only the general and wireless dashboard
                // pages.
                string previousViewName = seg[seg.Length - 1];
                if (!previousViewName.Equals(Constant.Dashboard_General) && !previousViewName.Equals(Constant.Dashboard_Wireless))
                {
                    // Registered on the page that uses this master, under a key from
                    // GetUniqueScriptName, so registerValidate() runs in the browser after load.
                    ScriptManager.RegisterStartupScript(Parent.Page, Parent.Page.GetType(), CommonMethods.GetUniqueScriptName(), "registerValidate();", true);
                }
            }

        }

        /// <summary>
        /// 初使化当前界面下的几种不同语言
        /// </summary>
        private void LoadLanguages()
        {
            // The cookie's culture selects the matching LangList item. LbtnLang shows that item's
            // text, and HidCulture passes the value to client script.
            String culture = Preferences.LoadLanguageFromCookie();
            LangList.Items.FindByValue(culture).Selected = true;
            LbtnLang.Text = LangList.Items.FindByValue(culture).Text;
            HidCulture.Value = culture;
        }
        /// <summary>
        /// 缓存当前语言值
        /// </summary>
        /// <param name="culture"></param>
        private void SaveLangSettingToCookie(String culture)
        {
            // The culture is saved to the cookie first and then applied through SetCurrentCulture.
            Preferences.SavePreferencesInCookie(culture);
            CommonMethods.SetCurrentCulture(culture);
        }

        /// <summary>
        /// 1. 设置LINK Button的显示名称
        /// 2. 设置相应的ClientClickEvent
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void DlistUGroup_ItemDataBound(object sender, DataListItemEventArgs e)
        {
            DataListItem dli = e.Item;
            // Only data rows are handled. Header, footer and separator items have no data item to
            // read.
            if (dli.ItemType == ListItemType.AlternatingItem || dli.ItemType == ListItemType.Item)
            {
                // Name and _id are resolved at run time, so a data item lacking either one throws
                // a binder exception here.
                dynamic data = dli.DataItem;
                LinkButton lbtnGroup = dli.FindControl("LbtnGroup") as LinkButton;
                // The length test below uses the encoded text, so "&" counts as 5 characters. The
                // tooltip gets the unencoded name.
                lbtnGroup.Text = HttpUtility.HtmlEncode((string)data.Name);
                if (lbtnGroup.Text.Length > 17)
                {
                    lbtnGroup.ToolTip = data.Name;
                }

                //设置LBtnGroup的ClientScript事件
                lbtnGroup.OnClientClick = string.Format("switchGroup('{0}');return false;", data._id);

            }
        }


        /// <summary>
        /// Logout runs its steps in order: remove heartbeat records, log out, delete the session
        /// and sign out of forms authentication.
        /// </summary>
        protected void LbtnLogout_Click(object sender, EventArgs e)
        {
            //  1、检查是否已登录，移除心跳记录
            //  削除心跳监听（所谓的心跳监听：指Web界面的情况下，登录建立的心跳、节点建立的心跳）
            if (!string.IsNullOrEmpty(CommonMethods.UserID))
            {
                // Removal happens under the listener's BaseLock, so other users of the shared list
                // see a consistent state. It deletes every entry for this user id.
                lock (Common.UserLoginStatusLinsener.Singleton.BaseLock)
                {
                    Common.UserLoginStatusLinsener.Singleton.BaseUserLoginStatusList.RemoveAll(u => u.UserAccountId.Equals(CommonMethods.UserID));
                }

                //  2. 用户注销
                DataPool.BaseClient.Logout(CommonMethods.UserID);

                //  3. 删除用户session
                DataPool.BaseClient.DeleteUserSession(CommonMethods.UserID);

                //  4. 删除认证信息
                FormsAuthentication.SignOut();
            }

            // The redirect also runs when there is no user id, so a request that is not logged in
            // still lands on the login page.
            Response.Redirect(string.Format("~/{0}", Constant.UserLogin));
        }

        protected void LangList_Click(object sender, BulletedListEventArgs e)
        {
            // e.Index is the position of the clicked bullet, and it supplies both the culture
            // value and the display text.
            String lang = LangList.Items[e.Index].Value;
            LbtnLang.Text = LangList.Items[e.Index].Text;
            HidCulture.Value = lang;
            SaveLangSettingToCookie(lang);

            // The device manager service reloads its resources for the chosen language after the
            // local cookie and culture are set.
            client.ReloadResources(lang);

            // changeLangAction() runs in the browser once this response arrives, keyed to
            // LangList.
            ScriptManager.RegisterStartupScript(LangList, LangList.GetType(), CommonMethods.GetUniqueScriptName(), "changeLangAction();", true);
        }

    }
}
