namespace RennoNor.MitaLix.CoreServerWeb.Web.Select
{
    using System;
    using System.Web.UI;
    using RennoNor.MitaLix.CoreServerWeb.Common;
    using RennoNor.MitaLix.CoreServerWeb.DeviceManager;

    /// <summary>
    /// Form of a quick property task (reboot, LLDP, syslog, trap, DHCP, web/telnet/SSH access,
    /// safeguard, spanning tree, RMON, HTTPS): the on/off status and, where the task has one,
    /// the server or the port.
    /// </summary>
    public partial class QuickTaskControl : UserControl
    {
        private const string On = "On";
        private const string Off = "Off";

        public AllTaskType QuickTaskType
        {
            get { return ViewState["QuickTaskType"] == null ? AllTaskType.None : (AllTaskType)ViewState["QuickTaskType"]; }
            set { ViewState["QuickTaskType"] = value; }
        }

        public string StatusTitle
        {
            get { return LabStatusTitle.Text; }
            set { LabStatusTitle.Text = value; }
        }

        /// <summary>
        /// Caption of the server box; the box shows only for a task with a server.
        /// </summary>
        public string ServerTitle
        {
            get { return LabServerTitle.Text; }
            set { LabServerTitle.Text = value; }
        }

        /// <summary>
        /// Caption of the port box; the box shows only for a task with a port.
        /// </summary>
        public string PortTitle
        {
            get { return LabPortTitle.Text; }
            set { LabPortTitle.Text = value; }
        }

        /// <summary>
        /// Resets the form for the current task type; a view shows it read-only.
        /// </summary>
        public void InitView(bool isView)
        {
            PServer.Visible = !string.IsNullOrEmpty(ServerTitle);
            PPort.Visible = !string.IsNullOrEmpty(PortTitle);
            RblStatus.Visible = QuickTaskType != AllTaskType.Reboot;
            RblStatus.SelectedValue = On;
            TxtServer.Text = string.Empty;
            TxtPort.Text = string.Empty;
            RblStatus.Enabled = TxtServer.Enabled = TxtPort.Enabled = !isView;
        }

        /// <summary>
        /// Shows a task: on or off from its kind, the server or port from its content.
        /// </summary>
        public void SetPageValue(TaskKind kind, string content)
        {
            RblStatus.SelectedValue = kind.ToString().EndsWith(Off, StringComparison.Ordinal) ? Off : On;
            if (PServer.Visible)
            {
                TxtServer.Text = content;
            }
            if (PPort.Visible)
            {
                TxtPort.Text = content;
            }
        }

        /// <summary>
        /// The task kind the form asks for (e.g. LLDP switched off gives LLDPOff).
        /// </summary>
        public TaskKind GetTaskKind()
        {
            string name;
            switch (QuickTaskType)
            {
                case AllTaskType.Reboot: return TaskKind.Reboot;
                case AllTaskType.Traplog: name = "Trap"; break;
                case AllTaskType.Safe: name = "Safeguard"; break;
                default: name = QuickTaskType.ToString(); break;
            }
            TaskKind kind;
            return Enum.TryParse(name + RblStatus.SelectedValue, out kind) ? kind : TaskKind.None;
        }

        /// <summary>
        /// The task's parameter: the server or the port typed, null when the task has neither.
        /// </summary>
        public string GetPara()
        {
            if (PServer.Visible)
            {
                return TxtServer.Text.Trim();
            }
            return PPort.Visible ? TxtPort.Text.Trim() : null;
        }
    }
}
