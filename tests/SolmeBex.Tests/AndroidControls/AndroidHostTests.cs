using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Xunit;

namespace SolmeBex.Tests.AndroidControls
{
    /// <summary>
    /// The device's rules the app relies on, with this assembly as the app.
    /// </summary>
    public class AndroidHostTests
    {
        private static readonly List<string> Log = new List<string>();

        [Application]
        private class HostTestApp : Application
        {
            public HostTestApp(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
            {
            }

            public override void OnCreate() => Log.Add("App.OnCreate");
        }

        private abstract class LoggingActivity : Activity
        {
            protected override void OnCreate(Bundle savedInstanceState) => Log.Add(GetType().Name + ".OnCreate");
            protected override void OnResume() => Log.Add(GetType().Name + ".OnResume");
            protected override void OnPause() => Log.Add(GetType().Name + ".OnPause");
            protected override void OnDestroy() => Log.Add(GetType().Name + ".OnDestroy");
        }

        [Activity(MainLauncher = true)]
        private class HostFirst : LoggingActivity
        {
            public override void OnBackPressed()
            {
                StartActivity(typeof(HostSecond));
                Log.Add("started");
            }
        }

        private class HostSecond : LoggingActivity
        {
            protected override async void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
                var uiThread = Thread.CurrentThread;
                await Task.Delay(100);
                Log.Add("back on UI thread: " + (Thread.CurrentThread == uiThread));
                Finish();
                Log.Add("finished");
            }
        }

        [Fact]
        public void Run_KeepsLifecycleOrder_AndAwaitsReturnToTheUiThread()
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            try
            {
                var output = new StringWriter();
                int exitCode = AndroidDevice.Run(typeof(HostTestApp).Assembly, folder, new StringReader("back\nwait HostSecond\nwait HostFirst\nquit\n"), output);

                Assert.Equal(0, exitCode);
                Assert.Equal("now HostSecond\nnow HostFirst\n", output.ToString().Replace("\r", ""));
                Assert.Equal(new[]
                {
                    "App.OnCreate", "HostFirst.OnCreate", "HostFirst.OnResume", "started",
                    "HostFirst.OnPause", "HostSecond.OnCreate", "HostSecond.OnResume",
                    "back on UI thread: True", "finished", "HostSecond.OnPause", "HostFirst.OnResume", "HostSecond.OnDestroy",
                    "HostFirst.OnPause", "HostFirst.OnDestroy"
                }, Log);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
