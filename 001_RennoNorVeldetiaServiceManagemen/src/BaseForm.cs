/*
 * Wraps Windows service and process control for the tool's forms: stopping and starting services
 * through a ServiceController, killing a service's process by name as a fallback, and finding
 * which processes hold the product's ports. A failed stop makes StopService throw, and
 * AutoStopService catches that and falls back to KillProcess, which maps a MonitorType to a
 * process name and kills the first process with that name. Progress goes to a caller-supplied
 * RichTextBox through ControlInvoker, with a timestamp on each line, and errors also go to the
 * Diagnose log. Folder and file pickers reuse one dialog instance each.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using RennoNor.Veldetia.ServiceManagementTool.Properties;
using RennoNor.MitaLix.Common;
using System.Threading.Tasks;
using System.Threading;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// Base for the tool's forms: each derived form gets the icon, the font and the shared service,
    /// process and dialog helpers below.
    /// </summary>
    public class BaseForm : System.Windows.Forms.Form 
    {
        /// <summary>
        /// Container for designer components; Dispose releases it only when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose; a finalizer call skips
            // them and only runs the base cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "BaseForm";
        }

        /// <summary>
        /// Public so derived forms can read the same Font instance that the constructor assigns to
        /// this form.
        /// </summary>
        public Font font = new Font("微软雅黑", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// One dialog instance serves every call, so each call overwrites Description, Title,
        /// Filter and FileName before showing it.
        /// </summary>
        private FolderBrowserDialog folderDialog = new FolderBrowserDialog();
        OpenFileDialog dialog = new OpenFileDialog();
        /// <summary>
        /// 构造函数 加载基本窗体
        /// </summary>
        public BaseForm()
        {
            this.Icon = Resources.D_View;
            this.Font = font;
        }
        /// <summary>
        /// 弹出文件夹选择框，成功返回true
        /// </summary>
        public bool ChooseFolder(Control ctrl, string desc = "")
        {
            // On OK the selected path is written into ctrl.Text and true is returned; on cancel
            // ctrl keeps its text and false is returned.
            folderDialog.Description = desc;
            var ret = folderDialog.ShowDialog();
            if (ret == DialogResult.OK)
            {
                string foldPath = folderDialog.SelectedPath;
                ctrl.Text = foldPath;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 弹出文件夹选择框，成功返回文件夹路径
        /// </summary>
        public string ChooseFolder(string desc = "")
        {
            // Returns string.Empty on cancel, so callers tell cancel from a choice by testing for
            // an empty result.
            folderDialog.Description = desc;
            var ret = folderDialog.ShowDialog();
            if (ret == DialogResult.OK)
            {
                string foldPath = folderDialog.SelectedPath;
                return foldPath;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 文件选择
        /// </summary>
        public bool ChooseFile(ref string filePath, string fileName = "", string title = "Select a file.", string filter = "All file(*.*)|*.*")
        {
            // Single selection only; filePath is assigned only on OK, so on cancel the caller's
            // variable keeps its old value.
            dialog.Multiselect = false;
            dialog.Title = title;
            dialog.Filter = filter;
            dialog.FileName = fileName;
            var ret = dialog.ShowDialog();
            if (ret == DialogResult.OK)
            {
                string tmpPath = dialog.FileName;
                filePath = tmpPath;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 通过监控类型获取进程的名称
        /// </summary>
        public string GetProcessName(MonitorType process)
        {
            // Types with no case here, such as MonitorType.All, fall through and return
            // string.Empty.
            string processName = string.Empty;
            switch (process)
            {
                case MonitorType.Core:
                    processName = Constants.PROCESS_CORE;
                    break;
                case MonitorType.MongoDB:
                    processName = Constants.PROCESS_MONGODB;
                    break;
                case MonitorType.LicenseAgent:
                    processName = Constants.PROCESS_LICENSEAGENT;
                    break;
                case MonitorType.Probe:
                    processName = Constants.PROCESS_PROBE;
                    break;
                case MonitorType.ProbeFile:
                    processName = Constants.PROCESS_PROBEFILE;
                    break;
            }
            return processName;
        }
        
        /// <summary>
        /// 杀死进程
        /// </summary>
        public bool KillProcess(MonitorType process)
        {
            // Same mapping as GetProcessName; any other type returns false without looking at
            // running processes.
            if (process == MonitorType.MongoDB)
            {
                return _KillProcess(Constants.PROCESS_MONGODB);
            }
            else if (process == MonitorType.Core)
            {
                return _KillProcess(Constants.PROCESS_CORE);
            }
            else if (process == MonitorType.LicenseAgent)
            {
                return _KillProcess(Constants.PROCESS_LICENSEAGENT);
            }
            else if (process == MonitorType.Probe)
            {
                return _KillProcess(Constants.PROCESS_PROBE);
            }
            else if (process == MonitorType.ProbeFile)
            {
                return _KillProcess(Constants.PROCESS_PROBEFILE);
            }
            return false;
        }

        /// <summary>
        /// 杀死进程
        /// </summary>
        private bool _KillProcess(string process)
        {
            try
            {
                if (!string.IsNullOrEmpty(process))
                {
                    Process[] pArray = Process.GetProcesses();
                    // Matches ProcessName exactly, which has no ".exe" suffix, and takes only the
                    // first match, so other instances with the same name keep running.
                    var tmp = pArray.FirstOrDefault(t => t.ProcessName == process);
                    if (tmp != null)
                    {
                        tmp.Kill();
                        // True means Kill was called without throwing; it does not wait for the
                        // process to exit.
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, including access denied or the process exiting first, is logged and
                // reported as false.
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error ,true);
            }
            return false;
        }

        /// <summary>
        /// 结束运行的服务
        /// </summary>
        /// <param name="sc">服务控制器</param>
        /// <param name="tb">日志消息</param>
        /// <param name="process">监控类型</param>
        public bool AutoStopService(ServiceController sc, RichTextBox tb, MonitorType process)
        {
            // "the" stands in for a null controller so the log still reads "Try to kill the
            // service process".
            string scDisplayName = (sc != null) ? sc.DisplayName : "the";
            try
            {
                // StopService throws on any failure, including the 60-second stop timeout, so
                // reaching the next line means the stop path finished.
                StopService(sc, tb, process);
                return true;
            }
            catch (Exception ex)
            {
                ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{0}] {1}\n", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), ex.Message)));
                ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{1}] Try to kill {0} service process\n", scDisplayName, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                // Fallback after a failed stop: the result depends only on whether a process with
                // the mapped name could be killed.
                if (KillProcess(process))
                {
                    ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{0}] kill process successfully\n", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// 停止服务
        /// </summary>
        /// <param name="sc">服务控制器</param>
        /// <param name="tb">日志消息</param>
        /// <param name="process">监控类型</param>
        private void StopService(ServiceController sc, RichTextBox tb, MonitorType process)
        {
            string scName = (sc != null) ? sc.DisplayName : "the";
            try
            {
                if (sc != null)
                {
                    ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{1}] Stop {0} service\n", scName, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                    // 服务运行中时  服务未进入停止或停止挂起阶段 等待服务完全停止 
                    if (!sc.Status.Equals(ServiceControllerStatus.Stopped) && !sc.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        // 执行停止服务操作
                        sc.Stop();
                        // 判断服务是否完全停止，超时 60 秒
                        sc.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(60));
                        
                        // 循环判断服务是否结束进程, 60秒无响应 杀死服务进程 
                        bool isExit = false;
                        // The service can report Stopped while its process is still exiting, so
                        // the process is polled by name afterwards.
                        string processName = GetProcessName(process);
                        Diagnose.Singleton.WriteMsg(string.Format("Check {0} service process running state\n", scName, processName), DiagnoseGrade.Full, true, true);
                        ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{1}] Check the {0} service process status\n", scName, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                        var task = Task.Factory.StartNew(() =>
                        {
                            // The background task sets isExit, and the calling thread reads it
                            // only after task.Wait, so the read follows the writes.
                            int appExitcount = 60;
                            // Post-decrement gives at most 60 passes about one second apart. When
                            // the process is gone, the count is set to 0 so the loop ends after
                            // that pass's sleep; gone on the first check means about 1 second in
                            // all.
                            while (appExitcount-- > 0)
                            {
                                Process[] pArray = Process.GetProcessesByName(processName);
                                if (pArray == null || !pArray.Any())
                                {
                                    Diagnose.Singleton.WriteMsg(string.Format("{0} service {1} process has stoped", scName, processName), DiagnoseGrade.Full, true, true);
                                    appExitcount = 0;
                                    isExit = true;
                                }
                                Thread.Sleep(1000);
                            }
                        });
                        // Blocks the calling thread for up to about 60 seconds while polling.
                        task.Wait();
                        if (!isExit)
                        {
                            Diagnose.Singleton.WriteMsg(string.Format("Try to kill {0} service {1} process.", scName, processName), DiagnoseGrade.Full, true, true);
                            ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{1}] Try to kill {0} service process.", scName, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                            // Last resort when the process outlived the polling; the kill result
                            // is ignored and the success message below is still written.
                            KillProcess(process);
                        }
                    }
                    // Refresh updates the cached Status so later reads by callers show the new
                    // state.
                    sc.Refresh();
                    ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{1}] Stop {0} service successfully\n", scName, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                }
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error, true);
                // The original exception is logged first; the thrown exception keeps only its
                // message, which AutoStopService writes to tb.
                throw new Exception(string.Format("Failed to stop {0} service.Exception:{1}\n", scName, ex.Message));
            }
        }

        /// <summary>
        /// 自动启动服务
        /// </summary>
        /// <param name="sc">服务控制器</param>
        /// <param name="tb">日志消息</param>
        public void AutoStartService(ServiceController sc, RichTextBox tb)
        {
            string scName = (sc != null) ? sc.DisplayName : "the";
            try
            {
                if (sc != null)
                {
                    ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{1}] Start {0} service\n", scName, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                    // Start is issued only from Stopped or StopPending; any other state, such as
                    // Running, just refreshes and reports success.
                    if (sc.Status.Equals(ServiceControllerStatus.Stopped) || sc.Status.Equals(ServiceControllerStatus.StopPending))
                    {
                        sc.Start();
                        // A service not Running within 60 seconds makes WaitForStatus throw, which
                        // ends in the rethrow below.
                        sc.WaitForStatus(ServiceControllerStatus.Running, TimeSpan.FromSeconds(60));
                    }
                    sc.Refresh();
                    ControlInvoker.Invoke(this, () => tb.AppendText(string.Format("[{1}] Start {0} service successfully\n", scName, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"))));
                }
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error, true);
                throw new Exception(string.Format("Failed to start {0} service.Exception:{1}\n", scName, ex.Message));
                
            }
        }

        /// <summary>
        /// 获取进程占用的相关端口
        /// </summary>
        public List<ProcessData> GetTakeupPortProcess(MonitorType type)
        {
            // Results add up in the order MongoDB, Core, Probe, ProbeFile when type is All;
            // LicenseAgent has no branch, so it yields an empty list.
            var list = new List<ProcessData>();
            if (type == MonitorType.All || type == MonitorType.MongoDB)
            {
                list.AddRange(Common.GetProcessDataByPortAndName(new List<string>()
                {
                    Constants.PORT_MONGODB
                }, Constants.PROCESS_MONGODB));
            }
            if (type == MonitorType.All || type == MonitorType.Core)
            {
                // Core is checked on both the web and HTTPS ports, so its list may hold entries
                // for either port.
                list.AddRange(Common.GetProcessDataByPortAndName(new List<string>()
                {
                    Constants.PORT_WEB, Constants.PORT_HTTPS
                }, Constants.PROCESS_CORE));
            }
            if (type == MonitorType.All || type == MonitorType.Probe)
            {
                // Probe is matched on the SNMP and syslog ports together in one call.
                list.AddRange(Common.GetProcessDataByPortAndName(new List<string>()
                {
                    Constants.PORT_SNMP,Constants.PORT_SYSLOG
                }, Constants.PROCESS_PROBE));
            }
            if (type == MonitorType.All || type == MonitorType.ProbeFile)
            {
                list.AddRange(Common.GetProcessDataByPortAndName(new List<string>()
                {
                    Constants.PORT_TFTP
                }, Constants.PROCESS_PROBEFILE));
            }
            return list;
        }
    }
}
