// Stands in for Android: a device that a person uses by typed commands (see Run).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace Android.Host
{
    /// <summary>
    /// Drives the app as a person would: Run starts a Device, then, for each input line, either
    /// polls the resumed activity (wait) or posts the command to the UI thread and blocks in
    /// WaitIdle until that command and anything it queued have run. Commands reach views by their
    /// Resource Id names through Find, which refuses hidden or disabled views. A crash on the UI
    /// thread ends the loop, and Run then returns 1 without finishing the activities.
    /// </summary>
    public static class AndroidDevice
    {
        /// <summary>
        /// Starts the app (its Application, then its launcher activity) on a UI thread and runs one command per
        /// line of input until its end or "quit": show, type &lt;id&gt; &lt;text&gt;, tick &lt;id&gt;,
        /// choose &lt;id&gt; &lt;index&gt;, click &lt;id&gt;, back, locate [origin], allow, deny,
        /// wait &lt;Activity&gt; [seconds], quit. Returns 1 when the app crashed, else 0.
        /// </summary>
        /// <param name="app">the app's assembly</param>
        /// <param name="appFolder">the folder holding the app's Resources/ and Assets/</param>
        public static int Run(Assembly app, string appFolder, TextReader input, TextWriter output)
        {
            output = TextWriter.Synchronized(output);
            var device = new Device(app, appFolder, output);
            device.Start();
            device.WaitIdle();
            string line;
            while (device.Crash == null && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0)
                    continue;
                if (line == "quit")
                    break;
                var words = line.Split(' ', 3);
                if (words[0] == "wait")
                    Wait(device, words);
                else
                    device.Post(() => Execute(device, words));
                device.WaitIdle();
            }
            if (device.Crash == null)
            {
                device.Post(device.FinishAll);
                device.WaitIdle();
            }
            device.Detach();
            return device.Crash == null ? 0 : 1;
        }

        private static void Wait(Device device, string[] words)
        {
            if (words.Length < 2)
            {
                device.Output.WriteLine("error: wait needs an activity name");
                return;
            }
            var seconds = words.Length > 2 && double.TryParse(words[2], out var s) ? s : 10;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            while (device.Crash == null)
            {
                device.WaitIdle();
                var current = device.Resumed;
                if (current?.GetType().Name == words[1])
                {
                    device.Output.WriteLine("now " + words[1]);
                    return;
                }
                if (watch.Elapsed.TotalSeconds >= seconds)
                {
                    device.Output.WriteLine("timeout waiting for " + words[1] + " (current " + (current?.GetType().Name ?? "none") + ")");
                    return;
                }
                Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs a command on the UI thread; what the app throws is a crash, a wrong command an error.
        /// </summary>
        private static void Execute(Device device, string[] words)
        {
            try
            {
                var activity = device.Resumed;
                switch (words[0])
                {
                    case "show":
                        Show(device, activity);
                        break;
                    case "type":
                        var editText = Find<EditText>(activity, words);
                        // The whole text is replaced at once, with no key events and no cursor,
                        // whereas a person typing on a device adds to the existing text at the
                        // cursor.
                        editText.Text = words.Length > 2 ? words[2] : "";
                        break;
                    case "tick":
                        Find<CheckBox>(activity, words).PerformClick();
                        break;
                    case "choose":
                        var spinner = Find<Spinner>(activity, words);
                        var index = words.Length > 2 && int.TryParse(words[2], out var i) ? i : throw new CommandException("choose needs an item index");
                        if (spinner.Adapter == null || index < 0 || index >= spinner.Adapter.Count)
                            throw new CommandException("no item " + index + " in " + words[1]);
                        spinner.SetSelection(index);
                        break;
                    case "click":
                        Find<View>(activity, words).PerformClick();
                        break;
                    case "back":
                        (activity ?? throw new CommandException("no activity")).OnBackPressed();
                        break;
                    case "locate":
                        Locate(device, activity, words.Length > 1 ? words[1] : null);
                        break;
                    case "allow":
                    case "deny":
                        device.AnswerPermissions(words[0] == "allow");
                        break;
                    default:
                        throw new CommandException("unknown command " + words[0]);
                }
            }
            catch (CommandException e)
            {
                device.Output.WriteLine((e.Ignored ? "ignored: " : "error: ") + e.Message);
            }
        }

        /// <summary>
        /// The view of the current activity with that id's name; a person can use only shown, enabled views.
        /// </summary>
        private static T Find<T>(Activity activity, string[] words) where T : View
        {
            if (activity == null)
                throw new CommandException("no activity");
            if (words.Length < 2)
                throw new CommandException(words[0] + " needs a view id");
            var id = ResourceTable.IdOf("Id", words[1]) ?? throw new CommandException("unknown id " + words[1]);
            var view = activity.Content?.Descendants().FirstOrDefault(v => v.Id == id)
                ?? throw new CommandException("no view " + words[1] + " on " + activity.GetType().Name);
            if (!(view is T found))
                throw new CommandException(words[1] + " is a " + view.GetType().Name + ", not a " + typeof(T).Name);
            if (!view.IsShown)
                throw new CommandException(words[1] + " is not visible", true);
            if (!view.Enabled)
                throw new CommandException(words[1] + " is disabled", true);
            return found;
        }

        private static void Show(Device device, Activity activity)
        {
            var text = new StringBuilder();
            text.Append("activity: ").Append(activity?.GetType().Name ?? "(none)").Append('\n');
            foreach (var view in activity?.Content?.Descendants() ?? Enumerable.Empty<View>())
            {
                if (view.Id == View.NoId)
                    continue;
                text.Append("  ").Append(ResourceTable.NameOf(view.Id, "Id")?.Name ?? view.Id.ToString()).Append(' ').Append(view.GetType().Name);
                if (view is TextView textView)
                    text.Append(" text=\"").Append(Escape(textView.Text)).Append('"');
                if (view is Spinner spinner)
                    text.Append(" text=\"").Append(Escape(spinner.SelectedText)).Append("\" selected=").Append(spinner.SelectedItemPosition);
                if (view is CompoundButton compoundButton)
                    text.Append(compoundButton.Checked ? " checked" : " unchecked");
                text.Append(' ').Append(view.Visibility.ToString().ToLowerInvariant());
                if (!view.Enabled)
                    text.Append(" disabled");
                if (view is WebView webView)
                    text.Append(" url=\"").Append(webView.Url).Append('"');
                text.Append('\n');
            }
            device.Output.Write(text.ToString());
        }

        private static string Escape(string text) => text.Replace("\r", "").Replace("\n", "\\n");

        /// <summary>
        /// The page of the current activity's web view asks for the location (by default for the page's origin).
        /// </summary>
        private static void Locate(Device device, Activity activity, string origin)
        {
            var webView = activity?.Content?.Descendants().OfType<WebView>().FirstOrDefault() ?? throw new CommandException("no web view");
            if (origin == null)
            {
                if (!Uri.TryCreate(webView.Url, UriKind.Absolute, out var url))
                    throw new CommandException("the web view has no page");
                origin = url.GetLeftPart(UriPartial.Authority) + "/";
            }
            var chromeClient = webView.WebChromeClient ?? throw new CommandException("the web view has no chrome client");
            chromeClient.OnGeolocationPermissionsShowPrompt(origin, new GeolocationCallback(device));
        }

        private sealed class GeolocationCallback : Java.Lang.Object, GeolocationPermissions.ICallback
        {
            private readonly Device _device;

            public GeolocationCallback(Device device)
            {
                _device = device;
            }

            public void Invoke(string origin, bool allow, bool retain)
            {
                // Only prints the answer: retain is ignored and the page is granted nothing,
                // unlike Android, where invoking this callback allows or denies location to the
                // origin.
                _device.Output.WriteLine("geolocation " + origin + (allow ? " allowed" : " denied"));
            }
        }
    }
}
