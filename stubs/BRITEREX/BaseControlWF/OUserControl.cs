// Stand-in for the host framework's base user control: a UserControl that runs registered
// handlers on timers (always, or only while the control is visible).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    public class OUserControl : UserControl
    {
        public enum UserctrlBackColorEnums { Transparent, BackPanel, OrderControl, Skin }

        private class AutoRun
        {
            public Action Handler;
            public Timer Timer;
            public bool OnlyVisible;
        }

        private readonly List<AutoRun> _autoRuns = new List<AutoRun>();

        public UserctrlBackColorEnums BackColorStyle { get; set; }

        /// <summary>Tab moves round the child controls (designer setting).</summary>
        public bool IsCycleTab { get; set; }

        /// <summary>Runs the handler every <paramref name="interval"/> ms while the control is visible;
        /// with <paramref name="runNow"/> it also runs once at once.</summary>
        public void RegisterVisibleAutoRunHandler(Action handler, int interval, bool runNow = false)
        {
            Register(handler, interval, runNow, true);
        }

        /// <summary>Runs the handler every <paramref name="interval"/> ms until removed.</summary>
        public void RegisterAutoRunHandler(Action handler, int interval, bool runNow = false)
        {
            Register(handler, interval, runNow, false);
        }

        private void Register(Action handler, int interval, bool runNow, bool onlyVisible)
        {
            var run = new AutoRun { Handler = handler, OnlyVisible = onlyVisible, Timer = new Timer() };
            run.Timer.Interval = Math.Max(1, interval);
            run.Timer.Tick += (s, e) => Tick(run, false);
            _autoRuns.Add(run);
            run.Timer.Start();
            if (runNow)
            {
                Tick(run, true);
            }
        }

        private void Tick(AutoRun run, bool force)
        {
            if (IsDisposed || (!force && run.OnlyVisible && !(IsHandleCreated && Visible)))
            {
                return;
            }
            run.Timer.Stop();
            try
            {
                run.Handler();
            }
            catch (Exception ex)
            {
                Trace.WriteLine("auto-run handler failed: " + ex);
            }
            finally
            {
                if (_autoRuns.Contains(run) && !IsDisposed)
                {
                    run.Timer.Start();
                }
            }
        }

        /// <summary>Runs a registered handler at once and starts its interval again.</summary>
        public void RunHandlerNow(Action handler)
        {
            AutoRun run = _autoRuns.Find(r => r.Handler.Equals(handler));
            if (run != null)
            {
                Tick(run, true);
            }
            else
            {
                handler();
            }
        }

        /// <summary>Stops and removes a registered handler (compared by delegate equality).</summary>
        public void RemoveHandler(Action handler)
        {
            foreach (AutoRun run in _autoRuns.FindAll(r => r.Handler.Equals(handler)))
            {
                run.Timer.Stop();
                run.Timer.Dispose();
                _autoRuns.Remove(run);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (AutoRun run in _autoRuns)
                {
                    run.Timer.Stop();
                    run.Timer.Dispose();
                }
                _autoRuns.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
