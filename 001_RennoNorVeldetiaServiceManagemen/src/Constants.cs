/*
 * Holds the fixed strings the service management tool shares: the scheduled backup task name and
 * its script file names, executable, configuration and database file names, local process names,
 * port numbers, date and time patterns, and the text of labels, prompts and messages. The class
 * holds no state. Members whose names contain FORMAT, in either letter case, have composite-format
 * placeholders such as {0}. Callers fill these with string.Format, as ServiceForm does with
 * MSG_FORMAT_ControlServer.
 */
namespace RennoNor.Veldetia.ServiceManagementTool
{
    /// <summary>
    /// Members are reached through the type name, for example Constants.MSG_Service. Because each
    /// member is a const, its value is compiled into every assembly that references it, so another
    /// assembly keeps the old text until it is rebuilt.
    /// </summary>
    public class Constants
    {
        #region--Task

        /// <summary>
        /// D-View 7 plan task name.
        /// </summary>
        public const string VELDETIA_PLANNING_TASKNAME = "VeldeTia_DB_Backup_Task";

        /// <summary>
        /// The Veldetia database backup batch file name.
        /// </summary>
        public const string VELDETIA_BAT_FILENAME = "VeldeTia_Database_Backup.bat";

        /// <summary>
        /// The Veldetia database backup vbs file name.
        /// </summary>
        public const string VELDETIA_VBS_FILENAME = "VeldeTia_DB_Backup.vbs";
        #endregion

        #region--File Name

        /// <summary>
        /// MongoDB service name.
        /// </summary>
        public const string MONGO_SERVICE_NAME = "MongoDB";

        /// <summary>
        /// Mongodb backup tool name.
        /// </summary>
        public const string MONGO_BACKUP_FILENAME = "mongodump.exe";

        /// <summary>
        /// Mongodb restore tool name.
        /// </summary>
        public const string MONGO_RESTORE_FILENAME = "mongorestore.exe";

        /// <summary>
        /// The MongoDB database server executable.
        /// </summary>
        public const string MONGO_MONGOD_FILENAME = "mongod.exe";

        /// <summary>
        /// RennoNor.Veldetia.CoreServer Configuration file name.
        /// </summary>
        public const string CORE_CFG_FILENAME = "RennoNor.Veldetia.CoreServer.exe.config";

        /// <summary>
        /// RennoNor.VeldeTia.LicenseAgent Configuration file name.
        /// </summary>
        public const string LICENSE_CFG_FILENAME = "RennoNor.VeldeTia.LicenseAgent.exe.config";

        /// <summary>
        /// The probe data . db file name.
        /// </summary>
        public const string PROBE_DB_FILENAME = "probe_data.db";

        #endregion

        #region--Local Process Name

        /// <summary>
        /// Probe server file name.
        /// </summary>
        public const string PROCESS_PROBE = "probesvr";

        /// <summary>
        /// Probe file server file name.
        /// </summary>
        public const string PROCESS_PROBEFILE = "probefilesvr";

        /// <summary>
        /// License Agent process name.
        /// </summary>
        public const string PROCESS_LICENSEAGENT = "RennoNor.VeldeTia.LicenseAgent";

        /// <summary>
        /// The D-View 7 process name.
        /// </summary>
        public const string PROCESS_CORE = "RennoNor.VeldeTia.CoreServer";

        /// <summary>
        /// The mongodb process name.
        /// </summary>
        public const string PROCESS_MONGODB = "mongod";

        /// <summary>
        /// Host-name form of the local machine, the same word MSG_TEXT_MongoDBValidIP offers as an
        /// alternative input.
        /// </summary>
        public const string LOCALHOST = "localhost";

        /// <summary>
        /// IPv4 loopback address, the numeric counterpart of LOCALHOST; they are separate strings,
        /// so a plain text comparison against one does not match the other.
        /// </summary>
        public const string LOCALHOST_IP = "127.0.0.1";

        #endregion

        #region--Port

        /// <summary>
        /// Http port number.
        /// </summary>
        public const string PORT_WEB = "80";

