/*
 * Construction starts a background thread that calls the function and then the callback with the
 * same argument array, so the callback runs off the caller's thread and only after the function
 * returns.
 */
using System.Threading;

namespace GCalEditor.GCalMng
{
    /// <summary>
    /// Runs one function on a new thread, then its callback on that same thread.
    /// </summary>
    public class ThreadObject
    {
        public delegate void ThreadFunc(params object[] args);
        public delegate void CallbackDelegateFunc(params object[] args);

        private ThreadFunc _func;
        private CallbackDelegateFunc _callback;
        private object[] _args;

        public ThreadObject(ThreadFunc func, CallbackDelegateFunc callback, object[] args)
        {
            _func = func;
            _callback = callback;
            _args = args;

            Thread thread = new Thread(new ThreadStart(Run));
            // A background thread does not keep the process alive when the program exits.
            thread.IsBackground = true;
            thread.Start();
        }

        private void Run()
        {
            _func(_args);
            _callback(_args);
        }
    }
}
