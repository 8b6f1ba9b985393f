// Stands in for the portal's sign-in service: answers the app's CheckLogin request with the
// mobile link hash of the users it is started with. Listens on 127.0.0.1 only.
//
//   dotnet Portal.dll [port] user:password ...
//
// The port is the first argument when it is a number, else 5080. It runs until it is stopped
// (Ctrl+C).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;

namespace Portal
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            IEnumerable<string> userArgs = args;
            if (args.Length > 0 && int.TryParse(args[0], out port))
                userArgs = args.Skip(1);
            else
                port = 5080;

            // user:password; the password is everything after the first colon.
            Dictionary<string, string> users = userArgs
                .Select(a => a.Split(new[] { ':' }, 2))
                .ToDictionary(p => p[0], p => p.Length > 1 ? p[1] : string.Empty);

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"Portal listening on http://127.0.0.1:{port}/ ({users.Count} users)");

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Answer(context, users);
            }
        }

        private static void Answer(HttpListenerContext context, Dictionary<string, string> users)
        {
            int status = 200;
            XElement response;
            try
            {
                string body;
                using (StreamReader reader = new StreamReader(context.Request.InputStream, context.Request.ContentEncoding))
                    body = reader.ReadToEnd();

                XElement request = XDocument.Parse(body).Root;
                string type = (string)request.Element("Request")?.Attribute("Type");
                XElement login = request.Element("Credentials")?.Element("Login");
                string user = (string)login?.Attribute("User") ?? string.Empty;
                string password = (string)login?.Attribute("Password") ?? string.Empty;

                if (type != "CheckLogin")
                {
                    response = Response(2, $"Unbekannte Anfrage '{type}'.");
                    Console.WriteLine($"{type}: unbekannt");
                }
                else if (users.TryGetValue(user, out string expected) && expected == password)
                {
                    response = Response(0, string.Empty);
                    response.Add(new XElement("Valid", new XAttribute("MobiLinkHash", Hash(user, password))));
                    Console.WriteLine($"CheckLogin {user}: ok");
                }
                else
                {
                    response = Response(1, "Benutzername oder Passwort ist falsch.");
                    Console.WriteLine($"CheckLogin {user}: abgelehnt");
                }
            }
            catch (System.Xml.XmlException ex)
            {
                status = 400;
                response = Response(3, "Ungültige Anfrage.");
                Console.WriteLine("Ungültige Anfrage: " + ex.Message);
            }

            byte[] bytes = Encoding.UTF8.GetBytes(new XElement("SolmeTroResponse", new XAttribute("Version", "1.0"), response).ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static XElement Response(int errorCode, string errorMessage)
        {
            return new XElement("Response",
                new XAttribute("StatusCode", errorCode == 0 ? 200 : 401),
                new XAttribute("ErrorCode", errorCode),
                new XAttribute("ErrorMessage", errorMessage));
        }

        /// <summary>
        /// The link hash: SHA-256 over user and password, as 32 hex digits.
        /// </summary>
        private static string Hash(string user, string password)
        {
            byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(user + "\n" + password));
            return Convert.ToHexString(hash, 0, 16).ToLowerInvariant();
        }
    }
}
