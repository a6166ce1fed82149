/*
 * Renders a two-state on/off toggle made of two link buttons, each showing either a text label
 * (the selected side) or an image (the other side). Status is kept in view state, so it survives
 * postbacks. IsEnable and the client-click scripts are plain properties that must be set again on
 * each request before InitView runs. Server clicks on either button are forwarded to the ClickOn
 * or ClickOff events for the host page to handle.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using RennoNor.MitaLix.CoreServerWeb.BaseService;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using Resources;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    public class OnAndOffButtonControl : System.Web.UI.UserControl
    {
        protected LinkButton ImgOn;
        protected System.Web.UI.WebControls.Image imgOn1;
        protected Label lblOn1;
        protected LinkButton ImgOff;
        protected System.Web.UI.WebControls.Image imgOff1;
        protected Label lblOff1;

        public bool Status
        {
            get
            {
                // A missing view state entry reads as false, so a new control starts in the off
                // state until Status is set.
                return ViewState["OnAndOffButtonControl_Status"] == null ? false : Convert.ToBoolean(ViewState["OnAndOffButtonControl_Status"]);
            }

            set
            {
                ViewState["OnAndOffButtonControl_Status"] = value;
            }
        }

        public bool IsEnable { get; set; }

        public string OnButtonClientClick { get; set; }
        public string OffButtonClientClick { get; set; }

        public delegate void ClickOnHandler(object sender, EventArgs e);
        public event ClickOnHandler ClickOn;

        public delegate void ClickOffHandler(object sender, EventArgs e);
        public event ClickOffHandler ClickOff;

        public void InitView()
        {
            // The selected side shows its label on a colored background, or a disabled one when
            // IsEnable is false. The other side hides its label and shows an image, which is
            // greyed when disabled.
            if (Status)
            {
                lblOn1.Text = Messages.DevicePageSettingTab_ON;
                ImgOn.CssClass = IsEnable ? "bgBtnOn readonlyButton" : "bgBtnConDis readonlyButton";
                imgOn1.Visible = false;
                lblOn1.Visible = true;

                imgOff1.ImageUrl = IsEnable ? "~/Images/Unsel.png" : "~/Images/offUnsel_disable.png";
                ImgOff.CssClass ="readonlyButton processNow";
                imgOff1.Visible = true;
                lblOff1.Visible = false;
            }
            else
            {
                lblOff1.Text = Messages.DevicePageSettingTab_OFF;
                ImgOff.CssClass = IsEnable ? "bgBtnOff readonlyButton" : "bgBtnConDis readonlyButton";
                imgOff1.Visible = false;
                lblOff1.Visible = true;

                imgOn1.ImageUrl = IsEnable ? "~/Images/Unsel.png" : "~/Images/offUnsel_disable.png";
                ImgOn.CssClass = "readonlyButton processNow";
                imgOn1.Visible = true;
                lblOn1.Visible = false;
            }


            // Only the unselected side gets a live script. Clicking the side already selected, or
            // either side when disabled, runs return false in the browser and does not post back.
            // These assignments overwrite any OnButtonClientClick or OffButtonClientClick the host
            // set earlier.
            if (!this.IsEnable)
            {
                OnButtonClientClick = "return false;";
                OffButtonClientClick = "return false;";
            }
            else if (Status)
            {
                OnButtonClientClick = "return false;";
                OffButtonClientClick = "HideAllValidate();";
            }
            else
            {
                OnButtonClientClick = "HideAllValidate();";
                OffButtonClientClick = "return false;";
            }

            ImgOn.OnClientClick = OnButtonClientClick;
            ImgOff.OnClientClick = OffButtonClientClick;

            // The cursor follows the script chosen above: default for a cancelled button and
            // pointer for a clickable one.
            ImgOn.Style.Add("cursor",(OnButtonClientClick == "return false;")?"default":"pointer");
            ImgOff.Style.Add("cursor", (OffButtonClientClick == "return false;") ? "default" : "pointer");
        }


        protected void ImgOn_Click(object sender, EventArgs e)
        {
            OnClickOn(sender, e);
        }
        protected void ImgOff_Click(object sender, EventArgs e)
        {
            OnClickOff(sender, e);
        }


        /// <summary>
        /// Raises ClickOn only when a handler is attached. With none, the server click does
        /// nothing.
        /// </summary>
        private void OnClickOn(object sender, EventArgs e)
        {
            if (null != this.ClickOn)
            {
                this.ClickOn(sender, e);
            }
        }
        private void OnClickOff(object sender, EventArgs e)
        {
            if (null != this.ClickOff)
            {
                this.ClickOff(sender, e);
            }
        }


    }
}
