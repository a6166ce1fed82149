/*
 * Manages one Windows scheduled task that runs a generated batch script calling mongodump for each
 * selected collection. The task is registered under a fixed name in the root folder of Task
 * Scheduler. The submit handler turns the schedule controls into a weekly or monthly trigger and
 * writes the script from a resource template. It then either creates the task or replaces the
 * trigger of the existing one. LoadTaskService fills the grid and buttons and stores the found
 * task in _task, which the run, stop, delete and countdown code all read. SetCountDown seeds dtTo
 * from the next run time, and each timer tick moves it down one second through UpdateUI on the UI
 * thread.
 */
using RennoNor.VeldeTia.Common;
using RennoNor.Veldetia.ServiceManagementTool;
using RennoNor.Veldetia.ServiceManagementTool.Properties;
using RennoNor.MitaLix.Common;
using DataBaseConfig = RennoNor.MitaLix.CoreServerData.DataBaseConfig;
using Microsoft.Win32.TaskScheduler;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public partial class MainForm : BaseForm
    {
        #region Singleton

        private static bool isInit = true;

        private static readonly Color UnknownColor = Color.Gray;
        private static readonly Color UpColor = Color.Green;
        private static readonly Color DownColor = Color.Red;
        private static readonly Color NormalColor = SystemColors.ControlText;
        #endregion

        #region _button_click

        #endregion

        #region Methods

        #region _checkbox

        #endregion

        #region _checkedChanged
        #endregion

        #region _util

        /// <summary>
        /// Rebuilds the size estimate and the collection and index lists from every checked item.
        /// It then applies one more module: added when state is Checked, removed otherwise. Union
        /// and Except replace collections with a new list each time, which is why it is passed by
        /// ref; Union also drops duplicate names. Example: checked items of 100 and 50 bytes plus a
        /// module of 30 being checked give 180, shown as "About " followed by the formatted size.
        /// </summary>
        private void SetCheckedBoxVal(CheckedListBox box, ref List<string> collections, ref List<string> indexs, Control ctrl, DBModuleState module, CheckState state)
        {
            long size = 0;

            for (int i = 0; i < box.CheckedItems.Count; i++)
            {
                // The cast expects every checked item to be a DBModuleState; the null check only
                // guards against null entries.
                var checeItem = (DBModuleState)box.CheckedItems[i];
                if (checeItem != null)
                {
                    size += checeItem.Size;
                    collections = collections.Union(checeItem.Collections).ToList();
                    // Index is kept as its string form because these strings are saved to
                    // CollectionNames and matched again in btnEdit_Click.
                    if (!indexs.Contains(checeItem.Index.ToString()))
                    {
                        indexs.Add(checeItem.Index.ToString());
                    }
                }
            }
            // A null module leaves the totals exactly as computed from the checked items.
            if (module != null)
            {
                if (state == CheckState.Checked)
                {
                    size += module.Size;
                    collections = collections.Union(module.Collections).ToList();
                    indexs.Add(module.Index.ToString());
                }
                else
                {
                    size -= module.Size;
                    collections = collections.Except(module.Collections).ToList();
                    indexs.Remove(module.Index.ToString());
                }
            }
            ctrl.Text = string.Format("About {0}", Common.FormatBytes(size));
        }

        #endregion

        #endregion

        #region Properties
        #endregion

        #region UI Event

        /// <summary>
        /// Both panels are hidden first, so at most the panel of the chosen recurrence is visible
        /// after any radio change.
        /// </summary>
        private void Radio_CheckedChanged(object sender, EventArgs e)
        {
            panelWeekly.Hide();
            panelMonthly.Hide();
            if (radioWeekly.Checked)
            {
                panelWeekly.Show();
            }
            if (radioMonthly.Checked)
            {
                panelMonthly.Show();
            }
        }

        #endregion

        #region UI Click Event

        #region Create Tast Task

        /// <summary>
        /// The condition below short-circuits in order. The script is written only when both paths
        /// are set and a trigger was built, and the task is touched only when a script path came
        /// back. Because the script is written before the existing-task check, it is rewritten even
        /// if the replace prompt is then cancelled.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            //check config

            if (string.IsNullOrEmpty(backupFilePath) || !File.Exists(backupFilePath))
            {
                // The loader's result is not checked here; the path and file are tested again in
                // the condition below.
                Load_MongodumpFile();
            }
            if (string.IsNullOrEmpty(smtConfig.Singleton.Backup_Path))
            {
                Load_BackupFolderPath();
            }

            Trigger trigger;
            string filePath;

            // Two outputs need their own checks. CreateTask returns true with a null trigger when
            // neither recurrence radio is checked. CheckAndSaveBatFile returns true with an empty
            // path after a logged exception.
            if (!string.IsNullOrEmpty(backupFilePath) && File.Exists(backupFilePath)
                 && !string.IsNullOrEmpty(smtConfig.Singleton.Backup_Path)
                 && CreateTask(out trigger)
                  && CheckAndSaveBatFile(out filePath) && !string.IsNullOrEmpty(filePath) && trigger != null)
            {
                var flag = false;

                var msg = string.Empty;
                //ensure this taskName is unique
                var find = ts.FindTask("VeldeTia_DB_Backup_Task", true);
                // Passing true makes FindTask search subfolders as well, so a task of this name
                // anywhere in the scheduler counts as existing.
                if (find == null)
                {
                    CreateTaskService(trigger, filePath);
                    msg = "Create task successfully.";
                    flag = true;
                }
                else
                {
                    var result = MessageBox.Show("There is already exists a task, whether to replace the task?", "Question", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (result == DialogResult.OK)
                    {
                        // Only the trigger is swapped; the action keeps the script path given when
                        // the task was first created.
                        UpdateTaskService(find, trigger);
                        msg = "Update task successfully";
                        flag = true;
                    }
                }
                // flag stays false when the replace prompt is cancelled, so nothing is reloaded or
                // saved.
                if (flag)
                {
                    // The reload refreshes _task before SetCountDown reads it. The config save
                    // persists the CollectionNames set while the script was written.
                    LoadTaskService();
                    //倒计时
                    SetCountDown();
                    //save config
                    smtConfig.Singleton.Save();
                    MessageBox.Show(msg, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Copies the stored task's first trigger back into the schedule controls and rechecks the
        /// saved modules, so resubmitting reproduces the same task. The grid selection is only a
        /// gate; the task itself is looked up again by its fixed name.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows.Count > 0)
            {
                var entity = ts.FindTask("VeldeTia_DB_Backup_Task", true);
                if (entity != null)
                {
                    var definition = entity.Definition;
                    var triggers = definition.Triggers;
                    if (triggers != null && triggers.Any())
                    {
                        var trigger = triggers[0];
                        //startBoundary                
                        var start = trigger.StartBoundary;//DateTime                
                        startDate.Value = start;
                        startTime.Value = start;
                        //endBoundary        
                        var end = trigger.EndBoundary;//DateTime
                        var endstr = end.ToString("yyyy/MM/dd HH:mm:ss");
                        // A boundary that formats as the last second of DateTime's range is read
                        // as "no end date"; any other value turns the end-date checkbox on and
                        // fills the pickers.
                        if (endstr == "9999/12/31 23:59:59")
                        {
                            cbEndTime.Checked = false;
                        }
                        else
                        {
                            //has endtime
                            cbEndTime.Checked = true;
                            endDate.Value = end;
                            endTime.Value = end;
                        }
                        if (trigger.TriggerType == TaskTriggerType.Weekly)
                        {
                            radioWeekly.Checked = true;
                            var weekly = (WeeklyTrigger)trigger;
                            tbRecurWeeks.Text = weekly.WeeksInterval.ToString();
                            var days = weekly.DaysOfWeek;
                            for (int i = 0; i < panelWeekly.Controls.Count; i++)
                            {
                                if (panelWeekly.Controls[i] is RadioButton)
                                {
                                    var ra = (RadioButton)panelWeekly.Controls[i];
                                    // The radio text is compared with the enum's string form. That
                                    // matches only when a single day is set: a combination of days
                                    // formats as a comma list and leaves every radio unchanged.
                                    if (ra.Text == days.ToString())
                                    {
                                        ra.Checked = true;
                                        break;
                                    }
                                }
                            }
                        }
                        else if (trigger.TriggerType == TaskTriggerType.Monthly)
                        {
                            radioMonthly.Checked = true;
                            var monthly = (MonthlyTrigger)trigger;
                            // Clearing first means the SelectedText assignment leaves exactly
                            // "Last" or the day number as the editable text.
                            cbDay.Text = string.Empty;
                            if (monthly.RunOnLastDayOfMonth)
                            {
                                cbDay.SelectedText = "Last";
                            }
                            else
                            {
                                var days = monthly.DaysOfMonth;
                                // Only the first configured day is shown, which fits CreateTask
                                // setting a single day.
                                cbDay.SelectedText = days[0].ToString();
                            }
                            var months = monthly.MonthsOfYear;
                            var items = new List<TreeNode>();
                            // Each month flag is tested on its own, so every month in the combined
                            // value becomes a separate node; January|March yields two nodes.
                            if ((MonthsOfTheYear.January & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.January.ToString()));
                            }
                            if ((MonthsOfTheYear.February & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.February.ToString()));
                            }
                            if ((MonthsOfTheYear.March & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.March.ToString()));
                            }
                            if ((MonthsOfTheYear.April & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.April.ToString()));
                            }
                            if ((MonthsOfTheYear.May & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.May.ToString()));
                            }
                            if ((MonthsOfTheYear.June & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.June.ToString()));
                            }
                            if ((MonthsOfTheYear.July & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.July.ToString()));
                            }
                            if ((MonthsOfTheYear.August & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.August.ToString()));
                            }
                            if ((MonthsOfTheYear.September & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.September.ToString()));
                            }
                            if ((MonthsOfTheYear.October & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.October.ToString()));
                            }
                            if ((MonthsOfTheYear.November & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.November.ToString()));
                            }
                            if ((MonthsOfTheYear.December & months) != 0)
                            {
                                items.Add(new TreeNode(MonthsOfTheYear.December.ToString()));
                            }
                            cbMonth.SelectedItems = items;
                        }
                    }

                    // Modules are rechecked by their Index string, the same form
                    // CheckAndSaveBatFile stores. With no saved names the current checks are left
                    // untouched.
                    var collectionNames = smtConfig.Singleton.CollectionNames;
                    if (collectionNames != null && collectionNames.Any())
                    {
                        for (int i = 0; i < checkedListBox1.Items.Count; i++)
                        {
                            var item = (DBModuleState)checkedListBox1.Items[i];
                            checkedListBox1.SetItemChecked(i, collectionNames.Contains(item.Index.ToString()));
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Please choose a task first.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// The task is enabled by setting the flag in its definition and registering it again under
        /// the same name, which overwrites the stored task. Nothing happens unless the task is
        /// currently disabled.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (_task.State == TaskState.Disabled)
            {
                _task.Definition.Settings.Enabled = true;
                _task.TaskService.RootFolder.RegisterTaskDefinition("VeldeTia_DB_Backup_Task", _task.Definition);
                LoadTaskService();
                MessageBox.Show("Enable task successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Only a task in the Ready state is disabled here; a running or queued task keeps its
        /// setting.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (_task != null && _task.State == TaskState.Ready)
            {
                _task.Definition.Settings.Enabled = false;
                _task.TaskService.RootFolder.RegisterTaskDefinition("VeldeTia_DB_Backup_Task", _task.Definition);
                LoadTaskService();
                MessageBox.Show("Disable task successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes by the fixed name rather than through _task. The reload that follows empties the
        /// grid and disables the action buttons.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_task != null)
            {
                ts.RootFolder.DeleteTask("VeldeTia_DB_Backup_Task", true);
                LoadTaskService();
                MessageBox.Show("Delete task successfully.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The end pickers are editable only while an end date is wanted; CreateTask reads them
        /// only in that case.
        /// </summary>
        private void cbEndTime_CheckedChanged(object sender, EventArgs e)
        {
            endDate.Enabled = cbEndTime.Checked;
            endTime.Enabled = cbEndTime.Checked;
        }

        private void btnViewLog_Click(object sender, EventArgs e)
        {
            // This is plain concatenation, so rootPath must already end with a directory separator
            // for the log folder to land inside it.
            var path = rootPath + "backuplog";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }           
            // Starting a directory path opens it in the shell's file browser. The folder was
            // created just above, so the path always exists at this point.
            System.Diagnostics.Process.Start(path);
        }
        #endregion

        #region Task management
        /// <summary>
        /// With no task passed, a fresh TaskService replaces ts and the task is found by name; a
        /// passed task, as from the countdown, is reused. When a task is found, its single row goes
        /// into the grid and _task is set. Otherwise the grid is cleared and the action buttons
        /// disabled.
        /// </summary>
        private void LoadTaskService(Task task = null)
        {
            if (task == null)
            {
                ts = new TaskService();
                task = ts.FindTask("VeldeTia_DB_Backup_Task", true);
            }
            if (task != null)
            {
                //edit
                btnEdit.Enabled = true;

                // Run and Stop mirror the enabled flag, so only the one of the two that would
                // change something is clickable.
                btnRun.Enabled = !task.Enabled;
                btnStop.Enabled = task.Enabled;

                btnDelete.Enabled = true;
                try
                {
                    // _task is assigned before the definition is read, so it is kept even when
                    // building the row fails and the exception is only logged.
                    _task = task;

                    //Status
                    //Ready:            The task is ready to run at its next scheduled time.
                    //Running:          The task is currently running.
                    //Disabled:         The task is disabled.
                    //Queued:           The task has not yet run.
                    //Unknown:          The state of the task is unknown.

                    var view = new TaskView();
                    view.Name = task.Name;
                    view.Status = task.State.ToString();

                    var taskdefinition = task.Definition;
                    var triggers = taskdefinition.Triggers;
                    // Only the first trigger is shown. A definition without triggers throws here
                    // and ends in the catch.
                    var trigger = triggers[0];
                    view.Trigger = trigger.ToString();
                    // The numeric LastTaskResult is turned into text through GetResultStr and the
                    // dict table.
                    view.LastRunResult = GetResultStr(task.LastTaskResult);
                    view.LastRunTime = task.LastRunTime.ToString("yyyy/MM/dd HH:mm:ss");
                    view.NextRunTime = task.NextRunTime.ToString("yyyy/MM/dd HH:mm:ss");
                    view.Creator = taskdefinition.RegistrationInfo.Author;
                    view.StartTime = trigger.StartBoundary.ToString("yyyy/MM/dd HH:mm:ss");
                    view.EndTime = trigger.EndBoundary.ToString("yyyy/MM/dd HH:mm:ss");
                    dataGridView1.DataSource = new List<TaskView> { view };
                }
                catch (Exception ex)
                {
                    Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error, true);
                }
            }
            else
            {
                dataGridView1.DataSource = null;
                btnEdit.Enabled = false;
                btnRun.Enabled = false;
                btnStop.Enabled = false;
                btnDelete.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a WeeklyTrigger or MonthlyTrigger from the schedule controls. It returns false
        /// after a warning when the input is invalid. It returns true with trigger still null when
        /// neither radio is checked.
        /// </summary>
        private bool CreateTask(out Trigger trigger)
        {
            trigger = null;
            //startBoundary
            var date = startDate.Value.ToString("yyyy/MM/dd");
            var time = startTime.Value.ToString("HH:mm:ss");
            // The date comes from one picker and the time from another; they are joined as text
            // and parsed back into one DateTime.
            var start = DateTime.Parse(string.Format("{0} {1}", date, time));
            // end only matters when the checkbox is set; otherwise no EndBoundary is assigned and
            // the trigger keeps the library default.
            var end = DateTime.Now;
            var hasEndTime = cbEndTime.Checked;
            if (hasEndTime)
            {
                var edate = endDate.Value.ToString("yyyy/MM/dd");
                var etime = endTime.Value.ToString("HH:mm:ss");
                end = DateTime.Parse(string.Format("{0} {1}", edate, etime));
            }
            if (radioWeekly.Checked)
            {
                var recurEveryWeeks = tbRecurWeeks.Text.Trim();
                if (string.IsNullOrEmpty(recurEveryWeeks) || !int.TryParse(recurEveryWeeks, out int wk))
                {
                    MessageBox.Show("Recur every weeks value must be a positive integer.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                var weekly = new WeeklyTrigger();
                weekly.StartBoundary = start;
                if (hasEndTime)
                {
                    weekly.EndBoundary = end;
                }
                // The text was already checked as an int above and is converted again here to the
                // short interval type.
                weekly.WeeksInterval = Convert.ToInt16(recurEveryWeeks);
                // The first checked radio whose text parses as a day sets DaysOfWeek. If that text
                // does not parse, the loop stops and the trigger keeps its default days.
                for (int i = 0; i < panelWeekly.Controls.Count; i++)
                {
                    if (panelWeekly.Controls[i] is RadioButton)
                    {
                        var rd = (RadioButton)panelWeekly.Controls[i];
                        if (rd.Checked)
                        {
                            if (!Enum.TryParse<DaysOfTheWeek>(rd.Text, out DaysOfTheWeek days))
                            {
                                break;
                            }
                            weekly.DaysOfWeek = days;
                            break;
                        }
                    }
                }
                trigger = weekly;
            }
            else if (radioMonthly.Checked)
            {
                var months = cbMonth.SelectedItems;
                if (months == null || !months.Any())
                {
                    MessageBox.Show("Months value cannot be empty.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                var day = 0;
                var isLast = false;
                var days = cbDay.Text.Trim();
                if (string.IsNullOrEmpty(days))
                {
                    MessageBox.Show("Days value cannot be empty.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                else
                {
                    // The comparison is case-insensitive, so both "Last" written by btnEdit_Click
                    // and a typed "last" select last-day mode and skip day parsing.
                    if (days.ToLower() == "last")
                    {
                        //如果选择的last，则运行时间就要被定为每月的最后一天（但LastDayOfMonth 属性是只读的）
                        isLast = true;
                    }
                    else if (!int.TryParse(days, out day))
                    {
                        MessageBox.Show("Days value must be a positive integer.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                }
                var monthly = new MonthlyTrigger();
                monthly.StartBoundary = start;
                if (hasEndTime)
                {
                    monthly.EndBoundary = end;
                }
                monthly.RunOnLastDayOfMonth = isLast;
                if (!isLast)
                {
                    // Exactly one day of the month is set per trigger.
                    monthly.DaysOfMonth = new int[] { day };
                }
                //month 格式必须这么写 防止运行时间紊乱                
                List<MonthsOfTheYear> monthsOfTheYear = new List<MonthsOfTheYear>();
                // The list holds at most one value. The first month is added and each later month
                // is OR-ed into it, so January then March yields January|March. Node texts that
                // are not month names are skipped.
                foreach (TreeNode node in months)
                {
                    if (Enum.TryParse<MonthsOfTheYear>(node.Text, out MonthsOfTheYear month))
                    {
                        if (monthsOfTheYear.Any())
                        {
                            monthsOfTheYear[0] = (MonthsOfTheYear)(short)(monthsOfTheYear[0] | month);
                        }
                        else
                        {
                            monthsOfTheYear.Add(month);
                        }
                    }
                }
                monthly.MonthsOfYear = monthsOfTheYear[0];
                trigger = monthly;
            }
            return true;
        }

        /// <summary>
        /// Registers a new hidden task in the root folder whose single action runs the batch script
        /// with no arguments. The path is quoted so spaces in it survive. S4U lets the task run
        /// whether or not the user is logged on, without storing a password.
        /// </summary>
        private void CreateTaskService(Trigger trigger, string path)
        {
            TaskDefinition td = ts.NewTask();
            td.RegistrationInfo.Author = "D-View 7 Service Management Tool";
            td.RegistrationInfo.Description = "D-View 7 system database backup task.If you need to change the configuration, please use D-View 7 Service Management Tool program.";
            td.Principal.LogonType = TaskLogonType.S4U;
            td.Settings.Hidden = true;
            td.Triggers.Add(trigger);
            td.Actions.Add(new ExecAction(string.Format("\"{0}\"", path), "", null));
            ts.RootFolder.RegisterTaskDefinition("VeldeTia_DB_Backup_Task", td);
        }

        /// <summary>
        /// Replaces the trigger only when the definition already has one. It then re-registers the
        /// definition under the same name, overwriting the stored task.
        /// </summary>
        private void UpdateTaskService(Task task, Trigger trigger)
        {
            if (task != null)
            {
                if (task.Definition.Triggers.Count > 0)
                {
                    task.Definition.Triggers.Clear();
                    task.Definition.Triggers.Add(trigger);
                }
                task.TaskService.RootFolder.RegisterTaskDefinition("VeldeTia_DB_Backup_Task", task.Definition);
            }
        }

        /// <summary>
        /// Writes the backup batch script and records the selected module indexes in the config. It
        /// returns false only when no collection is selected. An exception while writing is logged
        /// and the method still returns true with an empty path, which the caller's path check then
        /// stops.
        /// </summary>
        private bool CheckAndSaveBatFile(out string filePath)
        {
            filePath = string.Empty;
            if (collections == null || !collections.Any())
            {
                MessageBox.Show("Please select the data module that needs to be backed up.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                if (indexs != null && indexs.Any())
                {
                    // A copy of indexs is stored, so later changes to the list do not reach the
                    // config until the next submit.
                    smtConfig.Singleton.CollectionNames = new List<string>(indexs.ToArray());
                }

                #region save .bat file
                if (collections != null && collections.Any())
                {
                    var backupScriptTemplate = Veldetia.ServiceManagementTool.Properties.Resources.VeldeTia_DB_Backup;
                    var mongodumpArgs = new StringBuilder();
                    foreach (var collection in collections)
                    {
                        // Each collection gets one mongodump line; the lines are separated by
                        // newlines and fill the second template slot.
                        mongodumpArgs.Append(GetMongodumpArgs(collection, false)).Append("\n");
                    }
                    if (!Directory.Exists(rootPath))
                    {
                        Directory.CreateDirectory(rootPath);
                    }

                    // The template slots are {0} the backup folder, {1} the mongodump lines and
                    // {2} rootPath. Any literal brace in the template must be doubled for Format
                    // to accept it.
                    var content = string.Format(backupScriptTemplate, smtConfig.Singleton.Backup_Path, mongodumpArgs.ToString(), rootPath);
                    //如果文件存在就直接进行覆盖 因为这边会有 mongodump.exe 的位置预设值在里面
                    if (File.Exists(batFilePath))
                    {
                        try
                        {
                            File.Delete(batFilePath);
                        }
                        catch
                        {
                            // When the delete throws, WipeFile is tried instead; either way the
                            // file is then written fresh.
                            Common.WipeFile(batFilePath, 3);
                        }
                    }
                    File.WriteAllText(batFilePath, content);
                    filePath = batFilePath;
                }
                #endregion
            }
            catch (Exception e)
            {

                Diagnose.Singleton.WriteException(e, DiagnoseGrade.Error, true);
            }
            return true;
        }

        /// <summary>
        /// Builds one mongodump argument line for a collection, or an empty string when the name is
        /// empty. For the script, the line starts with the quoted mongodump path and writes to
        /// %FileName%, a batch variable expanded when the script runs. For an immediate run the
        /// executable is left out and output goes to dir. Example: collection "logs" for the script
        /// gives the quoted path, then -h, -d, -c logs and -o "%FileName%", with -u and -p inserted
        /// before -c when authentication is on.
        /// </summary>
        private string GetMongodumpArgs(string collection, bool isImmediateTask = false, string dir = "")
        {
            var tmp = new StringBuilder();
            if (!string.IsNullOrEmpty(collection))
            {
                if (!isImmediateTask)
                {
                    tmp.AppendFormat("\"{0}\"", backupFilePath);
                }
                tmp.AppendFormat(" -h {0}", DBManage.Singleton.MongoIP);
                tmp.AppendFormat(" -d {0}", DBManage.Singleton.MongoDBName);
                if (DBManage.Singleton.MongoAuth)
                {
                    tmp.AppendFormat(" -u {0}", DataBaseConfig.username);
                    tmp.AppendFormat(" -p {0}", DataBaseConfig.password);
                }
                tmp.AppendFormat(" -c {0}", collection);
                if (!isImmediateTask)
                {
                    tmp.AppendFormat(" -o \"%FileName%\"");
                }
                else
                {
                    tmp.AppendFormat(" -o \"{0}\"", dir);
                }
            }
            return tmp.ToString();
        }

        /// <summary>
        /// Turns a task result code into text through dict. Positive codes are looked up as uint.
        /// Codes without an entry, and any negative code other than the one handled below, come
        /// back as the plain number.
        /// </summary>
        private string GetResultStr(int rs)
        {
            if (rs > 0)
            {
                var u_rs = Convert.ToUInt32(rs);
                if (dict.ContainsKey(u_rs))
                {
                    return dict[u_rs];
                }
            }
            else if (rs == -2147020576)
            {
                // LastTaskResult is an int, so a code at or above 2^31 arrives negative.
                // -2147020576 is 2147946720 minus 4294967296: the same 32 bits as this table key.
                return dict[2147946720];
            }
            return rs.ToString();
        }
        #endregion

        #region  count_down

        /// <summary>
        /// System.Timers raises Elapsed on a pool thread, so the update is marshalled to the UI
        /// thread with Invoke before any control is touched.
        /// </summary>
        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.Invoke(new UpdateUICallBack(UpdateUI));
        }
        /// <summary>
        /// Moves the countdown down one second per call and redraws it. Once the countdown drops
        /// below zero, the task is reloaded and the countdown seeded again.
        /// </summary>
        private void UpdateUI()
        {
            var visible = _task == null ? false : true;
            lblTimes.Visible = visible;
            lblTimeTxt.Visible = visible;
            lblTimeSecond.Visible = visible;
            lblTimeType.Visible = visible;
            if (!visible)
            {
                return;
            }
            try
            {
                // A task that is not Ready forces the countdown negative, so this call goes
                // straight to a reload. If reading State throws, the service and task are fetched
                // again by name.
                if (_task != null && _task.State != TaskState.Ready)
                {
                    dtTo = new TimeSpan(-1);
                }
            }
            catch
            {
                dtTo = new TimeSpan(-1);
                ts = new TaskService();
                _task = ts.FindTask("VeldeTia_DB_Backup_Task", true);
            }

            // A countdown seeded at -1 tick is below zero after this step, so a non-Ready task is
            // reloaded on every call.
            dtTo = dtTo.Subtract(new TimeSpan(0, 0, 1));
            if (dtTo.TotalSeconds < 0)
            {
                LoadTaskService(_task);
                SetCountDown();
            }
            else
            {
                var tmp = 0;
                var type = string.Empty;
                var fontColor = Color.Green;
                // Only the largest whole unit is shown, coloured by urgency. Example: 1 h 20 min 5
                // s left gives Days 0 and Hours 1, so the label reads 1 with type Hours in green.
                if (dtTo.Days >= 1)
                {
                    tmp = dtTo.Days;
                    type = "Days";
                    fontColor = Color.Green;
                }
                else if (dtTo.Hours >= 1)
                {
                    tmp = dtTo.Hours;
                    type = "Hours";
                    fontColor = Color.Green;
                }
                else if (dtTo.Minutes >= 1)
                {
                    tmp = dtTo.Minutes;
                    type = "Minutes";
                    fontColor = Color.Orange;
                }
                else
                {
                    tmp = dtTo.Seconds;
                    type = "Seconds";
                    fontColor = Color.Red;
                }

                lblTimeType.Text = type;
                lblTimes.Text = string.Format("{0}", tmp);
                lblTimes.ForeColor = fontColor;
                lblTimes.Font = new Font(lblTimes.Font.FontFamily, GetFontSize(lblTimes), lblTimes.Font.Style);

                // The remaining ticks are read as a time of day, so lblTimeSecond shows hours,
                // minutes and seconds and drops whole days; 1 h 20 min 5 s shows 01:20:05.
                var span = new DateTime(dtTo.Ticks);
                lblTimeSecond.Text = span.ToString("HH:mm:ss");

                var balloon_flag = false;
                var span_flag = span.ToString("yyyy/MM/dd HH:mm:ss");
                // The compared string includes the date part, which stays at the first day of year
                // one only while less than a day is left. So the balloon fires at exactly one
                // minute, 30 seconds and 5 seconds. Fractions of a second are not formatted and do
                // not block the match.
                if (span_flag == "0001/01/01 00:01:00" || span_flag == "0001/01/01 00:00:30" || span_flag == "0001/01/01 00:00:05")
                {
                    balloon_flag = true;
                }
                if (balloon_flag)
                {
                    notifyIcon1.ShowBalloonTip(5000, "Count down", string.Format("Perform a backup task after {0} {1}", tmp, type), ToolTipIcon.Info);
                }
            }
        }
        /// <summary>
        /// When the task is Ready, seeds dtTo from its next run time. Otherwise dtTo stays at -1
        /// tick and the state, or "Overdue", is shown in red. The negative value makes the next
        /// UpdateUI call reload the task instead of counting.
        /// </summary>
        private void SetCountDown()
        {
            dtTo = new TimeSpan(-1);
            if (_task != null)
            {
                switch (_task.State)
                {
                    case TaskState.Ready:
                        if (_task.NextRunTime.ToString("yyyy/MM/dd") != "0000/01/01")
                        {
                            dtTo = _task.NextRunTime - DateTime.Now;
                            lblTimes.Text = string.Empty;
                        }
                        else
                        {
                            lblTimes.Text = "Overdue";
                            lblTimes.ForeColor = Color.Red;
                            lblTimeType.Text = string.Empty;
                            lblTimeSecond.Text = string.Empty;
                        }
                        break;
                    default:
                        lblTimes.Text = _task.State.ToString();
                        lblTimes.ForeColor = Color.Red;
                        lblTimeType.Text = string.Empty;
                        lblTimeSecond.Text = string.Empty;
                        break;
                }
                lblTimes.Font = new Font(lblTimes.Font.FontFamily, GetFontSize(lblTimes), lblTimes.Font.Style);
            }
        }

        /// <summary>
        /// Finds the largest font size at which the source text fits the source label's width. It
        /// starts at 80 and steps down by 0.25, measuring on the auto-sizing helper lblTest. If the
        /// text is 300 pixels wide at 80 and the label is 200, the size ends near 53, since width
        /// shrinks roughly in proportion.
        /// </summary>
        private float GetFontSize(Label source)
        {
            lblTest.AutoSize = true;
            lblTest.Font = new Font(source.Font.FontFamily, 80, source.Font.Style);
            lblTest.Text = source.Text;
            Single fontSize = lblTest.Font.Size;
            while (lblTest.Width > source.Width)
            {
                fontSize -= (Single)0.25;
                lblTest.Font = new Font(source.Font.FontFamily, fontSize, source.Font.Style);                
            }
            return fontSize;
        }
        #endregion
        #endregion

        #region Variables

        /// <summary>
        /// The signature passed to Invoke so that UpdateUI runs on the UI thread.
        /// </summary>
        private delegate void UpdateUICallBack();
        /// <summary>
        /// Static, so this source and its token are shared by every MainForm instance.
        /// </summary>
        private static CancellationTokenSource cts = new CancellationTokenSource();
        private static CancellationToken token = cts.Token;
        #region key = global_setting

        private static bool Setting_isInit = true;

        #endregion

        #region key = dbrestore

        private static bool Restore_isInit = true;

        #endregion

        #region key = dbbackup
        private static bool Backup_isInit = true;
        /// <summary>
        /// Maps task result codes to text for GetResultStr. Keys are uint because codes with the
        /// top bit set, such as the 0x8... entries, do not fit in an int.
        /// </summary>
        private static Dictionary<uint, string> dict = new Dictionary<uint, string>(){{0,"The operation completed successfully."},
        {1,"Incorrect function called or unknown function called."},{2,"File not found."},{10,"The environment is incorrect."},
        {267008,"Task is ready to run at its next scheduled time."},//0x41300
        {267009 ,"Task is currently running."},//0x41301
        {267010 ,"Task is disabled."},//0x41302
        {267011 ,"Task has not yet run."},//0x41303
        {267012 ,"There are no more runs scheduled for this task."},//0x41304
        {267014 ,"Task is terminated."},//0x41306
        {2147750671 ,"Credentials became corrupted (*)"},//0x8004130F
        {2147750687 ,"An instance of this task is already running."},//0x8004131F
        {2147942402 ,"Basically something like file not available (2147942402)"}, //0x80070002                        
        {2147942667 ,"Action 'start in' directory can not be found"},//0x8007010B
        {2147943645 ,"The service is not available (is 'Run only when an user is logged on' checked?)"},//0x800704DD                
        {3221225786 ,"The application terminated as a result of a CTRL+C."}, //0xC000013A
        {3228369022,"Unknown software exception."},//0xC06D007E
        {2147946720, "The operator or system administrator refused the request."}//0x800710E0
        };
        #endregion
        #endregion
    }
}
