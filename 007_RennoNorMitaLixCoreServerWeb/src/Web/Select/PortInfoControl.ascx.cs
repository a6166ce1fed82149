namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Web.UI;

    /// <summary>
    /// Pop-up with the data of one port; the device panels fill and show it by its client ID
    /// when the mouse is over a port.
    /// </summary>
    public partial class PortInfoControl : UserControl
    {
        /// <summary>
        /// Client ID of the pop-up.
        /// </summary>
        public string PortInfoControlId
        {
            get { return divPortInfo.ClientID; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LabRXTitle.Text = Resources.Messages.PortInfoControl_TrafficRX;
            LabTXTitle.Text = Resources.Messages.PortInfoControl_TrafficTX;
        }
    }
}
