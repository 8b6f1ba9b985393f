// Stands in for the device's launcher: starts the app (part 003) on the Android stand-in and hands
// it the typed commands of the person using it (see stubs/Android, Android.Host.AndroidDevice).
//
//   HOME=<folder> SOLMETRO_PORTAL=http://127.0.0.1:5080/ dotnet AndroidHost.dll [appFolder]
//
// appFolder holds the app's Resources/ and Assets/; by default the copy next to this program.
using System;

namespace AndroidHost
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            string appFolder = args.Length > 0 ? args[0] : AppContext.BaseDirectory;
            // On the device the app's Personal folder is its home folder; .NET on Linux takes
            // Personal from XDG_DOCUMENTS_DIR (else ~/Documents), so it is pointed at HOME.
            Environment.SetEnvironmentVariable("XDG_DOCUMENTS_DIR", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile));
            return global::Android.Host.AndroidDevice.Run(typeof(SolmeBex.SolmeTro.Controller.Android.App).Assembly, appFolder, Console.In, Console.Out);
        }
    }
}
