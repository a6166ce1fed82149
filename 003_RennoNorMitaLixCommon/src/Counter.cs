/*
 * Times a block of code with a Stopwatch, but only when the diagnose singleton's status equals the
 * All flag; otherwise every call does nothing. Callers call Start, then Stop or StopAndPrint, and
 * StopAndPrint reports through Diagnose only when the elapsed time exceeds the constructor's
 * threshold.
 */
using System.Diagnostics;

namespace RennoNor.MitaLix.Common
{
    public class Counter
    {

        private bool need=false;
        private bool print=false;
        private string funName = string.Empty;
        private double ms = 0;
        private Stopwatch sw;

        /// <summary>
        /// The ms argument is the reporting threshold in milliseconds.
        /// </summary>
        public Counter(string fun="", int ms=500, bool autoPrint=true)
        {
            if ((int)Diagnose.Singleton.DiagnoseStatus == (int)DiagnoseFlags.All)
            {
                need = true;
            }

            funName = fun;
            print = autoPrint;
            this.ms = ms;

            if(need)
            {
                sw = new Stopwatch();
            }
        }

        public void AddOrSetMsg(string msg)
        {
            // Appends after a comma, so an empty name plus "load" gives ",load".
            funName += ("," + msg);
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

        public double Duration
        {
            get
            {
                if (need)
                {
                    return sw.Elapsed.TotalMilliseconds;
                }
                // Returns -1 when timing is off, since no Stopwatch exists.
                return -1;
            }
        }

        public void StopAndPrint()
        {
            if (need)
            {
                Stop();
                double ms = sw.Elapsed.TotalMilliseconds;
                // Strictly greater: with the default threshold of 500, an elapsed 620 ms is
                // reported and exactly 500 ms is not.
                if (ms > this.ms)
                {
                    string info = string.Format("[ Timer ]"+(string.IsNullOrEmpty(funName) ? "Duration : {0}" : funName + " : {0} ms"), ms);
                    Diagnose.Singleton.WriteMsg(info, DiagnoseGrade.All, true, true);
                }
            }
        }
    }
}
