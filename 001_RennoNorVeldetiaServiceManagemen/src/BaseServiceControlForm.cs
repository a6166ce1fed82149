/*
 * Starts or stops a set of Windows services one after another on a BackgroundWorker thread,
 * reporting progress as a running counter rather than a 0–100 value. ServiceControlProcess walks
 * the services in dictionary order. Before starting Core or LicenseAgent services it can gate on
 * the CheckDBConnection event. It then issues Start or Stop, polls the status once a second up to
 * a limit, and calls KillProcess on stop timeouts and on exceptions. SetControlText shows each
 * service's display name, marshalled to the UI thread. Callers pass the worker and its
 * DoWorkEventArgs so cancellation is honored, and can feed the returned counter into a later call
 * so progress keeps growing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using RennoNor.MitaLix.Common;
using Microsoft.Win32.TaskScheduler;
using Task = Microsoft.Win32.TaskScheduler.Task;
using RennoNor.Veldetia.ServiceManagementTool;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    [Obsolete]
    public class ScheduleTask
    {
        public ScheduleTask()
        {}
    }

    public class BaseServiceControlForm : BaseForm
    {
        private System.ComponentModel.IContainer components;

        public BaseServiceControlForm()
        {
        }

        /// <summary>
        /// When a handler is attached, starting a Core or LicenseAgent service first requires the
        /// handler to return true, invoked with that service's MonitorType and 3000, for up to
        /// three attempts.
        /// </summary>
        public event CheckDatabaseConnection CheckDBConnection;

        public bool NeedCheckDBConnection
        {
            get
            {
                // True exactly when at least one handler is subscribed to CheckDBConnection.
                return CheckDBConnection != null;
            }
            private set { this.NeedCheckDBConnection = value; }
        }

        /// <summary>
        /// 控制Service開啟流程.
        /// </summary>
        /// <param name="services"></param>
        /// <param name="isStart"></param>
        /// <param name="bgw"></param>
        /// <param name="e"></param>
        /// <param name="format">控制項文字格式</param>
        /// <param name="ctrls">控制項部件陣列</param>
        public int ServiceControlProcess(Dictionary<ServiceController, MonitorType> services, bool isStart, BackgroundWorker bgw, DoWorkEventArgs e
            , List<Control> ctrls, String format = "{0}", int percentage = 0)
        {
            // With a null or empty dictionary, only the finish banner is logged and percentage
            // comes back unchanged. Otherwise the worker must have WorkerReportsProgress enabled,
            // because BackgroundWorker.ReportProgress throws otherwise.
            if (services != null && services.Any())
            {
                Diagnose.Singleton.WriteMsg(string.Format("//////////////////[Ready {0}]//////////////////", isStart ? "Start services" : "Stop services"));

                #region Service控制流程
                string dn = string.Empty;//服務顯示名稱變數.
                int _waittime = 0;//等待時間變數.
                bool needStart = false;//是否重新啟動服務.
                bool checkdbok = false;//資料庫檢查.
                bool waitFotResult = false;//是否要等待服務執行完成.
                // These per-service flags are reset at the top of each iteration, but _waittime is
                // not, so it carries over from the last service that was waited on.
                foreach (ServiceController key in services.Keys)
                {
                    // Checked before each service; setting e.Cancel lets the RunWorkerCompleted
                    // handler see the run as cancelled.
                    if (bgw.CancellationPending)//中止作業.
                    {
                        e.Cancel = true;
                        break;
                    }
                    dn = key.DisplayName;
                    needStart = false;
                    checkdbok = false;
                    waitFotResult = false;
                    SetControlText(ctrls, format, dn);

                    Diagnose.Singleton.WriteMsg(string.Format("[{0}] {1}", dn, isStart ? "Start service" : "Stop service"));
                    // Fixed one-second pause before acting on each service, on top of any waiting
                    // below.
                    System.Threading.Thread.Sleep(1000);
                    try
                    {
                        if (isStart)
                        {
                            // Only Stopped or StopPending services are started; one already
                            // Running or StartPending is skipped, so needStart stays false and no
                            // waiting happens.
                            if (key.Status == ServiceControllerStatus.Stopped || key.Status == ServiceControllerStatus.StopPending)
                            {
                                if (services[key] == MonitorType.Core || services[key] == MonitorType.LicenseAgent)
                                {
                                    if (CheckDBConnection != null) 
                                    {
                                        checkdbok = true;
                                        //檢查DB連線狀態.
                                        Diagnose.Singleton.WriteMsg(string.Format("[{0}] Check Database connection", dn));

                                        // sw times the whole database check for the final log
                                        // line, and sw2 times each single attempt.
                                        Stopwatch sw = new Stopwatch();
                                        sw.Start();
                                        Stopwatch sw2 = new Stopwatch();
                                        for (int i = 1; i<=3; i++)
                                        {
                                            if (bgw.CancellationPending)
                                                break;
                                            sw2.Restart();
                                            if (CheckDBConnection.Invoke(services[key], 3000))
                                            {
                                                Diagnose.Singleton.WriteMsg(string.Format("[{0}] Successful database connection.", dn));
                                                sw.Stop();
                                                break;
                                            }
                                            sw2.Stop();
                                            Diagnose.Singleton.WriteMsg(string.Format("[{1}] Time:{0}", sw2.Elapsed, dn));
                                            // Pads each failed attempt to about 20 seconds. For
                                            // example, an attempt taking 3.4 s gives loopcount 17
                                            // and seventeen sleeps of 20000/17 = 1176 ms; an
                                            // attempt of 20 s or more gets no pause.
                                            int loopcount = 20 - (int)sw2.Elapsed.TotalSeconds;
                                            if (loopcount > 0)
                                            {
                                                for (int z = 1; z <= loopcount; z++)
                                                {
                                                    if (bgw.CancellationPending)
                                                        break;
                                                    // Progress within the check is (i-1)*20 +
                                                    // 20*z/loopcount with integer division, so attempt 2
                                                    // at z = 17 of 17 reports 40, and three attempts
                                                    // span 0–60 above percentage.
                                                    Diagnose.Singleton.WriteMsg(string.Format("[{0}] ReportProgress.seconds:{3},percentage:{1},Sleep:{2}", dn, ((i-1)*20) + 20 * z / loopcount, 20000 / loopcount, loopcount));
                                                    bgw.ReportProgress(percentage + (((i-1)*20) + 20 * z / loopcount));
                                                    System.Threading.Thread.Sleep(20000 / loopcount);//平均break 20秒.
                                                }
                                            }


                                            // After the third failure, the exception goes to the
                                            // catch below, which tries to kill the process and
                                            // rethrows because this is a start.
                                            if (i == 3)
                                            {
                                                Diagnose.Singleton.WriteMsg(string.Format("[{0}] {1}", dn, "Failed to connect database."));
                                                sw.Stop();
                                                Diagnose.Singleton.WriteMsg(string.Format("[{1}] TotalTime:{0}", sw.Elapsed, dn));
                                                throw new Exception(string.Format("Failed to connect database."));
                                            }
                                        }
                                    }
                                }
                                // A cancel during the database check skips Start, so this service
                                // gets no wait.
                                if (!bgw.CancellationPending)
                                {
                                    key.Start();
                                    needStart = true;
                                }
                            }
                        } else
                        {
                            //關閉service.
                            if (key.CanStop && key.Status != ServiceControllerStatus.Stopped && key.Status != ServiceControllerStatus.StopPending)
                            {
                                key.Stop();
                                needStart = true;
                            }
                        }

                        // needStart means a Start or Stop command was actually issued, in either
                        // direction.
                        if (needStart)//啟動service.
                        {
                            Diagnose.Singleton.WriteMsg(string.Format("[{0}] WaitForStatus", dn));

                            //等待service執行.
                            _waittime = isStart ? 180 : 120;//上下限時間.
                            for (int j = 1; j <= _waittime; j++)
                            {
                                // A cancel also counts as a result here, but the process monitor
                                // below is still skipped because it checks CancellationPending
                                // again.
                                if (bgw.CancellationPending || key.Status == (isStart ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped))
                                {
                                    Diagnose.Singleton.WriteMsg(string.Format("[{0}] {1}", dn, key.Status));
                                    waitFotResult = true;
                                    break;
                                }

                                // ServiceController caches Status, so without Refresh the loop
                                // would never see the service change state.
                                key.Refresh();
                                System.Threading.Thread.Sleep(1000);
                                bgw.ReportProgress(percentage + j);

                                // On a stop timeout, KillProcess runs and the loop exits with
                                // waitFotResult still false, so the process monitor is skipped.
                                if (j == _waittime)//等待超時.
                                {
                                    //timeout.
                                    if (!isStart)
                                    {
                                        //停止.
                                        Diagnose.Singleton.WriteMsg(string.Format("[{0}] KillProcess", dn));
                                        KillProcess(services[key]);
                                        break;
                                    } else
                                    {
                                        //啟動,這個地方還必須在檢查目前狀態是否正在等待慢慢啟動的情況.
                                        bool isrunning = false;

                                        Diagnose.Singleton.WriteMsg(string.Format("Start service and wait for seconds:{0},status:{1}", _waittime, key.Status.ToString()), DiagnoseGrade.Warning);
                                        // A service still StartPending gets up to about 600 more
                                        // one-second polls. Any other status, or no Running within
                                        // that time, throws.
                                        if (key.Status == ServiceControllerStatus.StartPending)
                                        {
                                            int z = 0;//等待週期.
                                            while (true)
                                            {
                                                key.Refresh();
                                                if (key.Status == ServiceControllerStatus.Running)
                                                {
                                                    isrunning = true;
                                                    break;
                                                } else if (z >= 600)
                                                {
                                                    break;//-->最大等待週期10分鐘
                                                }
                                                System.Threading.Thread.Sleep(1000);
                                                z++;
                                            }
                                        }
                                        if (isrunning)
                                            break;
                                        // Caught by the catch below and rethrown there as a plain
                                        // Exception that carries this message.
                                        throw new System.ServiceProcess.TimeoutException("The timeout has arrived and the operation has not yet been completed");
                                    }
                                }
                            }
                        }

                        // After a stop that reached Stopped, the service's process can outlive it.
                        // Its name is polled once a second, for up to _waittime (120) checks.
                        if (!isStart)
                        {
                            //確認service是否正常.
                            if (waitFotResult && _waittime > 0 && !bgw.CancellationPending)
                            {
                                Diagnose.Singleton.WriteMsg(string.Format("[{0}] Start Monitor Process {1}s", dn, _waittime));

                                string processname = GetProcessName(services[key]);
                                Diagnose.Singleton.WriteMsg(string.Format("Check {0} service {1} process running state" , dn, processname));
                                for (int i = 1; i <= _waittime; i++)//等待秒數.
                                {
                                    if (bgw.CancellationPending)
                                    {
                                        e.Cancel = true;
                                        break;
                                    }
                                    // GetProcessesByName returns an empty array when nothing
                                    // matches, so the Any() test is what detects the exit.
                                    Process[] pro = Process.GetProcessesByName(processname);
                                    if (pro == null || !pro.Any())
                                    {
                                        Diagnose.Singleton.WriteMsg(string.Format("{0} service {1} process has stoped", dn, processname));
                                        break;
                                    }
                                    // If the process is still present at the last check, it is
                                    // killed and monitoring ends.
                                    if (i == _waittime)
                                    {
                                        Diagnose.Singleton.WriteMsg(string.Format("Try to kill {0} service {1} process." ,dn, processname));
                                        KillProcess(services[key]);
                                        break;
                                    }

                                    bgw.ReportProgress(percentage + i);
                                    System.Threading.Thread.Sleep(1000);
                                }
                            }
                        }

                    } catch (Exception se)
                    {
                        // Any failure for this service first tries KillProcess. Start failures
                        // always rethrow, while stop failures rethrow only if the kill itself
                        // threw; otherwise the loop moves on to the next service.
                        bool needkllprocess = false;
                        #region KillProcess test

                        string processname = GetProcessName(services[key]);
                        Diagnose.Singleton.WriteMsg(string.Format("[{0}] Exception and kill {1} process.", dn, processname));

                        try
                        {
                            KillProcess(services[key]);
                        }
                        catch 
                        {
                            needkllprocess = true;
                        }
                        #endregion

                        // The rethrow leaves the foreach, so later services are not processed and
                        // the finish banner is not logged.
                        if (isStart || needkllprocess)
                            throw new Exception(string.Format("Failed to {0} {2} service.\nException: {1}", isStart ? "Start" : "Stop", se.Message, dn));
                    }

                    // Adds the wait limit, plus 60 when a database check ran. For example,
                    // starting two Core services with checks from 0 gives 240 and then 480.
                    percentage += _waittime + (isStart && checkdbok != false ? 60 : 0);//DB等待時間預設60秒.

                    bgw.ReportProgress(percentage);

                    // Short pause between services.
                    System.Threading.Thread.Sleep(500);
                }
            
            }

            Diagnose.Singleton.WriteMsg(string.Format("//////////////////[Finished {0}]//////////////////", isStart ? "Start services" : "Stop services"));

            #endregion
        
            // Returned so a following call, such as stop then start, can continue the same
            // progress count.
            return percentage;
        }

        /// <summary>
        /// 設定流控制項文字.
        /// </summary>
        /// <param name="ctrls"></param>
        /// <param name="format"></param>
        /// <param name="value"></param>
        private void SetControlText(List<Control> ctrls, string format, string value)
        {
            // Called from the worker thread. Invoke runs the same method synchronously on the UI
            // thread, and the worker blocks until the controls are updated.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => SetControlText(ctrls, format, value)));
                return;
            }
            if (ctrls != null && ctrls.Any())
            {
                foreach (Control ctrl in ctrls)
                {
                    // A RichTextBox receives a timestamped line appended as a log. Because format
                    // is concatenated into the pattern, it must keep a {0} placeholder for the
                    // display name.
                    if (ctrl is RichTextBox)
                    {
                        RichTextBox rtb = ctrl as RichTextBox;
                        rtb.AppendText(string.Format("[" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + "] " + format + "\n", value));
                        // Moving the caret to the end and scrolling keeps the newest line visible.
                        rtb.Focus();
                        rtb.Select(rtb.TextLength, 0);
                        rtb.ScrollToCaret();

                    } else
                    {

                        // Any other control has its text replaced, so it shows only the current
                        // service.
                        ctrl.Text = string.Format(format, value);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when it was created and disposal is explicit,
            // then lets the base form release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "BaseServiceControlForm";
        }
    }
}
