/*
 * Process-wide generator of hex string IDs shaped like MongoDB ObjectIds: seconds since the Unix
 * epoch, three hash bytes of the machine name, the low 16 bits of the process ID, and a 24-bit
 * counter that starts at a random value. Callers get the one instance through Generator, then call
 * GetNewId.
 */
using System;
using System.Text;
using System.Diagnostics;

namespace RennoNor.MitaLix.CoreServerData
{
    class IDBuilder
    {
        /// <summary>
        /// The Unix epoch in UTC, the base for the seconds part of each ID.
        /// </summary>
        private DateTime timeStamp = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        private int increment;
        private int machine;
        private int pid;
        private object counterLock = new object();

        private IDBuilder()
        {
            Random generator = new Random((int)DateTime.UtcNow.Ticks);
            increment = generator.Next(0, 0xffffff);

            pid = Process.GetCurrentProcess().Id & 0xffff;

            var name = System.Environment.MachineName;
            var md5 = System.Security.Cryptography.MD5.Create();
            byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(name));
            machine = (hash[0] << 16) + (hash[1] << 8) + hash[2];
        }

        private static object lockObj = new object();

        private static IDBuilder builder = null;

        public static IDBuilder Generator
        {
            get
            {
                // The lock makes concurrent first calls share a single instance, so all callers
                // draw from one counter.
                lock (lockObj)
                {
                    if (builder == null)
                    {
                        builder = new IDBuilder();
                    }
                }
                return builder;
            }
        }

        public string GetNewId()
        {
            int inc = 0;
            lock (counterLock)
            {
                increment++;
                // Keeps the counter to 24 bits. For example, 0xFFFFFF + 1 = 0x1000000 masks to 0,
                // so it wraps instead of widening the field.
                increment = increment & 0x00ffffff;
                inc = increment;
            }
            int timestamp = (int)Math.Floor((DateTime.Now.ToUniversalTime() - timeStamp).TotalSeconds);
            // The fields are padded to 6, 4 and 6 hex digits, and the timestamp is unpadded, so a
            // current timestamp of 8 hex digits gives a 24-character lowercase ID.
            return string.Format("{0:X}{1:X6}{2:X4}{3:X6}", timestamp, machine, pid, inc).ToLower();
        }
    }
}
