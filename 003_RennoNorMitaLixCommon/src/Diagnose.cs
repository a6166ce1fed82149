using System;
using System.Configuration;
using System.IO;

namespace RennoNor.MitaLix.Common
{
    /// <summary>
    /// Diagnostic grades, from the most verbose to the most severe. Older and newer names of the
    /// same grade share one value.
    /// </summary>
    public enum DiagnoseGrade
    {
        All = 0,
        Full = 1,
        Debug = 2,
        DEBUG = Debug,
        Info = 3,
        Information = Info,
        Normal = 4,
        Remind = 5,
        Warning = 6,
        WARN = Warning,
        High = 7,
        Error = 8,
        ERROR = Error,
        Core = 9,
        Fatal = 10
    }

    /// <summary>
    /// Flags compared with the diagnose status as ints: All is the status under which everything is written.
    /// </summary>
    public enum DiagnoseFlags
    {
        All = DiagnoseGrade.All
    }

    /// <summary>
    /// The process-wide diagnostic log: a message is written when its grade is at or above
    /// DiagnoseStatus, to the day's file under the log folder and, when asked, to the console.
    /// </summary>
    public class Diagnose
    {
        private static readonly Diagnose singleton = new Diagnose();
        private readonly object sync = new object();
        private StreamWriter writer;
        private string writerDay;

        public static Diagnose Singleton
        {
            get { return singleton; }
        }

        private Diagnose()
        {
            DiagnoseStatus = DiagnoseGrade.Info;
        }

        /// <summary>
        /// Messages below this grade are dropped.
        /// </summary>
        public DiagnoseGrade DiagnoseStatus { get; set; }

        /// <summary>
        /// The folder of the log files: the "DiagnoseLogPath" setting, else log beside the program (where the service tool looks).
        /// </summary>
        public string LogFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["DiagnoseLogPath"];
                return string.IsNullOrEmpty(folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log") : folder;
            }
        }

        /// <summary>
        /// Takes the threshold from the "DiagnoseStatus" setting, when there is one, and opens the log file.
        /// </summary>
        public void StartDiagnose()
        {
            DiagnoseGrade grade;
            if (Enum.TryParse(ConfigurationManager.AppSettings["DiagnoseStatus"], true, out grade))
            {
                DiagnoseStatus = grade;
            }
            lock (sync)
            {
                OpenWriter();
            }
        }

        /// <summary>
        /// Flushes and closes the log file.
        /// </summary>
        public void ClearDiagnose()
        {
            lock (sync)
            {
                if (writer != null)
                {
                    writer.Dispose();
                    writer = null;
                }
            }
        }

        public void PrintMsgOnScreen(string msg)
        {
            Console.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1}", DateTime.Now, msg);
        }

        /// <summary>
        /// Writes msg when grade passes DiagnoseStatus: to the log file when writeFile is set, and to the console when show is.
        /// </summary>
        public void WriteMsg(string msg, DiagnoseGrade grade = DiagnoseGrade.Normal, bool show = false, bool writeFile = true)
        {
            if (grade < DiagnoseStatus)
            {
                return;
            }
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}", DateTime.Now, grade, msg);
            if (show)
            {
                Console.WriteLine(line);
            }
            if (!writeFile)
            {
                return;
            }
            lock (sync)
            {
                try
                {
                    OpenWriter();
                    writer.WriteLine(line);
                    writer.Flush();
                }
                catch (IOException)
                {
                    // A log that cannot be written must not stop the caller.
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }

        public void WriteException(Exception ex, DiagnoseGrade grade = DiagnoseGrade.Error, bool show = false)
        {
            if (ex != null)
            {
                WriteMsg(ex.ToString(), grade, show);
            }
        }

        private void OpenWriter()
        {
            string day = DateTime.Now.ToString("yyyyMMdd");
            if (writer != null && writerDay == day)
            {
                return;
            }
            if (writer != null)
            {
                writer.Dispose();
            }
            Directory.CreateDirectory(LogFolder);
            writer = new StreamWriter(Path.Combine(LogFolder, day + ".log"), true);
            writerDay = day;
        }
    }
}
