/*
 * Stores and reads GridFS files and seeds initial records in the MongoDB database exposed by
 * DataBaseConfig.DataBase. The file methods check their name and data arguments first. When those
 * are null or empty they return false, null or nothing without touching the database. Reads and
 * appends move bytes through a 1024-byte buffer. The seeding methods create a default admin group,
 * account and rights record, and a local probe record, each through its own access class.
 */
using System;
using System.IO;
using System.ServiceProcess;
using RennoNor.MitaLix.Common;
using MongoDB.Bson;
using MongoDB.Driver;
using MongoDB.Driver.Builders;
using MongoDB.Driver.GridFS;

namespace RennoNor.MitaLix.CoreServerData
{
    public class Helper
    {
        public static string GetMongoId()
        {
            // Returns the new ObjectId as its 24-character hex string, used here as the _id of
            // seeded records.
            return ObjectId.GenerateNewId().ToString();
        }

        /// <summary>
        /// 保存文件
        /// </summary>
        /// <param name="fileName">文件名</param>
        /// <param name="s">流</param>
        /// <returns>成功：true　失败：false</returns>
        public static bool SaveFile(string fileName, Stream s)
        {
            if (!string.IsNullOrEmpty(fileName) && s != null)
            {
                var g = DataBaseConfig.DataBase.GridFS;
                // The upload is stored under fileName, and success means Upload returned file
                // info.
                var info = g.Upload(s, fileName);
                return info != null;
            }
            return false;
        }

        /// <summary>
        /// 追加数据到指定文件。
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="data"></param>
        public static void AppendFile(string fileName, byte[] data)
        {
            if (!string.IsNullOrEmpty(fileName) && data != null)
            {
                using (var ms = new MemoryStream(data))
                {
                    // Opened in Append mode, so the bytes go after any existing content of the
                    // named file. An empty array writes nothing, but the file is still opened.
                    using (MongoGridFSStream stream = DataBaseConfig.DataBase.GridFS.Open(fileName, FileMode.Append, FileAccess.ReadWrite))
                    {
                        int totalcount = 0;
                        int readcount = 1024;
                        byte[] buffer = new byte[readcount];
                        // Copies in chunks of up to 1024 bytes, so a 2500-byte array goes out as
                        // 1024, 1024 and 452 bytes.
                        while ((totalcount = ms.Read(buffer, 0, readcount)) > 0)
                        {
                            stream.Write(buffer, 0, totalcount);
                        }
                    }
                }
            }
        }

        public static void DeleteFileByName(string fileName)
        {
            if (!string.IsNullOrEmpty(fileName))
            {
                var g = DataBaseConfig.DataBase.GridFS;
                g.Delete(fileName);
            }
        }

        /// <summary>
        /// 根据文件名称获取文件
        /// </summary>
        /// <param name="filename">文件名称</param>
        /// <returns>成功:文件的字节数组 失败：null</returns>
        public static byte[] GetFileByName(string filename)
        {
            if (!string.IsNullOrEmpty(filename))
            {
                using (MongoGridFSStream stream =
                    DataBaseConfig.DataBase.GridFS.OpenRead(filename))
                {
                    // The whole file is collected in memory, so its full size is held as one
                    // array.
                    if (stream != null)
                    {
                        var bts = new byte[1024];
                        int readcount = 0;
                        using (var ms = new MemoryStream())
                        {
                            while ((readcount = stream.Read(bts, 0, bts.Length)) > 0)
                            {
                                ms.Write(bts, 0, readcount);
                            }
                            return ms.ToArray();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 创建admin用户。
        /// </summary>
        public static void CreateAdmin()
        {
            //UserGroup
            UserGroup group = new UserGroup();
            // The group gets a fresh id here so that the rights record below can point at it.
            group._id = Helper.GetMongoId();
            group.Name = "admin";
            group.Description = "Workspace for system administrators.";
            UserGroupAccess.Save(group);

            //Employee
            UserAccount admin = new UserAccount();
            admin.AccountName = "admin";
            admin.Pwd = "admin";
            admin.Activate = true;
            admin.Source = AccountType.Loacl;
            admin.Disabled = false;
            admin.Description = "System Administrator ( default ). The privilege of this account cannot be changed, nor this account be deleted.";
            admin.Pic = new System.Collections.Generic.List<int>();
            UserAccountAccess.Save(admin);

            //Right
            AccountRight right = new AccountRight();
            right.UserGroupId = group._id;
            right.UserAccountId = admin._id;
            right.DevOperPermit = "RW";
            right.ModuleOperPermit = "RW";
            AccountRightAccess.Save(right);
        }

        /// <summary>
        /// 创建LocalProbe
        /// </summary>
        /// <param name="probeMAC"></param>
        public static void CreateLocalProbe(string probeMAC)
        {
            // Seeds one probe with the given MAC, bound to localhost with SN "local", marked
            // active and auto-discovering. It has an Interval of 1800 and an activation time of
            // now.
            ProbeBaseAccess.SaveProbe(new ProbeBase()
            {
                ActiveTime = DateTime.Now,
                Description = "",
                MAC=probeMAC,
                Active = true,
                ActiveIP = "localhost",
                SN = "local",
                Name = "Local Probe",
                _id = GetMongoId(),
                AutoDiscover=true,
                Interval=1800,
                Location="",               
            });
        }

        
    }
}
