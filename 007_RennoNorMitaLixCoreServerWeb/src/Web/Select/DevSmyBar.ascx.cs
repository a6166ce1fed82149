/*
 * Shows a one-line summary for a group of devices or users: an optional name, a total, and, when
 * NeedImgInfo is true, online, offline and other counts beside status icons. SetDevSmyBarInfo
 * fills the labels from a StatisticalInfo, and a null value hides the whole bar. OnLoad hides the
 * disabled icon and count on every request, and only SetDevSmyBarInfo with isUser true shows them
 * again, so that call must come after OnLoad.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using CommonTools;
using System.Web.UI.HtmlControls;
namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    /// <summary>
    /// 设备总数概要控件
    /// </summary>
    public partial class DevSmyBar : UserControl
    {

        DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Reset on each load; only the isUser branch of SetDevSmyBarInfo makes these visible
            // again.
            ImgDisable.Visible = false;
            LabDisable.Visible = false;
        }

        /// <summary>
        ///设置组件数据 
        /// </summary>
        /// <param name="name">组件名</param>
        /// <param name="sinfo">数据</param>
        /// <param name="speficTotalMsg">自定义前部文本</param>
        public void SetDevSmyBarInfo(string name, StatisticalInfo sinfo, string speficTotalMsg = "", bool isUser = false)
        {
            if (sinfo == null)
            {
                devSmyBar.Visible = false;
                return;
            }
            devSmyBar.Visible = true;
            if (string.IsNullOrEmpty(name))
            {
                LabName.Visible = false;
            }
            else
            {
                LabName.Text = string.Format("{0}  ", CommonMethods.ShowNullText(name));
            }
            // A custom prefix replaces the resource text; with no prefix and Total 12 the label
            // reads "<DevBarTotal text> 12".
            labTotal.Text = string.Format("{0} {1}", !string.IsNullOrEmpty(speficTotalMsg) ? speficTotalMsg : Resources.Messages.DevBarTotal, sinfo.Total);
            // The counts are written only while the icon row is shown; otherwise those labels keep
            // their earlier text.
            if (NeedImgInfo)
            {
                LabOn.Text = string.Format("{0}  ", sinfo.OnlineCount);
                LabOff.Text = string.Format("{0}  ", sinfo.OfflineCount);
                LabOther.Text = string.Format("{0}", sinfo.UnknownCount);
                // User mode swaps in user icons, marks the third status as inactive, and adds the
                // disabled count.
                if (isUser)
                {
                    ImgON.ImageUrl = Constant.User_On_Img;
                    ImgOff.ImageUrl = Constant.User_Off_Img;
                    ImgOther.ImageUrl = Constant.User_Inactive_Img;
                    ImgOther.ToolTip = Resources.Messages.Global_Status_Inactive;
                    ImgDisable.Visible = true;
                    ImgDisable.ImageUrl = Constant.User_Dis_Img;
                    LabDisable.Visible = true;
                    LabDisable.Text = string.Format("{0}", sinfo.DisableCount);
                    ImgDisable.ToolTip = "Disabled";
                }
            }
        }

        /// <summary>
        /// 是否需要图标提示
        /// </summary>
        public bool NeedImgInfo
        {
            // The setter also toggles the imgInfo container, so the flag and the row's visibility
            // stay in step; the field's default does not touch imgInfo until the setter runs.
            get
            {
                return needImgInfo;
            }
            set
            {
                needImgInfo = value;
                imgInfo.Visible = value;
            }
        }
        /// <summary>
        /// Defaults to true.
        /// </summary>
        private bool needImgInfo = true;
    }
}