        /// <summary>
        /// Https port number.
        /// </summary>
        public const string PORT_HTTPS = "443";

        /// <summary>
        /// Tftp port number.
        /// </summary>
        public const string PORT_TFTP = "69";

        /// <summary>
        /// Snmp port number.
        /// </summary>
        public const string PORT_SNMP = "162";

        /// <summary>
        /// Syslog port number.
        /// </summary>
        public const string PORT_SYSLOG = "514";

        /// <summary>
        /// Mongodb port number.
        /// </summary>
        public const string PORT_MONGODB = "27017";

        #endregion

        #region--Format String

        /// <summary>
        /// Custom .NET date-time pattern: yyyy is the four-digit year, MM the month, dd the day, HH
        /// the hour on a 24-hour clock, mm minutes and ss seconds. In custom patterns / and : stand
        /// for the culture's date and time separators, so unless the invariant culture is passed,
        /// formatted text and ParseExact input can differ between machines.
        /// </summary>
        public const string DATETIME_FORMAT = "yyyy/MM/dd HH:mm:ss";

        /// <summary>
        /// Date-only part of DATETIME_FORMAT; the same culture separator substitution applies to
        /// its slashes.
        /// </summary>
        public const string DATE_FORMAT = "yyyy/MM/dd";

        /// <summary>
        /// Time-only part of DATETIME_FORMAT; HH keeps a 24-hour clock, where hh would give 12-hour
        /// values without an AM/PM marker.
        /// </summary>
        public const string TIME_FORMAT = "HH:mm:ss";

        #endregion

        #region--Message
        /// <summary>
        /// Unit words for spelling out a duration; they carry no number or plural handling of their
        /// own.
        /// </summary>
        public const string MSG_Days = "Days";

        public const string MSG_Hours = "Hours";

        public const string MSG_Minutes = "Minutes";

        public const string MSG_Seconds = "Seconds";

        public const string MSG_Unknown = "Unknown";

        public const string MSG_NoService = "No Service";

        public const string MSG_Starting = "Starting";

        public const string MSG_Stopping = "Stopping";

        public const string MSG_Running = "Running";

        public const string MSG_Stopped = "Stopped";

        public const string MSG_Overdue = "Overdue";

        public const string MSG_Cancel = "Cancel";

        public const string MSG_Close = "Close";

        public const string MSG_Message = "Message";

        public const string MSG_Warnning = "Warnning";

        public const string MSG_Question = "Question";

        /// <summary>
        /// Caption of the message box ServiceForm shows when a service task ends with an error.
        /// </summary>
        public const string MSG_Service = "Service";

        public const string MSG_Executing = "Executing";

        public const string MSG_Cancelled = "Cancelled";

        public const string MSG_Wating = "Wating";

        public const string MSG_CoreServer = "Core Server";

        public const string MSG_LicenseAgentServer = "License Agent Server";

        public const string MSG_ProbeServer = "Probe Server";

        public const string MSG_ProbeFileServer = "Probe File Server";

        public const string MSG_StopServices = "Ready to stop services";

        public const string MSG_StartServices = "Ready to start services";

        /// <summary>
        /// Titles for dialogs about fixing a problem and about exiting the program.
        /// </summary>
        public const string MSG_TITLE_FIX = "Fix message";

        public const string MSG_TITLE_EXIT = "Exit message";

        /// <summary>
        /// Titles for path settings; member names differ in the case of To (PathToBackup versus
        /// PathtoDump), and C# identifiers are case-sensitive, so references must match exactly.
        /// </summary>
        public const string MSG_TITLE_PathToBackup = "Database backup path";

        public const string MSG_TITLE_PathtoDump = "Database dump path";

        public const string MSG_TITLE_PathtoCore = "Core Server path";

        public const string MSG_TITLE_PathtoLicenseAgent = "License Agent path";

        public const string MSG_TITLE_PathtoProbe = "Probe Server path";

        public const string MSG_TITLE_PathtoMongoDump = "mongodump path";

        public const string MSG_TITLE_PathtoMongoRestore = "mongorestore path";

