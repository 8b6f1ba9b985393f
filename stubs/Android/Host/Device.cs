// Stands in for Android: the device's part. A UI thread with a message loop and SynchronizationContext, the app's
// Application, the activity stack with Android's lifecycle order, and permissions answered by the person.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace Android.Host
{
    /// <summary>
    /// Runs the app on one UI thread: Post queues actions under _lock, Loop runs them in order with
    /// a SynchronizationContext whose Post and Send feed the same queue, and WaitIdle lets the
    /// command thread block until the queue is empty and no action runs. Start sets the static
    /// Current that ResourceTable and Require read, so it comes before anything else. An exception
    /// from any action is kept as Crash and stops the loop, which also releases every WaitIdle.
    /// </summary>
    internal sealed class Device
    {
        private static Device _current;

        private readonly Queue<Action> _queue = new Queue<Action>();
        private readonly object _lock = new object();
        private readonly List<Activity> _stack = new List<Activity>();
        private readonly HashSet<string> _granted = new HashSet<string>();
        private Thread _uiThread;
        private bool _busy;
        private bool _stopped;
        private (Activity Activity, string[] Permissions, int RequestCode)? _permissionRequest;

        internal Device(Assembly app, string appFolder, TextWriter output)
        {
            App = app;
            AppFolder = appFolder;
            Output = output;
        }

        internal static Device Current => _current;

        internal static Device Require() => _current ?? throw new InvalidOperationException("No device runs the app.");

        internal Assembly App { get; }

        internal string AppFolder { get; }

        internal TextWriter Output { get; }

        internal Type ResourceType { get; private set; }

        internal Application Application { get; private set; }

        /// <summary>
        /// The activity on top that has been resumed (null while none is).
        /// </summary>
        internal volatile Activity Resumed;

        internal Activity Top => _stack.Count > 0 ? _stack[_stack.Count - 1] : null;

        internal Exception Crash { get; private set; }

        internal bool IsUiThread => Thread.CurrentThread == _uiThread;

        internal bool IsGranted(string permission)
        {
            lock (_granted)
                return _granted.Contains(permission);
        }

        #region Message loop

        /// <summary>
        /// Starts the UI thread; the app's Application is made and the launcher activity started on it.
        /// </summary>
        internal void Start()
        {
            _current = this;
            var appType = Types().SingleOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
            ResourceType = Types().Where(t => t.Name == "Resource" && !t.IsNested).OrderBy(t => t.Namespace == appType?.Namespace ? 0 : 1).FirstOrDefault();
            _uiThread = new Thread(Loop) { IsBackground = true, Name = "UI" };
            _uiThread.Start();
            Post(() =>
            {
                Runtime.ResourceIdManager.UpdateIdValues();
                if (appType != null)
                {
                    Application = (Application)Activator.CreateInstance(appType, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                        new object[] { IntPtr.Zero, Runtime.JniHandleOwnership.DoNotTransfer }, null);
                    Application.OnCreate();
                }
                var launcher = Types().SingleOrDefault(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                    ?? throw new InvalidOperationException("No activity with MainLauncher = true");
                Launch(launcher);
            });
        }

        private IEnumerable<Type> Types()
        {
            try
            {
                return App.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        internal void Post(Action action)
        {
            lock (_lock)
            {
                _queue.Enqueue(action);
                Monitor.PulseAll(_lock);
            }
        }

        /// <summary>
        /// Waits until no message is pending or running (or the app crashed).
        /// </summary>
        internal void WaitIdle()
        {
            lock (_lock)
            {
                while ((_queue.Count > 0 || _busy) && !_stopped)
                    Monitor.Wait(_lock);
            }
        }

        /// <summary>
        /// The app ends: no device runs it any more.
        /// </summary>
        internal void Detach()
        {
            Stop();
            Interlocked.CompareExchange(ref _current, null, this);
        }

        internal void Stop()
        {
            lock (_lock)
            {
                _stopped = true;
                Monitor.PulseAll(_lock);
            }
        }

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiSynchronizationContext(this));
            while (true)
            {
                Action action;
                lock (_lock)
                {
                    _busy = false;
                    while (_queue.Count == 0 && !_stopped)
                    {
                        Monitor.PulseAll(_lock);
                        Monitor.Wait(_lock);
                    }
                    if (_stopped)
                        return;
                    action = _queue.Dequeue();
                    _busy = true;
                }
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Crash = e is TargetInvocationException && e.InnerException != null ? e.InnerException : e;
                    Output.WriteLine("crash: " + Crash);
                    Stop();
                    return;
                }
            }
        }

        private sealed class UiSynchronizationContext : SynchronizationContext
        {
            private readonly Device _device;

            public UiSynchronizationContext(Device device)
            {
                _device = device;
            }

            public override void Post(SendOrPostCallback d, object state) => _device.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_device.IsUiThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    _device.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }

        #endregion

        #region Activities

        internal void StartActivity(Intent intent) => Post(() => Launch(intent.Type));

        /// <summary>
        /// Pause of the current activity, then create and resume of the new one.
        /// </summary>
        private void Launch(Type type)
        {
            // Only create, resume and pause are called here; unlike Android, no onStart or onStop
            // comes, so the activity below is paused but never stopped.
            var activity = (Activity)Activator.CreateInstance(type);
            PauseResumed();
            _stack.Add(activity);
            activity.PerformCreate();
            if (!activity.Finishing)
            {
                activity.PerformResume();
                Resumed = activity;
            }
        }

        internal void Finish(Activity activity) => Post(() => Remove(activity));

        /// <summary>
        /// Pause of the finishing activity, resume of the one below it, then destroy.
        /// </summary>
        private void Remove(Activity activity)
        {
            // Pause, resume of the one below and destroy only; Android also calls onStop of the
            // finishing activity and onRestart and onStart of the one below before resuming it.
            int index = _stack.IndexOf(activity);
            if (index < 0)
                return;
            if (Resumed == activity)
            {
                Resumed = null;
                activity.PerformPause();
            }
            _stack.RemoveAt(index);
            if (index == _stack.Count && Top != null && !Top.Finishing && Resumed == null)
            {
                var next = Top;
                next.PerformResume();
                Resumed = next;
            }
            activity.PerformDestroy();
        }

        /// <summary>
        /// Ends the app: pause of the current activity, then destroy of all, top first.
        /// </summary>
        internal void FinishAll()
        {
            PauseResumed();
            while (_stack.Count > 0)
            {
                var activity = Top;
                _stack.RemoveAt(_stack.Count - 1);
                activity.PerformDestroy();
            }
        }

        private void PauseResumed()
        {
            var current = Resumed;
            Resumed = null;
            current?.PerformPause();
        }

        #endregion

        #region Permissions

        internal void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            // Every request prompts, even for a permission already granted, which Android answers
            // at once as granted without a dialog.
            _permissionRequest = (activity, permissions, requestCode);
            Output.WriteLine("permission? " + string.Join(",", permissions));
        }

        /// <summary>
        /// The person's answer to the pending request, recorded and reported to the activity.
        /// </summary>
        internal void AnswerPermissions(bool allow)
        {
            var request = _permissionRequest ?? throw new CommandException("no permission request is pending");
            _permissionRequest = null;
            lock (_granted)
            {
                foreach (var permission in request.Permissions)
                {
                    if (allow)
                        _granted.Add(permission);
                    else
                        _granted.Remove(permission);
                }
            }
            request.Activity.OnRequestPermissionsResult(request.RequestCode, request.Permissions,
                request.Permissions.Select(p => allow ? Permission.Granted : Permission.Denied).ToArray());
        }

        #endregion
    }

    /// <summary>
    /// A typed command that cannot be carried out (printed as "error: ..."), or that a person could not do
    /// on the screen (printed as "ignored: ...").
    /// </summary>
    internal sealed class CommandException : Exception
    {
        public CommandException(string message, bool ignored = false) : base(message)
        {
            Ignored = ignored;
        }

        public bool Ignored { get; }
    }
}
