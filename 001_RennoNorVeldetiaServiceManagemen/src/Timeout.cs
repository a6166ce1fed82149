using System;

namespace RennoNor.Veldetia
{
    /// <summary>
    /// The answer of a piece of work run under <see cref="Timeout"/>.
    /// </summary>
    public class ReturnModel
    {
        public bool result;
    }

    /// <summary>
    /// Runs a piece of work on another thread and waits for it no longer than a given time.
    /// </summary>
    public class Timeout
    {
        private readonly Func<object, ReturnModel> work;
        private readonly object argument;

        /// <summary>
        /// What the work returned; null while it has not finished or when it failed.
        /// </summary>
        public ReturnModel returnModel;

        public Timeout(Func<object, ReturnModel> work, object argument)
        {
            this.work = work;
            this.argument = argument;
        }

        /// <summary>
        /// Starts the work and waits for it; true when the time ran out first. Work that throws
        /// counts as finished, with no model.
        /// </summary>
        public bool DoWithTimeout(TimeSpan timeout)
        {
            var task = System.Threading.Tasks.Task.Factory.StartNew(() => returnModel = work(argument));
            try
            {
                return !task.Wait(timeout);
            }
            catch (AggregateException)
            {
                returnModel = null;
                return false;
            }
        }
    }
}
