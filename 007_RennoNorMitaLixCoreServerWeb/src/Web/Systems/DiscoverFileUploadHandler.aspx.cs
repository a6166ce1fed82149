/*
 * Parses an uploaded text file of discovery targets, one comma-separated line per target, into
 * DiscoverListPara items. Each item holds an IP range or subnet, an SNMP version and its
 * credentials. Parsing stops at the first bad line. Only when every line is valid and the address
 * total stays at 5000 or below are the list and the file name stored in session for later
 * discovery steps. The reply is always a brace-wrapped error/number/line text built in
 * ProcessRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Net;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.IO;
using System.Web.SessionState;

using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using RennoNor.MitaLix.CoreServerWeb.Web;

namespace RennoNor.MitaLix.CoreServerWeb.Web.Systems
{
    /// <summary>
    /// IRequiresSessionState gives the handler session access, which it needs to store the parsed
    /// list.
    /// </summary>
    public class DiscoverFileUploadHandler : IHttpHandler, IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";

            HttpFileCollection files = context.Request.Files;

            string error = string.Empty;
            string number = string.Empty;
            string display = string.Empty;
            string fileName = string.Empty;
            List<DiscoverListPara> Paras = new List<DiscoverListPara>();

            // Counts every line read, blank ones included, so a reported line number matches the
            // file.
            int line = 0;
            // Running total of addresses across all accepted lines, checked against 5000 after
            // each one.
            int iTotalIP = 0;

            bool hasError = false;


            try
            {
                // Only the first posted file is parsed. With no file, nothing is parsed, and the
                // session receives an empty list and an empty file name.
                if (files.Count > 0)
                {
                    HttpPostedFile file = files[0];

                    fileName = file.FileName;

                    byte[] reader = new byte[file.ContentLength];
                    Stream s = file.InputStream;
                    s.Read(reader, 0, file.ContentLength);
                    s.Position = 0;
                    // The stream is rewound after the byte read so the reader starts from the
                    // beginning. Text is decoded with Encoding.Default, which also limits
                    // credential length in checkLengthAndNull.
                    StreamReader myReader = new StreamReader(s, System.Text.Encoding.Default);


                    while (myReader.Peek() != -1)
                    {
                        line++;

                        DiscoverListPara para = new DiscoverListPara();
                        para.IPVersion = IPVersionType.V4;

                        string linestr = myReader.ReadLine();
                        display += linestr + "|";
                        // Blank lines are skipped without error; they are counted but never
                        // produce a para.
                        if ( !string.IsNullOrEmpty(linestr) )
                        {
                            // Fields are taken as split, without trimming. Every line needs at
                            // least four fields: IP, version and two more.
                            List<string> parstr = linestr.Split(',').Select(item => item).ToList();
                            int len = parstr.Count;
                            if ( len < 4 )
                            {
                                hasError = true;
                                break;
                            }

                            #region Ip part
                            string ip = parstr[0];
                            if (ip.IndexOf("-") != -1)//V4 zone
                            {
                                //Range
                                IPAddress staddress = null;
                                IPAddress enaddress = null;
                                string[] ips = ip.Split('-');
                                if ( !System.Net.IPAddress.TryParse(ips[0], out staddress) )
                                {
                                    hasError = true;
                                    break;
                                }
                                if( !System.Net.IPAddress.TryParse(ips[1], out enaddress) )
                                {
                                    hasError = true;
                                    break;
                                }

                                // Converts both ends to 32-bit numbers so their order can be
                                // checked; a range whose start is above its end is rejected.
                                uint inx = ipTint(staddress.ToString());
                                uint iny = ipTint(enaddress.ToString());

                                if( inx > iny)
                                {
                                    hasError = true;
                                    break;
                                }

                                para.CoverageType = IPCoverageType.Range;
                                para.IPPara = string.Format("{0}-{1}", staddress, enaddress);
                                iTotalIP += calculateIP( staddress.ToString(), enaddress.ToString() );
                            }
                            else if (ip.IndexOf("/") != -1)//V4 subnet
                            {
                                //Subnet
                                Regex regSubnet = new Regex("^((([01]?[0-9]{1,2})|(2[0-4][0-9])|(25[0-5]))[.]){3}(([0-1]?[0-9]{1,2})|(2[0-4][0-9])|(25[0-5]))\\/([0-9]|([1-2][0-9])|(3[0-2]))$");
                                // A slash means a subnet: a dotted quad with octets 0 to 255 and a
                                // prefix of 0 to 32, checked by the pattern.
                                if (!regSubnet.IsMatch(ip))
                                {
                                    hasError = true;
                                    break;
                                }

                                para.CoverageType = IPCoverageType.Subnet;
                                para.IPPara = ip;
                                // Adds 2 to the power of the host bits, so /24 adds 256. /0 and /1
                                // overflow Int32, and the exception is caught below and returned
                                // as the error.
                                iTotalIP += Convert.ToInt32(Math.Pow(2, (32 - Convert.ToInt32(ip.Split('/')[1]) ) ) );
                            }
                            else
                            {
                                //single
                                IPAddress ipaddress = null;
                                if ( !IPAddress.TryParse(ip, out ipaddress) )
                                {
                                    hasError = true;
                                    break;
                                }

                                // A single address is stored as a Range from itself to itself and
                                // counts as 1.
                                para.CoverageType = IPCoverageType.Range;
                                para.IPPara = string.Format("{0}-{1}", ipaddress, ipaddress);
                                iTotalIP += calculateIP(ipaddress.ToString(), ipaddress.ToString());
                            }
                            #endregion

                            #region version
                            // Version is trimmed and upper-cased, so v2 is accepted, and it must
                            // be V1, V2 or V3. V2 maps to SNMPVersion.V2.
                            string sVersion = parstr[1].Trim().ToUpper();
                            string[] vers = { "V1", "V2", "V3" };
                            if (string.IsNullOrEmpty(sVersion) || !vers.Contains( sVersion.Trim() ) )
                            {
                                hasError = true;
                                break;
                            }

                            para.SnmpVersion = sVersion == "V3" ? 
                                                 DeviceManager.SNMPVersion.V3 
                                                 : sVersion == "V1" ? SNMPVersion.V1 
                                                 : SNMPVersion.V2;
                            #endregion
                            if (para.SnmpVersion != SNMPVersion.V3)
                            {
                                #region v1, v2c

                                string readComm = parstr[2];
                                string writeComm = parstr[3];
                                // Both communities must be non-empty and at most 32 bytes.
                                if ( !checkLengthAndNull(writeComm, readComm) )
                                {
                                    hasError = true;
                                    break;
                                }

                                // Fields after the fourth may exist only if empty, which allows
                                // trailing commas. The inner break leaves only the for loop, so
                                // hasError is checked again to leave the line loop.
                                if( len > 4 )
                                {
                                    for (int i = 4; i < len; i++)
                                    {
                                        if (!string.IsNullOrEmpty(parstr[i]))
                                        {
                                            hasError = true;
                                            break;
                                        }
                                    }

                                    if (hasError)
                                        break;
                                }


                                // Slot 0 holds read and write communities joined by
                                // Constant.SplitMark, and slot 1, the V3 slot, stays empty. The V3
                                // branch uses the reverse layout.
                                List<string> configs = new List<string>();
                                configs.Add(string.Format("{0}{1}{2}", readComm, Constant.SplitMark, writeComm));
                                configs.Add(string.Empty);

                                para.SNMPConfig = configs;

                                #endregion
                            }
                            else
                            {
                                #region V3

                                List<string> configs = new List<string>();
                                configs.Add(string.Empty);
                                StringBuilder snmpV3Params = new StringBuilder();

                                //Simple
                                string user = parstr[2].Trim(); 
                                string level = parstr[3].Trim().ToLower(); //AuthSecurityLevel
                                // The level is lower-cased, so matching ignores case. noAuthNoPriv
                                // needs 4 fields, authNoPriv 6 and authPriv 8, and any other level
                                // is rejected.
                                if ( !checkLengthAndNull(user, level) 
                                    || !(   ("noAuthNoPriv".ToLower().Equals(level) && (len >= 4)) 
                                        || ("authNoPriv".ToLower().Equals(level) && (len >= 6))
                                        || ("authPriv".ToLower().Equals(level) && (len >= 8))) )
                                {
                                    hasError = true;
                                    break;
                                }

                                // readCount marks where the required fields end; everything past
                                // it must be empty.
                                int readCount = 4;
                                snmpV3Params.Append(user);
                                // Auth fields 4 and 5 are read for authNoPriv and authPriv. The
                                // protocol must be MD5 or SHA, and the password must be 1 to 32
                                // bytes.
                                if (parstr.Count >= 6 && !"noAuthNoPriv".ToLower().Equals(level)) /// Moderate or MD5/SHA pass is needed
                                {
                                    readCount = 6;

                                    string AuthProtocol = parstr[4].Trim().ToUpper();
                                    //Authentication Password is needed
                                    if ((!"MD5".Equals(AuthProtocol) && !"SHA".Equals(AuthProtocol)) || !checkLengthAndNull(parstr[5]))
                                    {
                                        hasError = true;
                                        break;
                                    }
                                    snmpV3Params.Append(Constant.SplitMark + AuthProtocol + Constant.SplitMark + parstr[5]);
                                }
                                // Privacy fields 6 and 7 are read only for authPriv. The protocol
                                // must be DES or AES, and the password must be 1 to 32 bytes.
                                if (parstr.Count >= 8 && "authPriv".ToLower().Equals(level)) /// Difficult or DES/AES pass is needed
                                {
                                    readCount = 8;

                                    string PrivacyProtocol = parstr[6].Trim().ToUpper();
                                    //MPW is needed
                                    if ((!"DES".Equals(PrivacyProtocol) && !"AES".Equals(PrivacyProtocol)) || !checkLengthAndNull(parstr[7]))
                                    {
                                        hasError = true;
                                        break;
                                    }
                                    snmpV3Params.Append(Constant.SplitMark + PrivacyProtocol + Constant.SplitMark + parstr[7]);
                                }

                                if (len > readCount)
                                {
                                    for (int i = readCount; i < len; i++)
                                    {
                                        if (!string.IsNullOrEmpty(parstr[i]))
                                        {
                                            hasError = true;
                                            break;
                                        }
                                    }

                                    if (hasError)
                                        break;
                                }

                                // Builds user, then SplitMark with protocol and password for each
                                // level present. For example, authPriv gives user, auth protocol,
                                // auth password, privacy protocol and privacy password in that
                                // order.
                                configs.Add(snmpV3Params.ToString());
                                para.SNMPConfig = configs;

                                #endregion 
                            }

                            Paras.Add(para);

                            // The limit is checked after the para is added. Crossing it stops
                            // parsing, sets number to >5000 and leaves hasError false, so no line
                            // is reported and nothing is stored in session.
                            if (iTotalIP > 5000)
                            {
                                number = ">5000";
                                break;
                            }
                        }
                    }

                    myReader.Close();
                    s.Close();
                    s = null;
                    myReader = null;
                }

                // Session is written only when no line failed and the limit was not crossed.
                // Otherwise an earlier stored list stays as it was.
                if (!hasError && string.IsNullOrEmpty(number))
                {
                    CommonMethods.SetDiscoverParaSession("SESSION_DISCOVERPARAS", Paras);
                    CommonMethods.SetSession("SESSION_DISCOVERFILENAME", fileName);

                }
            }
            catch (Exception ex)
            {
                // Any exception, such as an overflow from a /0 subnet, is returned as the error
                // text. Session is not written.
                error = ex.Message;
            }

            // The line number is filled in only for a format error; error and number are empty
            // when they do not apply.
            string responsestr = string.Format("error:\"{0}\",number:\"{1}\",line:\"{2}\"", error, number, (hasError ? line.ToString() : ""));

            context.Response.Write("{" + responsestr + "}");
        }

        /// <summary>
        /// Counts addresses from start to end inclusive, in either order. Results above
        /// Int32.MaxValue throw.
        /// </summary>
        public int calculateIP( string StartIp, string EndIp )
        {
            uint s = ipTint(StartIp);
            uint e = ipTint(EndIp);

            return Convert.ToInt32(e >= s ? e - s + 1 : s - e + 1); 
        }

        public uint ipTint(string ipStr)
        {
            string[] strs = ipStr.Split('.');
            uint ipcode = 0xFFFFFF00 | byte.Parse(strs[3]);
            ipcode = ipcode & 0xFFFF00FF | (uint.Parse(strs[2]) << 8);
            ipcode = ipcode & 0xFF00FFFF | (uint.Parse(strs[1]) << 16);
            ipcode = ipcode & 0x00FFFFFF | (uint.Parse(strs[0]) << 24);
            return ipcode;
        }

        /// <summary>
        /// Inverse of ipTint: 0x0A00000A becomes 10.0.0.10.
        /// </summary>
        public string intTip(uint ipcode)
        {
            byte s1 = (byte)((ipcode & 0xff000000) >> 24);
            byte s2 = (byte)((ipcode & 0x00ff0000) >> 16);
            byte s3 = (byte)((ipcode & 0x0000ff00) >> 8);
            byte s4 = (byte)(ipcode & 0x000000ff);
            string outputstr = string.Format("{0}.{1}.{2}.{3}", s1, s2, s3, s4);
            return outputstr;
        }

        /// <summary>
        /// True only when every value is non-empty and at most 32 bytes in Encoding.Default. It
        /// stops at the first failing value, and returns true when no values are passed.
        /// </summary>
        public bool checkLengthAndNull(params string[] list)
        {
            bool isSuccess = true;
            for (int i = 0; i < list.Length; i++)
            {
                string value = list[i];
                if (string.IsNullOrEmpty(value) || Encoding.Default.GetByteCount(value) > 32)
                {
                    isSuccess = false;
                    break;
                }
            }

            return isSuccess;
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }

    }
}
