/*
 * Samples a pair of performance counters for one monitored item into numbers and display strings.
 * Callers assign the counters, then call GetNextValue repeatedly; ToString reports the last
 * sample.
 */
using System;
using System.Diagnostics;

namespace RennoNor.Veldetia.ServiceManagementTool
{
    public class PerformanceData
    {
        public string name { get; set; }
        public MonitorType type { get; set; }
        public PerformanceCounter cpuPerformance { get; set; }
        public PerformanceCounter memoryPerformance { get; set; }

        public string CPUUtilization
        {
            get;
            private set;
        }
        public string memoryUtilization
        {
            get;
            private set;
        }

        public double CPU { get; set; }
        public double Mem { get; set; }

        public void GetNextValue()
        {
            // Any exception is swallowed and the earlier values stay; if the memory read fails,
            // CPU has already been updated.
            try
            {
                // The counter value is divided by the processor count, so 200 on 4 processors
                // gives 50, shown as "50.00%".
                if (cpuPerformance != null)
                {
                    //Cpu总占用率来自Counter:Processor类
                    //Cpu某进程的占用率来自Counter:Process类  
                    CPU = cpuPerformance.NextValue() / Environment.ProcessorCount;
                    CPUUtilization = CPU.ToString("#0.00") + "%";
                }
                else
                {
                    CPU = 0;
                    // A missing counter yields the text "0" with no percent sign.
                    CPUUtilization = "0";
                }
                if (memoryPerformance != null)
                {
                    //此服务占用的内存量 
                    Mem = memoryPerformance.NextValue();
                    memoryUtilization = Common.FormatBytes((long)Mem);
                }
                else
                {
                    Mem = 0;
                    memoryUtilization = "0";
                }
            }
            catch
            {
            }
        }

        public override string ToString()
        {
            // Both strings stay null until GetNextValue has set them, so an unsampled object
            // prints as empty.
            if (!String.IsNullOrEmpty(CPUUtilization) && !String.IsNullOrEmpty(memoryUtilization))
            {
                return String.Format("CPU:{0},Mem:{1}", CPUUtilization, memoryUtilization);
            }else
                return "";
        }
    }
}
