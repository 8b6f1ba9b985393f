/*
 * Checks the TorvoRioWebClient against a local HttpListener that echoes each request's method,
 * path, body and X-Probe header. The constructor finds a free loopback port and starts the
 * listener, then runs the echo loop on a background task. Dispose closes the listener. The test
 * checks a form-posted download with progress events and a multipart upload of a file and a field.
 * It then checks the static PostToUrl and both Retrieve overloads.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SolmeBex.Tools.Helper.Tools;
using Xunit;

namespace SolmeBex.Tests.Tools
{
    public class ToolsWebClientTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string url;

        public ToolsWebClientTests()
        {
            // Binding to port 0 lets the OS choose a free port, which is read back and released so
            // the HttpListener can claim it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    var ctx = await listener.GetContextAsync();
                    // Latin1 maps each request byte to exactly one character.
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.Latin1).ReadToEnd();
                    // Echo: method, path and body; /download pads the answer to several buffers.
                    string antwort = ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath + " " + body + ctx.Request.Headers["X-Probe"]
                        + (ctx.Request.Url.AbsolutePath == "/download" ? new string('x', 5000) : "");
                    byte[] bytes = Encoding.UTF8.GetBytes(antwort);
                    // Setting the length before writing gives the client a known total, which the
                    // final progress entry below is compared with.
                    ctx.Response.ContentLength64 = bytes.Length;
                    ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    ctx.Response.Close();
                }
            });
        }

        /// <summary>
        /// Closing the listener makes IsListening false, which ends the echo loop.
        /// </summary>
        public void Dispose() => listener.Close();

        [Fact]
        public void WebClient_DownloadPostWithProgress_UploadFileAndField_PostToUrl_Retrieve()
        {
            string datei = Path.GetTempFileName();
            try
            {
                var client = new TorvoRioWebClient();
                var fortschritt = new List<(long, long)>();
                client.OnProgress += (a, g, d, dg, s) => fortschritt.Add((a, g));
                // The collection is posted as a form body, and the space in "x y" is encoded as
                // "+".
                client.DownloadFile(url + "download", new NameValueCollection { { "a", "1" }, { "b", "x y" } }, datei);
                string geladen = File.ReadAllText(datei);
                Assert.StartsWith("POST /download a=1&b=x+y", geladen);
                // The 5000-character padding makes the download span several reads, so more than
                // one progress event is expected.
                Assert.True(fortschritt.Count > 1);
                // The reply is all ASCII, so its character count equals the byte counts reported
                // in the last progress event.
                Assert.Equal((geladen.Length, geladen.Length), fortschritt[^1]);

                File.WriteAllText(datei, "Datei-Inhalt");
                // The expected body is multipart: the field part comes first, the file goes under
                // the name file0 as application/octet-stream, and the closing boundary ends with
                // "--".
                string hochgeladen = client.Upload(url + "upload", new SolmeBex.Tools.Helper.Tools.WebClientClasses.UploadFile(datei), new NameValueCollection { { "feld", "wert" } });
                Assert.StartsWith("POST /upload --", hochgeladen);
                Assert.Contains("Content-Disposition: form-data; name=\"feld\"\r\n\r\nwert\r\n", hochgeladen);
                Assert.Contains("name=\"file0\"; filename=\"" + Path.GetFileName(datei) + "\"\r\nContent-Type: application/octet-stream\r\n\r\nDatei-Inhalt\r\n", hochgeladen);
                Assert.EndsWith("--\r\n", hochgeladen);

                // The echo ignores the credentials "u" and "p".
                Assert.Equal("POST /post x=ä", TorvoRioWebClient.PostToUrl("x=ä", url + "post", "u", "p"));
                // With no X-Probe header the echo appends nothing, leaving the trailing space
                // after the empty body.
                Assert.Equal("GET /seite ", TorvoRioWebClient.Retrieve(url + "seite"));
                Assert.Equal("GET /seite 42", TorvoRioWebClient.Retrieve(new Uri(url + "seite"), Encoding.UTF8, new Dictionary<string, string> { { "X-Probe", "42" } }));
            }
            finally
            {
                File.Delete(datei);
            }
        }
    }
}
