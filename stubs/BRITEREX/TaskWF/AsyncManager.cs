// Stand-in for the host framework's background task runner (BRITEREX.TaskWF.AsyncManager and
// AsyncContext): BeginInvoke runs the work on a background thread, StopInvoke asks it to stop,
// CallView runs on the thread (UI) that created the manager.
using System;
using System.Collections.Generic;
using System.Threading;

namespace BRITEREX.TaskWF
{
    public class AsyncContext
    {
        /// <summary>Set by StopInvoke; the work checks it and returns early.</summary>
        public bool NeedStop { get; internal set; }
    }

    public class AsyncManager
    {
        private readonly Action<Exception> _onError;
        private readonly SynchronizationContext _view;
        private readonly Dictionary<Delegate, AsyncContext> _running = new Dictionary<Delegate, AsyncContext>();

        public AsyncManager(Action<Exception> onError)
        {
            _onError = onError;
            _view = SynchronizationContext.Current;
        }

        public bool IsRunning(Action<AsyncContext> work) { return Running(work); }
        public bool IsRunning<T1>(Action<AsyncContext, T1> work) { return Running(work); }
        public bool IsRunning<T1, T2>(Action<AsyncContext, T1, T2> work) { return Running(work); }
        public bool IsRunning<T1, T2, T3>(Action<AsyncContext, T1, T2, T3> work) { return Running(work); }
        public void StopInvoke(Action<AsyncContext> work) { Stop(work); }
        public void StopInvoke<T1>(Action<AsyncContext, T1> work) { Stop(work); }
        public void StopInvoke<T1, T2>(Action<AsyncContext, T1, T2> work) { Stop(work); }
        public void StopInvoke<T1, T2, T3>(Action<AsyncContext, T1, T2, T3> work) { Stop(work); }

        private bool Running(Delegate work)
        {
            lock (_running)
            {
                return _running.ContainsKey(work);
            }
        }

        private void Stop(Delegate work)
        {
            lock (_running)
            {
                AsyncContext context;
                if (_running.TryGetValue(work, out context))
                {
                    context.NeedStop = true;
                }
            }
        }

        public System.Threading.Tasks.Task BeginInvoke(Action<AsyncContext> work)
        {
            return Run(work, c => work(c));
        }

        public System.Threading.Tasks.Task BeginInvoke<T1>(Action<AsyncContext, T1> work, T1 a)
        {
            return Run(work, c => work(c, a));
        }

        public System.Threading.Tasks.Task BeginInvoke<T1, T2>(Action<AsyncContext, T1, T2> work, T1 a, T2 b)
        {
            return Run(work, c => work(c, a, b));
        }

        public System.Threading.Tasks.Task BeginInvoke<T1, T2, T3>(Action<AsyncContext, T1, T2, T3> work, T1 a, T2 b, T3 c3)
        {
            return Run(work, c => work(c, a, b, c3));
        }

        private System.Threading.Tasks.Task Run(Delegate key, Action<AsyncContext> body)
        {
            AsyncContext context = new AsyncContext();
            lock (_running)
            {
                _running[key] = context;
            }
            return System.Threading.Tasks.Task.Run(() =>
            {
                try
                {
                    body(context);
                }
                catch (Exception ex)
                {
                    if (_onError == null)
                    {
                        throw;
                    }
                    CallView(_onError, ex);
                }
                finally
                {
                    lock (_running)
                    {
                        AsyncContext current;
                        if (_running.TryGetValue(key, out current) && current == context)
                        {
                            _running.Remove(key);
                        }
                    }
                }
            });
        }

        public void CallView(Action action)
        {
            if (_view == null || _view == SynchronizationContext.Current)
            {
                action();
            }
            else
            {
                _view.Send(_ => action(), null);
            }
        }

        public void CallView<T>(Action<T> action, T a)
        {
            CallView(() => action(a));
        }

        public void CallView<T1, T2>(Action<T1, T2> action, T1 a, T2 b)
        {
            CallView(() => action(a, b));
        }
    }
}
