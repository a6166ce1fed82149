/*
 * Connects this control's markup elements to the base handler's properties on every load. The
 * reload button rebuilds the module view from the OIDs the browser posted in the hidden field.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Web.Script.Serialization;
using RennoNor.MitaLix.Common.Tools;
using ServerControlLib;
using System.ServiceModel;

namespace RennoNor.MitaLix.CoreServerWeb.AbstractDevices.Template
{
    public partial class ModuleProfileTemplateControl : TemplateHandler
    {
        protected override void OnLoad(EventArgs e)
        {
            this.DivControl = this.divHtml;
            DivProfileControl = this.divProfile;
            this.LabelModuleName = this.lblModuleName;
            this.UpdatePanelControl = this.UpdatePanel1;
            this.ClearButton = this.btnClear;
            this.DeviceTypeCheckBox = this.cblDeviceType;
            this.DeviceTypeDiv = this.divDeviceType;

        }

        /// <summary>
        /// An empty hidden field becomes null, so InitView hides the label and clear button and
        /// returns early. Passing false skips rebinding the model checkboxes, which would otherwise
        /// overwrite DeviceObjectOID with the template's full model list.
        /// </summary>
        protected void btnReload_Click(object sender, EventArgs e)
        {

            DeviceObjectOID = string.IsNullOrEmpty(hfOids.Value) ? null : hfOids.Value;
            InitView(false, false);

        }
    }
}