        /// <summary>
        /// Success notices for creating, updating, enabling, disabling and deleting the scheduled
        /// backup task.
        /// </summary>
        public const string MSG_S_CreateTaskSuccess = "Create task successfully.";

        public const string MSG_S_UpdateTaskSuccess = "Update task successfully";

        public const string MSG_S_EnableTaskSuccess = "Enable task successfully.";

        public const string MSG_S_DisableTaskSuccess = "Disable task successfully.";

        public const string MSG_S_DeleteTaskSuccess = "Delete task successfully.";

        /// <summary>
        /// ServiceForm stores MSG_Completed_Task in ExMessage when the worker finishes normally and
        /// MSG_Cancel_Task when it was cancelled; on an error it stores the exception's own message
        /// instead of MSG_Error_Task.
        /// </summary>
        public const string MSG_Completed_Task = "Task has been completed.";
        public const string MSG_Cancel_Task = "Task has been cancelled.";
        public const string MSG_Error_Task = "Task error";

        public const string MSG_TEXT_StopMonitor = "Stop monitoring";

        public const string MSG_TEXT_ReadyToKillProcess = "Ready to kill process";

        public const string MSG_TEXT_WaitToCancelTask = "Waiting to cancel task.";

        public const string MSG_TEXT_NoDataAvailable = "No data available";

        public const string MSG_TEXT_TryToFixProbe = "Fix Probe Server";
        public const string MSG_TEXT_TryToFixProbeFile = "Fix Probe File Server";

        public const string MSG_TEXT_TryToFixCore = "Fix Core Server";

        public const string MSG_TEXT_TryToFixLicenseAgent = "Fix License Agent Server";

        public const string MSG_TEXT_ReadyToRecover = "Ready to recover";

        public const string MSG_TEXT_TryToRecover = "Recover";

        public const string MSG_TEXT_NoDataToRecover = "There is no data to recover.";

        /// <summary>
        /// The \n splits the prompt over two lines, and the wording expects a dialog with a No
        /// button that hides the program rather than exiting.
        /// </summary>
        public const string MSG_TEXT_ExitProgram = "Are you sure to exit the program?\nClick \"No\" Hide Program to Pallet.";

        /// <summary>
        /// Expects a Yes/No dialog in which Yes discards the task being created.
        /// </summary>
        public const string MSG_TEXT_BackupChooseFolder = "Backup tasks require a directory to store data. Are you sure you will give up choosing a directory? Clicking \"Yes\" will discard task creation.";

        public const string MSG_TEXT_ReplaceTask = "There is already exists a task, whether to replace the task?";

        public const string MSG_TEXT_ChosseTask = "Please choose a task first.";

        /// <summary>
        /// Validation texts for recurrence input: the weeks and days values must be positive
        /// integers, and the months and days values must not be empty.
        /// </summary>
        public const string MSG_TEXT_WeeksInteger = "Recur every weeks value must be a positive integer.";

        public const string MSG_TEXT_MonthNotEmpty = "Months value cannot be empty.";

        public const string MSG_TEXT_DayNotEmpty = "Days value cannot be empty.";

        public const string MSG_TEXT_DayInteger = "Days value must be a positive integer.";

        public const string MSG_TEXT_CannotConnectDB = "Database connection failed. Please reconnect.";
        public const string MSG_TEXT_SelectFolderToStoreBackupData = "Please configure the file path before execute the bakcup task!";

        public const string MSG_TEXT_SelectDataModuleToBackup = "Please select the data module that needs to be backed up.";

        /// <summary>
        /// Expects a Yes/No answer in which Yes carries on with the task even though a service did
        /// not stop.
        /// </summary>
        public const string MSG_TEXT_FailedAndContinueTask= "Failed to stop service. Do you want to continue this task?";

        public const string MSG_TEXT_ContinueTask = "Do you want to continue execution this task?";

        public const string MSG_TEXT_StartBackupTask = "Start the database backup task";
        public const string MSG_TEXT_StartRestoreTask= "Start the database restore task";

        public const string MSG_TEXT_DumpCannotEmpty = "Path to the database dump value cannot be empty.";

