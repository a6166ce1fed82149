/*
 * Fills in the local interface name for each OSPF neighbor record by looking up the neighbor's IP
 * in OspfIfNameAccess. InsertOspfSensor resolves what it can and saves the whole list. Records it
 * cannot resolve keep isCompleted false. NbrInterfaceAnalyse then waits three minutes in the
 * background, reloads the records for the pbsn and finishes every incomplete one. On discovery
 * start it first calls OspfIfNameAccess.DeleteByPbsn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;
using RennoNor.MitaLix.CoreServerData;
using RennoNor.MitaLix.Common;

namespace RennoNor.MitaLix.CoreServer
{
    public class OspfAnalyse
    {
        /// <summary>
        /// A null or empty list does nothing. The list is saved in one batch, so an exception from
        /// any lookup skips the save for every record and is only logged.
        /// </summary>
        public static void InsertOspfSensor(List<OspfNbrSensor> list)
        {
            try
            {
                if (list != null && list.Any())
                {
                    string Pbsn, DevId, ipAddress;
                    OspfIfName ospfIfName;
                    PermDevice permDevice;
                    foreach (var sensor in list)
                    {
                        Pbsn = sensor.Pbsn;
                        DevId = sensor.DevId;
                        ipAddress = sensor.Address;

                        // Replaces a null Ip2IfName with an empty list before the record is saved.
                        if (sensor.Ip2IfName == null)
                        {
                            sensor.Ip2IfName = new List<IP2IfName>();
                        }

                        // Every record restarts as incomplete with "Analyzing", so the later
                        // background pass retries any record this loop cannot resolve.
                        sensor.isCompleted = false;
                        sensor.Interface = "Analyzing";
                        ospfIfName = OspfIfNameAccess.FindOspfIfNameByNbrIp(Pbsn, ipAddress, DevId);
                        if (ospfIfName != null)
                        {
                            sensor.isCompleted = true;
                            sensor.Interface = ospfIfName.ifName;
                        }
                        else if(!sensor.isCompleted)
                        {
                            // isCompleted is always false when this branch runs. An IP with no
                            // known device is labelled "Analysis Failed", but the flag stays
                            // false, so the background pass still retries it.
                            permDevice = PermDeviceAccess.GetDeviceByIP(sensor.Pbsn, ipAddress);
                            if (permDevice == null)
                            {
                                //找不到邻居，将Interface字段修改为'Analysis Failed'后直接保存到数据库
                                sensor.Interface = "Analysis Failed";
                            }
                        }
                    }
                    // Unresolved records are saved too, along with their "Analyzing" or "Analysis
                    // Failed" text.
                    OspfInfoAccess.SaveBatch(list);
                }
            }
            catch (Exception ex)
            {
                Diagnose.Singleton.WriteMsg("InsertOspfSensor exception！！！", DiagnoseGrade.Error, true);
                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error, true);

            }
        }

        /// <summary>
        /// A null or empty pbsn does nothing. discoveryStart only decides whether stored names are
        /// deleted first and which word appears in the log text.
        /// </summary>
        public static void NbrInterfaceAnalyse(string pbsn, bool discoveryStart)
        {
            var msg = discoveryStart == true ? "Start" : "Finiashed";
            if (!string.IsNullOrEmpty(pbsn))
            {
                if (discoveryStart)
                {
                    OspfIfNameAccess.DeleteByPbsn(pbsn, false);
                }
                // The method returns at once, and the analysis runs later on a background task.
                Task.Factory.StartNew(() =>
                {
                    //等待3.0分钟，防止数据同步之后再重新分析
                    System.Threading.Thread.Sleep(1000 * 60 * 3);

                    var list = OspfInfoAccess.GetOspfByPbsn(pbsn);

                    if (list != null && list.Any())
                    {
                        foreach (var sensor in list)
                        {
                            try
                            {
                                // Completed records are skipped. Each incomplete record is marked
                                // completed with "Analysis Failed" before the lookup, so a missing
                                // match still ends the retry.
                                if (!sensor.isCompleted)
                                {
                                    sensor.isCompleted = true;
                                    sensor.Interface = "Analysis Failed";
                                    var ospfIfName = OspfIfNameAccess.FindOspfIfNameByNbrIp(sensor.Pbsn, sensor.Address, sensor.DevId);
                                    if (ospfIfName != null)
                                    {
                                        sensor.Interface = ospfIfName.ifName;
                                    }
                                    // Each record is saved on its own inside its own try, so one
                                    // failure does not stop the rest.
                                    OspfInfoAccess.Save(sensor);
                                }
                            }
                            catch (Exception ex)
                            {
                                Diagnose.Singleton.WriteMsg("！！！NbrInterfaceAnalyse" + msg + " Exception！！！", DiagnoseGrade.Error, true);
                                Diagnose.Singleton.WriteException(ex, DiagnoseGrade.Error, true);
                            }
                        }
                    }

                });
            }
        }
    }
}
