/*
 * Runs the app's jobs end to end. Each test starts the AndroidHost program through AppProcess with
 * its own HOME folder. Where a test needs it, the Portal program runs on a free local port. The
 * test types commands, waits for the lines the host prints, and after quitting reads the app's
 * SQLite database in that folder. xUnit builds a new instance for each test, so every test gets a
 * fresh folder and port. Tests that start no portal meet a port where nothing listens.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

namespace SolmeBex.Tests.App
{
    /// <summary>
    /// The app's jobs as a person does them: the app started on the Android stand-in in its own
    /// process with a fresh HOME, typed commands, the portal stand-in on a free local port.
    /// </summary>
    public class AppJobTests : IDisposable
    {
        /// <summary>
        /// HOME for the app. Scalar expects Database.db directly in this folder.
        /// </summary>
        private readonly string _home = Directory.CreateTempSubdirectory("app-home-").FullName;
        /// <summary>
        /// The port was free when picked. The portal is started on it later, if at all.
        /// </summary>
        private readonly int _port = AppProcess.FreePort();

        /// <summary>
        /// Runs after the test's `using` blocks have already ended the processes.
        /// </summary>
        public void Dispose() => Directory.Delete(_home, true);

        private object Scalar(string sql)
        {
            // With Pooling=False, no pooled connection keeps the database file open once this one
            // is disposed.
            using var connection = new SqliteConnection($"Data Source={Path.Combine(_home, "Database.db")};Pooling=False");
            connection.Open();
            using var command = connection.CreateCommand();
            command.CommandText = sql;
            // Gives the first column of the first row, or null when there is none. COUNT(*) comes
            // back as a long, hence 1L and 0L in the asserts.
            return command.ExecuteScalar();
        }

        /// <summary>Signs in with the given password and returns the web view's URL line.</summary>
        private static string SignIn(AppProcess app, string password, bool savePassword = false)
        {
            // Waits for the login screen first so the typed text reaches its fields.
            app.Send("wait LoginActivity", "type editBenutzer anna", "type editPasswort " + password);
            // A fresh home starts with the box unticked, so one tick checks it.
            if (savePassword)
                app.Send("tick chkSavePasswort");
            app.Send("click btnLogin", "wait WebViewActivity");
            // Confirms the switch before Show, so the line read belongs to the web view screen.
            app.Expect("now WebViewActivity");
            return app.Show("webView");
        }

        [Fact]
        public void Start_OpensLoginAndMakesDatabase()
        {
            using var app = AppProcess.StartApp(_home, _port);
            app.Send("wait LoginActivity");
            app.Expect("now LoginActivity");
            // On a fresh home the user name field is empty.
            Assert.Contains("text=\"\"", app.Show("editBenutzer"));
            Assert.Equal(0, app.Quit());

            // The Settings table exists even though nobody signed in.
            Assert.Equal("Settings", Scalar("SELECT name FROM sqlite_master WHERE type = 'table' AND name = 'Settings'"));
        }

        [Fact]
        public void SignIn_ShowsErrorsThenOpensPortalPage()
        {
            // The portal knows only the user anna with the password geheim.
            using var portal = AppProcess.StartPortal(_port, "anna:geheim");
            using var app = AppProcess.StartApp(_home, _port);

            // An empty form fails before any request and shows the message dialog.
            app.Send("wait LoginActivity", "click btnLogin", "wait MeldungActivity");
            Assert.Contains("Bitte geben Sie einen Nutzernamen an.", app.Show("txtMeldung"));
            app.Send("click btnOK", "wait LoginActivity");
            app.Expect("now LoginActivity");

            app.Send("type editBenutzer anna", "type editPasswort falsch", "click btnLogin", "wait MeldungActivity");
            Assert.Contains("Benutzername oder Passwort ist falsch.", app.Show("txtMeldung"));
            // Show sends OK and the wait before `show`. The password field is empty again after
            // the refused sign-in.
            Assert.Contains("text=\"\"", app.Show("editPasswort", "click btnOK", "wait LoginActivity"));

            // The URL carries the user name and 32 hex digits, the length of the portal's link
            // hash.
            Assert.Matches("url=\"https://portal.example/mobi/anna/[0-9a-f]{32}/\"", SignIn(app, "geheim"));
            Assert.Equal(0, app.Quit());
            // After signing in, exactly one Settings row holds the user name.
            Assert.Equal(1L, Scalar("SELECT COUNT(*) FROM Settings WHERE Value = 'anna'"));
        }

        [Fact]
        public void SignIn_TwoTapsBeforeTheAnswerOpenThePortalPage()
        {
            using var portal = AppProcess.StartPortal(_port, "anna:geheim");
            using var app = AppProcess.StartApp(_home, _port);
            // Both clicks are typed before any answer arrives. The test checks only that the web
            // view opens and the app exits with 0.
            app.Send("wait LoginActivity", "type editBenutzer anna", "type editPasswort geheim", "click btnLogin", "click btnLogin", "wait WebViewActivity");
            app.Expect("now WebViewActivity");
            Assert.Equal(0, app.Quit());
        }

        [Fact]
        public void RememberedPassword_SignsInWithStoredHashWithoutPortal()
        {
            string url;
            using (var portal = AppProcess.StartPortal(_port, "anna:geheim"))
            using (var first = AppProcess.StartApp(_home, _port))
            {
                // Keeps just the url="..." part so the second run can look for it.
                url = Regex.Match(SignIn(first, "geheim", savePassword: true), "url=\"[^\"]+\"").Value;
                Assert.Equal(0, first.Quit());
            }

            // The portal block has ended, so this run signs in with no portal listening.
            using var app = AppProcess.StartApp(_home, _port);
            app.Send("wait LoginActivity");
            Assert.Contains("text=\"anna\"", app.Show("editBenutzer"));
            Assert.Contains(" checked", app.Show("chkSavePasswort"));
            // Unticked, the stored hash signs in once more and is then dropped.
            app.Send("tick chkSavePasswort", "click btnLogin", "wait WebViewActivity");
            app.Expect("now WebViewActivity");
            Assert.Contains(url, app.Show("webView"));
            Assert.Equal(0, app.Quit());
            Assert.Equal(0L, Scalar($"SELECT COUNT(*) FROM Settings WHERE Value = '{url.Split('/')[^2]}'"));
        }

        [Fact]
        public void PortalUnreachable_OffersRetryThatAsksAgain()
        {
            // No portal runs, so the connection to the port fails.
            using var app = AppProcess.StartApp(_home, _port);
            app.Send("wait LoginActivity", "type editBenutzer anna", "type editPasswort geheim", "click btnLogin", "wait MeldungActivity");
            Assert.Contains("Web nicht erreichbar", app.Show("txtMeldung"));
            Assert.Contains("gone", app.Show("btnNein"));
            Assert.Contains("visible", app.Show("btnOK"));
            Assert.Contains("visible", app.Show("btnWiederholen"));

            // The portal starts only now, on the same port, and the retry reaches it.
            using var portal = AppProcess.StartPortal(_port, "anna:geheim");
            app.Send("click btnWiederholen", "wait WebViewActivity");
            app.Expect("now WebViewActivity");
            // The portal's own output confirms that the retry sent a new CheckLogin.
            portal.Expect("CheckLogin anna: ok");
        }

        [Fact]
        public void Logout_AsksFirstByButtonAndBackKey()
        {
            using var portal = AppProcess.StartPortal(_port, "anna:geheim");
            using var app = AppProcess.StartApp(_home, _port);
            SignIn(app, "geheim");

            app.Send("click btnLogout", "wait MeldungActivity");
            Assert.Contains("Möchten Sie sich wirklich ausloggen?", app.Show("txtMeldung"));
            Assert.Contains("visible", app.Show("btnNein"));
            app.Send("click btnNein", "wait WebViewActivity");
            app.Expect("now WebViewActivity");

            // The back key brings up the same logout question as the button.
            app.Send("back", "wait MeldungActivity");
            app.Expect("now MeldungActivity");
            app.Send("click btnOK", "wait LoginActivity");
            app.Expect("now LoginActivity");
            Assert.Equal(0, app.Quit());
        }

        [Fact]
        public void Location_AskedForAndAnsweredToPage()
        {
            using var portal = AppProcess.StartPortal(_port, "anna:geheim");
            using var app = AppProcess.StartApp(_home, _port);
            SignIn(app, "geheim");

            // A page on that origin asks for the location. The host prints a permission line
            // naming ACCESS_FINE_LOCATION.
            app.Send("locate https://portal.example");
            Assert.Contains("ACCESS_FINE_LOCATION", app.Expect("permission? "));
            app.Send("deny");
            app.Expect("geolocation https://portal.example denied");

            // After a denial, the next request asks again.
            app.Send("locate https://portal.example");
            app.Expect("permission? ");
            app.Send("allow");
            app.Expect("geolocation https://portal.example allowed");
        }
    }
}