        /// <summary>
        /// Port and address input rules in words: no value empty, HTTP different from HTTPS, both
        /// positive integers, and both within 1 to 65535, the range a TCP port number can take.
        /// </summary>
        public const string MSG_TEXT_DBHttpCannotEmpty = "The MongoDB IP, HTTP port, and HTTPS port values cannot be empty.";

        public const string MSG_TEXT_HttpHttpsCannotSame = "The HTTP and HTTPS port values cannot be the same.";

        public const string MSG_TEXT_HttpHttpsInteger = "The HTTP and HTTPS port values must be a positive integer.";

        public const string MSG_TEXT_HttpHttps65535 = "Valid HTTP and HTTPS port values are between 1 and 65535.";

        /// <summary>
        /// The \n\n leaves a blank line between the error and the hint.
        /// </summary>
        public const string MSG_TEXT_MongoDBValidIP = "The MongoDB IP address is invalid.\n\nYou can try input \"localhost\".";

        /// <summary>
        /// Confirmation and validation texts for deleting log files: the selected ones, requiring
        /// at least one selection, or all of them.
        /// </summary>
        public const string MSG_TEXT_DeleteLogFiles = "Are you sure you want to delete the selected log files?";
 
        public const string MSG_TEXT_SelectLogFile = "Select at least one log file to continue.";
        public const string MSG_TEXT_DeleteAllLogFiles = "Are you sure you want to delete all log files?";

        public const string MSG_TEXT_SetDefaultValues = "Configure the default service configuration values.";

        public const string MSG_TEXT_MongoVersionTip = "The installed MongoDB may incur a risk of data loss.";

        public const string MSG_TEXT_FailedToConnectMongo = "Failed to connect to MongoDB";
        public const string MSG_TEXT_WaiteToConnectCore = "Waiting to connect to the Core Server";
        public const string MSG_TEXT_UnkownReson = "Unknown error";
        public const string MSG_TEXT_FailedToConnectCore = "Failed to connect to the Core Server";
        public const string MSG_TEXT_FailedToListenLocalIP = "Failed to listen on local IP";
        public const string MSG_TIP_FailedToListenLocalIP = "The set Probe Server IP is not the local IP address.\nClick \"Stop\" and reconfigure the IP.";
        public const string MSG_TEXT_SelectFile = "Select a file.";
        public const string MSG_TEXT_SelectConfigFile = "Select a configuration file.";
        public const string MSG_TEXT_SelectDBFile = "Select a database file.";
        /// <summary>
        /// Needs three arguments: {0} file count, {1} size text, {2} update time. With fewer,
        /// string.Format throws FormatException; with 12 and "3 MB" the text starts "12 files 3 MB
        /// size".
        /// </summary>
        public const string MSG_FORMAT_TotalCountSizeTime = "{0} files {1} size, Update time: {2}";
        public const string MSG_FORMAT_ConnectTo = "Connect to {0}"; 
        public const string MSG_FORMAT_UpdateTime = "Update time: {0}";
        /// <summary>
        /// {0} takes only the number, since the ms unit is already in the text.
        /// </summary>
        public const string MSG_Format_ExecuteTime = "Execution time: {0}ms";
        public const string MSG_FORMAT_AboutSize = "About {0}";
        /// <summary>
        /// {0} takes a label such as MSG_CoreServer; with it, MSG_FORMAT_StopService gives "Stop
        /// Core Server service".
        /// </summary>
        public const string MSG_FORMAT_KillProcess = "Kill {0} process";
        public const string MSG_FORMAT_StopService = "Stop {0} service";
        public const string MSG_FORMAT_StartService = "Start {0} service";
        /// <summary>
        /// ServiceForm fills {0} with start or stop; the designer's initial label text is the start
        /// form of this sentence.
        /// </summary>
        public const string MSG_FORMAT_ControlServer = "Windows is attempting to {0} the following service on Local Computer...";
        public const string MSG_FORMAT_FailedToListenPort = "Failed to listen on {0}";
        /// <summary>
        /// Needs two arguments: {0} is what could not be listened on and {1} the name of the
        /// occupying process. The quotes around {1} are written as \" in the literal.
        /// </summary>
        public const string MSG_FORMAT_TTP_FailedToListenPort = "Failed to listen on {0} because it is already occupied by \"{1}\".\nClick \"Fix\" or \"Recover\"  to terminate the process(es) and solve the problem.";
        /// <summary>
        /// Takes only {0}, the name of the process occupying the Core server's ports.
        /// </summary>
        public const string MSG_FORMAT_TIP_FailedToConnectCore = "Failed to connect to the Core server because the Core server listening port(s) are already occupied by \"{0}\".\nClick \"Fix\" or \"Recover\" to terminate the process(es) and solve the problem.";
        /// <summary>
        /// {0} is the number of minutes until the next scheduled backup; the (s) covers both one
        /// and many.
        /// </summary>
        public const string MSG_FORMAT_ScheduleTaskWarnning = "The next automatic backup task is scheduled in {0} minute(s). Are you sure you want to perform a manual backup now?";
        public const string MSG_FORMAT_FirstTitle = "This will revert the {0} configurations back to the default settings.";
        public const string MSG_TEXT_RestartTip = "This will restart and reinitialize all D-View 7 services.";
        public const string MSG_TEXT_NoCfgTip = "All configuration settings are up-to-date.";
        /// <summary>
        /// {0} is the Core Server's MongoDB address and {1} the License Agent Server's; the
        /// sentence names Core first, so the argument order matters.
        /// </summary>
        public const string MSG_FORMAT_StartAllServiceTip = "Core Server's MongoDB IP address({0}) is different from License Agent Server's MongoDB IP address({1}), which may lead to database connection failure and termination of the task. Are you sure to continue the task?";

