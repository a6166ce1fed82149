/*
 * Shows a small dialog that starts or stops one or more Windows services on a BackgroundWorker and
 * closes itself when the work ends. The caller first sets the services and the direction through
 * AddService or SetServiceControl, then shows the form. Load sizes the progress bar and starts the
 * worker, which runs the inherited ServiceControlProcess. The completion handler then records the
 * outcome in ExMessage and DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public partial class ServiceForm : BaseServiceControlForm
    {
        private Dictionary<ServiceController, MonitorType> services;
        private bool isStart;
        public ServiceForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.D_View;
            StartPosition = FormStartPosition.CenterParent;
            services = new Dictionary<ServiceController, MonitorType>();
        }

        /// <summary>
        /// Sets the direction every time but replaces the service set only when sc is not null; a
        /// null keeps whatever set was there.
        /// </summary>
        public void AddService(ServiceController sc, MonitorType process, bool StartService = true)
        {
            this.isStart = StartService;
            if (sc != null)
            {
                this.services = new Dictionary<ServiceController, MonitorType>()
                {
                    { sc, process }
                };
            }
        }


        /// <summary>
        /// Stores the caller's dictionary itself, not a copy, so later changes to it reach this
        /// form; a null or empty one leaves the current set in place.
        /// </summary>
        public void AddService(Dictionary<ServiceController, MonitorType> scList, bool StartService = true)
        {
            this.isStart = StartService;
            if (scList != null && scList.Any())
            {
                this.services = scList;
            }
        }

        public void SetServiceControl(bool StartService = true)
        {
            this.isStart = StartService;
        }
   
        public string ExMessage { get; private set; }

        private void ControlService(bool isStart)
        {
            lblTitle.Text = string.Format(Constants.MSG_FORMAT_ControlServer, isStart ? "start" : "stop");
            if (this.services != null && this.services.Any())
            {
                if (this.services.Count == 1)
                {
                    lblServiceName.Text = this.services.Keys.First().DisplayName;
                }
                bool needCheckDb = this.NeedCheckDBConnection && (this.services.ContainsValue(MonitorType.Core) || this.services.ContainsValue(MonitorType.LicenseAgent));
                // Progress is counted in steps, not percent. The maximum is 120 per service when
                // stopping or when a database check applies, and 60 otherwise, so starting two
                // services without the check gives 120.
                this.progressBar1.Maximum = isStart ? needCheckDb ? (this.services.Count * 120) : (this.services.Count * 60) : (this.services.Count * 120);
                // A BackgroundWorker runs one job at a time, so a running job is asked to cancel
                // and given a second before the new run starts.
                if (bgwService.IsBusy)
                {
                    bgwService.CancelAsync();
                    Thread.Sleep(1000);
                }

                bgwService.RunWorkerAsync(isStart);
            }
        }
      
        private void ServiceForm_Load(object sender, EventArgs e)
        {
            this.progressBar1.Value = 0;
            btnClose.Enabled = true;
            ControlService(this.isStart);
        }

        private void ServiceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.btnClose.Enabled = false;
            if (bgwService.IsBusy)
            {
                bgwService.CancelAsync();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Only requests cancellation; the form closes from RunWorkerCompleted once the worker
            // stops.
            btnClose.Enabled = false; 
            this.bgwService.CancelAsync();
        }

        private void bgwService_DoWork(object sender, DoWorkEventArgs e)
        {
            bool start = (bool)e.Argument;
            ServiceControlProcess(this.services, start, bgwService, e, new List<Control>() { this.lblServiceName }, "{0}", 0);
        }

        private void bgwService_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            int num = e.ProgressPercentage;
            // Clamped because setting ProgressBar.Value above Maximum throws
            // ArgumentOutOfRangeException.
            if (num > this.progressBar1.Maximum)
            {
                num = this.progressBar1.Maximum;
            }
            progressBar1.Value = num;
        }

        private void bgwService_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {        
            // Cancellation is checked before Error; the caller reads ExMessage and DialogResult to
            // learn whether the run finished, was cancelled or failed.
            if (e.Cancelled)
            {
                ExMessage = Constants.MSG_Cancel_Task;
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Error != null)
            {
                ExMessage = e.Error.Message;
                DialogResult = DialogResult.Abort;
                MessageBox.Show(ExMessage, Constants.MSG_Service, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                ExMessage = Constants.MSG_Completed_Task;
                DialogResult = DialogResult.OK;
            }
            if (!this.Disposing)
            {  
                Close();
            }
        }
    }
}
