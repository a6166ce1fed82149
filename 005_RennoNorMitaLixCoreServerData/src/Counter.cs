/*
 * Times a piece of code with a Stopwatch only when the diagnose grade is DEBUG at construction;
 * otherwise every method does nothing. Call Start and Stop around the work, then read Duration or
 * call StopAndPrint, which writes an ERROR-grade message only when the run took longer than the
 * threshold.
 */
using System.Threading;
using RennoNor.MitaLix.Common;
using static RennoNor.MitaLix.Common.Diagnose;

namespace RennoNor.MitaLix.CoreServerData
{
    /// <summary>
    /// 统计(/毫秒)工具
    /// </summary>
    public class Counter
    {
        /// <summary>
        /// Set only at construction, and checked by every other member, because sw stays null when
        /// timing is off.
        /// </summary>
        private bool need ;
        private bool print ;
        private string funName = string.Empty;
        /// <summary>
        /// Reporting threshold in milliseconds, 500 by default.
        /// </summary>
        private double ms ;

        private System.Diagnostics.Stopwatch sw ;

        public Counter(string fun = "", int ms = 500, bool autoPrint = true)
        {
            if (Singleton.DiagnoseStatus == DiagnoseGrade.DEBUG)
            {
                need = true;
            }
            funName = fun;
            print = autoPrint;
            this.ms = ms;

            if (need)
            {
                sw = new System.Diagnostics.Stopwatch();
            }
        }

        /// <summary>
        /// Appends to funName instead of replacing it, for example "Load" then AddOrSetMsg("x")
        /// gives "Load,x", and an empty name becomes ",x".
        /// </summary>
        public void AddOrSetMsg(string msg)
        {
            funName += "," + msg;
        }

        public void Start()
        {
            if (need)
            {
                sw.Start();
            }
        }

        public void Stop()
        {
            if (need)
            {
                sw.Stop();
            }
        }

        /// <summary>
        /// Total milliseconds of all Start/Stop spans so far, since a Stopwatch accumulates, or -1
        /// when timing is off.
        /// </summary>
        public double Duration
        {
            get
            {
                if (need)
                    return sw.Elapsed.TotalMilliseconds; 
                else return -1;

            }
        }

        public void StopAndPrint()
        {
            if (need)
            {
                this.Stop();
                double duration = sw.Elapsed.TotalMilliseconds;
                // With the default 500, a run of 620.5 ms writes "[ Timer ]Load : 620.5 ms" and a
                // 400 ms run writes nothing.
                if (duration > ms)
                {
                    // Without a name the text is "[ Timer ]Duration : {0}" with no ms unit.
                    string msg =
                        string.Format("[ Timer ]" + (string.IsNullOrEmpty(funName) ? "Duration : {0}" : funName + " : {0} ms"),
                                      duration);
                    RennoNor.MitaLix.Common.Diagnose.Singleton.WriteMsg(msg, DiagnoseGrade.ERROR, true);
                }
            }           
        }
    }
}
