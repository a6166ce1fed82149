/*
 * Derives a device's stack members from two XML tables in two passes. The first pass creates one
 * StackInfo per StackPortEntry Item that has ports, carrying its index, start port and port count.
 * The second pass walks StackEntry and copies each Item's StackProductID onto the StackInfo with
 * the same Index. A Cause attribute other than Constant.Cause_Success on either table makes the
 * whole result null, and so does any exception.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using RennoNor.MitaLix.Common.Tools;
using RennoNor.MitaLix.CoreServerData;

namespace RennoNor.MitaLix.AbstractDevices.Sensor
{
    public class StackInfoManage
    {
        public static List<StackInfo> StackInfoAnalyze(string strResultXml)
        {
            try
            {
                List<StackInfo> stackInfos = new List<StackInfo>();

                XElement treeRootStackPort = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Stack/StackPortEntry");

                // A table with no Cause attribute is treated as successful.
                if (treeRootStackPort != null && treeRootStackPort.Attribute("Cause") != null && treeRootStackPort.Attribute("Cause").Value != Constant.Cause_Success)
                {
                    return null;
                }

                if (treeRootStackPort != null)
                {
                    foreach (XElement xe in treeRootStackPort.Elements("Item"))
                    {
                        // Only an explicit NumberOfPorts of "0" excludes an Item; an Item lacking
                        // the attribute is kept with NumberOfPorts unset.
                        if (xe.Attribute("NumberOfPorts") == null || xe.Attribute("NumberOfPorts").Value != "0")
                        {
                            StackInfo stackInfo = new StackInfo();
                            if (xe.Attribute("Index") != null)
                            {
                                stackInfo.Index = CommonUtils.ObjectToInt32(xe.Attribute("Index").Value);
                            }
                            if (xe.Attribute("StartPort") != null)
                            {
                                stackInfo.StartPort = CommonUtils.ObjectToInt32(xe.Attribute("StartPort").Value);
                            }
                            if (xe.Attribute("NumberOfPorts") != null)
                            {
                                stackInfo.NumberOfPorts = CommonUtils.ObjectToInt32(xe.Attribute("NumberOfPorts").Value);
                            }

                            stackInfos.Add(stackInfo);
                        }
                    }
                }

                XElement treeRootStack = XmlUtils.GetXElementByPath(strResultXml, "./Profile/Sensor_Stack/StackEntry");

                if (treeRootStack != null && treeRootStack.Attribute("Cause") != null && treeRootStack.Attribute("Cause").Value != Constant.Cause_Success)
                {
                    return null;
                }

                if (treeRootStack != null)
                {
                    foreach (XElement xe in treeRootStack.Elements("Item"))
                    {
                        // StackEntry only enriches members found in the first pass. An index with
                        // no match is ignored, and without a StackPortEntry table the list stays
                        // empty.
                        foreach (StackInfo stackInfo in stackInfos)
                        {
                            if (xe.Attribute("Index") == null ||
                                stackInfo.Index != CommonUtils.ObjectToInt32(xe.Attribute("Index").Value))
                            {
                                continue;
                            }

                            if (xe.Attribute("StackProductID") != null)
                            {
                                stackInfo.DeviceType = xe.Attribute("StackProductID").Value;
                            }

                            // Stops at the first StackInfo with a matching Index, so with
                            // duplicate indices only the earliest one gets the DeviceType.
                            break;
                        }
                    }
                }

                // Returns an empty list when neither table is present.
                return stackInfos;
            }
            catch
            {
                return null;
            }
        }
    }
}