        public const string MSG_TEXT_StartServiceFailedConnectDB = "Failed to connect database.";
        public const string MSG_TEXT_StartAllServiceBeforTip = "Before starting the \"Core Server\" service and \"License Agent Server\" service, it checks whether the MongoDB database can be connected properly. If the connection fails, the task will be terminated. Are you sure to continue the task?";

        /// <summary>
        /// Module labels. Passed as the view argument of DBModuleState, one becomes text such as
        /// "Basic Module Data (size)". Info labels name basic information data, and History labels
        /// name accumulated history data.
        /// </summary>
        public const string MSG_Module_Basic_Info = "Basic Module Data";
        public const string MSG_Module_Device_Info = "Device Module Basic Information Data";
        public const string MSG_Module_Topo_Info = "Topo Module Basic Information Data";
        public const string MSG_Module_Panel_Info = "Panel Module Basic Information Data";
        public const string MSG_Module_Dashboard_Info = "Dashboard Module Basic Information Data";
        public const string MSG_Module_EmailNotification_Info = "Email And Notification Module Basic Information Data";
        public const string MSG_Module_Report_Info= "Report Module Basic Information Data";
        public const string MSG_Module_Device_History = "Device Module History Data";
        public const string MSG_Module_Event_History = "Event Module History Data";
        public const string MSG_Module_Sensor_History = "Sensor Module History Data";
        public const string MSG_Module_Trap_History = "Trap Module History Data";
        public const string MSG_Module_Syslog_History = "Syslog Module History Data";
        public const string MSG_Module_Task_History= "Task Module History Data";
        public const string MSG_Module_Topo_History = "Topo Module History Data";
        public const string MSG_Module_SystemLogs_History = "System Logs Module History Data";
        public const string MSG_Module_Report_History= "Report Module History Data";
        public const string MSG_Module_UploadFile_Data= "Upload File Data";
        public const string MSG_Module_Temporary_Data= "Temporary Data";
        public const string MSG_TEXT_SMToolName= "D-View 7 Service Management Tool";
        public const string MSG_TEXT_TaskDescription= "D-View 7 system database backup task.If you need to change the configuration, please use D-View 7 Service Management Tool program.";
        public const string MSG_TIP_LinkToUpgradeDB = "Link to D-View 7 official website upgrade MongoDB(https://vendor.example)";
        #endregion
    }
}
