using System;
using System.ComponentModel;
using System.Threading.Tasks;

namespace MeltaFen.ExternalContactFactories
{
    /// <summary>
    /// Runs calls on the thread that created it, through that thread's WPF dispatcher, for those
    /// (such as the contact search index builder) that marshal through ISynchronizeInvoke.
    /// </summary>
    internal class Dispatcher : ISynchronizeInvoke
    {
        private readonly System.Windows.Threading.Dispatcher mDispatcher = System.Windows.Threading.Dispatcher.CurrentDispatcher;

        public bool InvokeRequired
        {
            get { return !mDispatcher.CheckAccess(); }
        }

        public IAsyncResult BeginInvoke(Delegate method, object[] args)
        {
            return mDispatcher.BeginInvoke(method, args).Task;
        }

        public object EndInvoke(IAsyncResult result)
        {
            Task task = (Task)result;
            task.Wait();
            Task<object> withResult = task as Task<object>;
            return withResult == null ? null : withResult.Result;
        }

        public object Invoke(Delegate method, object[] args)
        {
            return mDispatcher.Invoke(method, args);
        }
    }
}
