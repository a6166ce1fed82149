/*
 * Keeps a single process-wide instance that exposes a static list of BaseUserLoginStatus entries,
 * each pairing a status id with a user account id. It also exposes two lock objects. Because the
 * list is static, every access through Singleton shares the same collection. List is not
 * synchronized itself, so the exposed locks are the only shared means this class offers to
 * serialize changes to it.
 */
using System;
using System.Web.SessionState;
using RennoNor.MitaLix.CoreServerWeb.DeviceManager;
using RennoNor.MitaLix.CoreServerWeb.Common;
using System.Collections.Generic;

namespace RennoNor.MitaLix.CoreServerWeb.Common
{
    public class UserLoginStatusLinsener : IDisposable, IRequiresSessionState
    {
        private bool alreadyDisposed;
        private readonly object baseLock = new object();
        private readonly object lockObj = new object();

        private static readonly List<BaseUserLoginStatus> baseUserLoginStatusList = new List<BaseUserLoginStatus>();

        DeviceManagerClient client = DataPool.DevClient;

        private UserLoginStatusLinsener()
        {
        }

        /// <summary>
        /// Built once by the static initializer; the private constructor stops any other instance
        /// from being created.
        /// </summary>
        private static readonly UserLoginStatusLinsener listener = new UserLoginStatusLinsener();

        public object LockObj
        {
            get { return lockObj; }
        }

        public object BaseLock
        {
            get { return baseLock; }
        }

        public static UserLoginStatusLinsener Singleton
        {
            get { return listener; }
        }


        public List<BaseUserLoginStatus> BaseUserLoginStatusList
        {
            get { return baseUserLoginStatusList; }
        }

        public class BaseUserLoginStatus
        {
            public string statusID { get; set; }

            public string UserAccountId { get; set; }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only sets the flag and releases nothing, so repeated calls have no further effect.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (!alreadyDisposed)
            {
                alreadyDisposed = true;
            }
        }

        ~UserLoginStatusLinsener()
        {
            Dispose(false);
        }
    }
}
