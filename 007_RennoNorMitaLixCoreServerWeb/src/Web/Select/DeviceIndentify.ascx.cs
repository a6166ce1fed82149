/*
 * Shows and edits a device's identity: a device-type drop-down filled from the device manager
 * client on the first load, and text boxes for the identifier, port settings, model, vendor and
 * hardware. The hosting page reads and writes these fields through properties. It also locks or
 * unlocks the type and port inputs with EnableAction, shows or hides the port panels with
 * ShowPort, and subscribes to SaveAction and ShowModelAction to handle the two link buttons.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Resources;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Resources = global::Resources.Messages;
    
    
    public partial class DeviceIndentify : System.Web.UI.UserControl
    {
        /// <summary>
        /// Shared device manager client, used here only to fetch the device-type list.
        /// </summary>
        DeviceManagerClient client = DataPool.DevClient;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Bind only on the first request, because rebinding on a postback would replace the
            // items and drop the user's selected type.
            if (!IsPostBack)
            {
                BindCustomDevType();
            }
        }

        private void BindCustomDevType()
        {
            // A null or empty result skips binding and leaves the drop-down holding whatever its
            // markup declares.
            List<string> lstCustomDevType = client.GetDevL2Class(true);
            if (lstCustomDevType !=null && lstCustomDevType.Any())
            {
                DDlistCustomDevType.DataSource = lstCustomDevType;
                DDlistCustomDevType.DataBind();
            }
        }

        public string CustomSOID
        {
            set { this.TxtSOID.Text = value; }
            get { return this.TxtSOID.Text; }
        }

        public int PortCount
        {
            set { this.TxtPortCount.Text = value.ToString(); }
            get
            {
                // Any text that int.TryParse accepts is returned as is, including negatives: "8"
                // gives 8 and "-3" gives -3.
                int number = 0;
                if (int.TryParse(this.TxtPortCount.Text, out number))
                {
                    return number;
                }
                // Blank or non-numeric text falls back to 64, so "abc" reads as 64.
                return 64;
            }
        }

        public int StartPortIndex
        {
            set { this.TxtPortIndex.Text = value.ToString(); }
            get
            {
                int number = 0;
                if (int.TryParse(this.TxtPortIndex.Text, out number))
                {
                    return number;
                }
                // Blank or non-numeric text falls back to a start index of 1.
                return 1;
            }
        }

        public string CustomDevType
        {
            set 
            {
                // Clears any earlier selection before choosing the item whose value matches.
                DDlistCustomDevType.ClearSelection();
                DDlistCustomDevType.SelectedValue = value;
            }
            get { return this.DDlistCustomDevType.SelectedValue; }
        }

        public string CustomModel
        {
            set { TxtModel.Text = value; }
            // Model, vendor and hardware getters trim while their setters do not, so setting " X "
            // reads back as "X"; CustomSOID is not trimmed either way.
            get { return TxtModel.Text.Trim(); }
        }

        public string CustomVendor
        {
            set { TxtVendor.Text = value; }
            get { return this.TxtVendor.Text.Trim(); }
        }

        public string CustomHW
        {
            set { this.TxtHW.Text = value; }
            get { return this.TxtHW.Text.Trim(); }
        }

        public bool EnableAction
        {
            set
            {
                this.TxtPortIndex.Enabled = value;
                this.TxtPortCount.Enabled = value;
                this.DDlistCustomDevType.Enabled = value;

                // Disabling also gives the three images the hidden CSS class, so they disappear
                // along with the locked inputs.
                string cssClass = value ? "show" : Constant.Hidden;
                this.Image1.CssClass = cssClass;
                this.Image2.CssClass = cssClass;
                this.Image3.CssClass = cssClass;
            }
        }

        public bool ShowPort
        {
            set {
                string cssClass = value ? Constant.Show : Constant.Hidden;
                this.divPortCount.CssClass = cssClass;
                this.divPortIndex.CssClass = cssClass; 
            }
        }

        /// <summary>
        /// Exposes the rendered client ID so page script can find the model-info link button.
        /// </summary>
        public string LbtnModelClientId
        {
            get { return LbtnShowModelInfo.ClientID; }
        }

        public bool HasPort
        {
            get
            {
                // The match is case-sensitive: "Wireless Controller" must match exactly, while any
                // type containing "Switch" counts, so "Core Switch" is true and "core switch" is
                // false.
                return DDlistCustomDevType.SelectedValue == "Wireless Controller" || DDlistCustomDevType.SelectedValue.IndexOf("Switch") >= 0;
            }
        }

        public event EventHandler SaveAction;
        public void LbtnSaveIdentify_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; otherwise the original sender and
            // arguments are passed through unchanged.
            if (SaveAction != null)
            {
                SaveAction(sender, e);
            }
        }

        public event EventHandler ShowModelAction;
        public void LbtnShowModelInfo_Click(object sender, EventArgs e)
        {
            if (ShowModelAction != null)
            {
                ShowModelAction(sender, e);
            }
        }
    }
}
