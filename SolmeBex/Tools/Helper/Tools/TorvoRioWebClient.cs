/*
 * Extends WebClient so that every request it creates passes through the GetWebRequest override,
 * which adds a timeout, keep-alive, an optional cookie container and an optional global Host
 * header. Form-posting downloads stream the response into a file. Multipart uploads turn form
 * fields and files into MIME parts, declare the full body length up front and then stream each
 * part. Both downloads and uploads report progress through OnProgress, passing ProgressStateObject
 * along. Static helpers post text with credentials or read a URL into a string: Retrieve goes
 * through a new instance and so gets the overridden setup, while PostToUrl creates its request
 * directly and does not.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Text;

using SolmeBex.Tools.Helper.Extensions;
using SolmeBex.Tools.Helper.Tools.WebClientClasses;
using System.Net;

namespace SolmeBex.Tools.Helper.Tools
{
    public class TorvoRioWebClient : WebClient
    {
        #region Events
        /// <summary>
        /// The arguments are the bytes transferred so far, the expected total, a running count and
        /// total of parts, and the caller's state object. Downloads always pass 0 for both counts.
        /// </summary>
        public delegate void ProgressEventHandler(long bytesAktuell, long bytesTotal, int dateienAktuell, int dateienTotal, object state);
        /// <summary>
        /// Diesem Event kann kann sich gehängt werden, um den Fortschritt zu überwachen
        /// </summary>
        public event ProgressEventHandler OnProgress;
        #endregion

        #region ctor
        public TorvoRioWebClient() {
            
        }
        #endregion

        #region Eigenschaften
        /// <summary>
        /// Objekt, das bei jedem Fortschritts-Event mitgegeben wird
        /// </summary>
        public object ProgressStateObject;

        /// <summary>
        /// Globaler Timeout der bei jedem TorvoRioWebClient übersteuert wird
        /// </summary>
        public static int GlobalTimeout
        {
            get
            {
                return _globalTimeout;
            }
            set
            {
                _globalTimeout = value;
            }
        }
        /// <summary>
        /// This is the default in milliseconds for requests whose instance Timeout is null, so
        /// 300000 means five minutes. Because the field is static, a change affects every
        /// instance's later requests.
        /// </summary>
        private static int _globalTimeout = 300000;

        /// <summary>
        /// When not empty, this replaces the Host header of every HttpWebRequest that any instance
        /// creates, including those made by Retrieve.
        /// </summary>
        public static string GlobalHost { get; set; }


        /// <summary>
        /// Zeit bevor ein Timeout auftritt
        /// </summary>
        public int? Timeout
        {
            get;
            set;
        }

        /// <summary>
        /// It is attached only to HTTP requests and only when set. Reusing one container across
        /// calls carries cookies from earlier responses into later requests.
        /// </summary>
        public CookieContainer CookieContainer
        {
            get;
            set;
        }
        #endregion

        #region Overridings
        /// <summary>
        /// Every request this client builds runs through here, both from WebClient's own methods
        /// and from DownloadFile and Upload. The instance Timeout takes priority over
        /// GlobalTimeout. For HTTP requests, ReadWriteTimeout gets the same value, so a stalled
        /// read or write on the stream also ends after that time, not only the wait for the
        /// response.
        /// </summary>
        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
  
            if (Timeout.HasValue)
                request.Timeout = Timeout.Value;
            else
                request.Timeout = GlobalTimeout;

            if (request is HttpWebRequest)
            {
                (request as HttpWebRequest).KeepAlive = true;
                (request as HttpWebRequest).ReadWriteTimeout = request.Timeout;
            }

            if (this.CookieContainer != null)
            {
                if (request is HttpWebRequest)
                {
                    (request as HttpWebRequest).CookieContainer = this.CookieContainer;
                }
            }

            if (!string.IsNullOrEmpty(GlobalHost))
            {
                if (request is HttpWebRequest)
                {
                    (request as HttpWebRequest).Host = GlobalHost;
                }
            }

            return request;
        }
        #endregion

        #region File-Handling

        #region Download

        /// <summary>
        /// Lädt eine Datei runter
        /// </summary>
        /// <param name="url">Url der Datei</param>
        /// <param name="post">Übergabeparameter an die Web-Seite</param>
        /// <param name="fileNamePath">Ziel-Pfad + Datei-Name</param>
        public void DownloadFile(string url, NameValueCollection post, string fileNamePath)
        {
            // The read buffer defaults to 1024 bytes.
            DownloadFile(url, post, fileNamePath, 1024);
        }

        /// <summary>
        /// Lädt eine Datei runter
        /// </summary>
        /// <param name="url">Url der Datei</param>
        /// <param name="post">Übergabeparameter an die Web-Seite</param>
        /// <param name="fileNamePath">Ziel-Pfad + Datei-Name</param>
        /// <param name="bufferSize">Buffer bei Lade-Vorgang. Nur änderung bei sehr großen Verbindungen mit hohen Geschwindigkeiten nötig</param>
        public void DownloadFile(string url, NameValueCollection post, string fileNamePath, long bufferSize)
        {
            // The response headers are received into a local variable and then dropped.
            WebHeaderCollection headers = null;
            DownloadFile(url,post,fileNamePath,bufferSize,out headers);
        }

        /// <summary>
        /// Lädt eine Datei runter
        /// </summary>
        /// <param name="url">Url der Datei</param>
        /// <param name="post">Übergabeparameter an die Web-Seite</param>
        /// <param name="fileNamePath">Ziel-Pfad + Datei-Name</param>
        /// <param name="bufferSize">Buffer bei Lade-Vorgang. Nur änderung bei sehr großen Verbindungen mit hohen Geschwindigkeiten nötig</param>
        public void DownloadFile(string url, NameValueCollection post, string fileNamePath, long bufferSize, out WebHeaderCollection headers)
        {
            headers = null;

            fileNamePath = FileSystemHelper.ResolvePath(fileNamePath);

            // The form is posted as an ASCII body in the string form that ToQueryString produces.
            // ContentLength is set from this byte count, and HttpWebRequest rejects writing more
            // or fewer bytes than it declares.
            var content = System.Text.Encoding.ASCII.GetBytes(post.ToQueryString());

            // Calling GetWebRequest directly applies the timeout, cookie and Host settings to this
            // POST.
            WebRequest webRequest = GetWebRequest(new Uri(url));
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.Method = "POST";
            webRequest.ContentLength = content.Length;
            using (Stream requestStream = webRequest.GetRequestStream())
            {
                requestStream.Write(content, 0, content.Length);
                requestStream.Close();
            }

            using (var response = webRequest.GetResponse())
            {
                headers = response.Headers;
                using (Stream responseStream = response.GetResponseStream())
                {
                    // ContentLength is -1 when the server sends no length, so progress handlers
                    // then receive a negative total.
                    long gesamtGroesse = response.ContentLength;
                    long aktuelleGroesse = 0;

                    // FileMode.Create replaces an existing file. The file is opened only after the
                    // response has arrived, so a failed request leaves any existing file as it
                    // was.
                    using (FileStream stream = File.Open(fileNamePath, FileMode.Create))
                    {
                        byte[] buffer = new byte[bufferSize];
                        int curBytes;
                        while ((curBytes = responseStream.Read(buffer, 0, buffer.Length)) != 0)
                        {

                            stream.Write(buffer, 0, curBytes);
                            // Progress fires once per Read call, after that chunk has been written
                            // to the file.
                            if (OnProgress != null)
                            {
                                aktuelleGroesse += curBytes;
                                OnProgress(aktuelleGroesse, gesamtGroesse, 0, 0, this.ProgressStateObject);
                            }
                        }
                        
                        stream.Flush();
                        stream.Close();
                    }
                }
            }
        }
        #endregion

        #region Upload
        /// <summary>
        /// Lädt eine datei auf den Server
        /// </summary>
        /// <param name="url">Url auf die eine Datei gepostet wird</param>
        /// <param name="filePathName">Datei-Name mit vollem Quell-Pfad</param>
        /// <returns></returns>
        public string Upload(string url, string filePathName)
        {
            // Wraps the path in an UploadFile with no extra form fields, which leads to the
            // 8192-byte default buffer.
            return Upload(url, new UploadFile(filePathName), null);
        }

        /// <summary>
        /// Lädt eine datei auf den Server
        /// </summary>
        /// <param name="url">Url auf die eine Datei gepostet wird</param>
        /// <param name="filePathName">Datei-Name mit vollem Quell-Pfad</param>
        /// <param name="bufferSize">Buffergröße für den Upload</param>
        /// <returns></returns>
        public string Upload(string url, string filePathName, long bufferSize)
        {
            return Upload(url, new UploadFile(filePathName), null, bufferSize);
        }

        /// <summary>
        /// Lädt eine datei auf den Server
        /// </summary>
        /// <param name="url">Url auf die eine Datei gepostet wird</param>
        /// <param name="file">UploadFile-Objekt</param>
        /// <param name="form">Felder, welch übergeben werden sollen</param>
        /// <returns></returns>
        public string Upload(string url, UploadFile file, NameValueCollection form)
        {
            List<UploadFile> files = new List<UploadFile>();
            files.Add(file);
            return this.Upload(url, files, form, 8192);
        }

        /// <summary>
        /// Lädt eine datei auf den Server
        /// </summary>
        /// <param name="url">Url auf die eine Datei gepostet wird</param>
        /// <param name="file">UploadFile-Objekt</param>
        /// <param name="form">Felder, welch übergeben werden sollen</param>
        /// <param name="bufferSize">Buffergröße für den Upload</param>
        /// <returns></returns>
        public string Upload(string url, UploadFile file, NameValueCollection form, long bufferSize)
        {
            List<UploadFile> files = new List<UploadFile>();
            files.Add(file);
            return this.Upload(url, files, form, bufferSize);
        }

        /// <summary>
        /// Lädt eine datei auf den Server
        /// </summary>
        /// <param name="url">Url auf die eine Datei gepostet wird</param>
        /// <param name="files">Liste von UploadFile-Objekten</param>
        /// <param name="form">Felder, welch übergeben werden sollen</param>
        /// <returns></returns>
        public string Upload(string url, List<UploadFile> files, NameValueCollection form)
        {
            return Upload(url, files, form, 8192);
        }

        /// <summary>
        /// Lädt eine datei auf den Server
        /// </summary>
        /// <param name="url">Url auf die eine Datei gepostet wird</param>
        /// <param name="files">Liste von UploadFile-Objekten</param>
        /// <param name="form">Felder, welch übergeben werden sollen</param>
        /// <param name="bufferSize">Buffergröße für den Upload</param>
        /// <returns></returns>
        public string Upload(string url, List<UploadFile> files, NameValueCollection form, long bufferSize)
        {
            // The cast needs an http or https URL, because other schemes create a non-HTTP request
            // and the cast throws InvalidCastException. The whole response body is then read as
            // text using StreamReader's default UTF-8 decoding.
            string msg;
            HttpWebRequest webRequest = (HttpWebRequest)GetWebRequest(new Uri(url));
            using (HttpWebResponse response = Upload(webRequest, files, form, bufferSize))
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        msg = streamReader.ReadToEnd();
                        streamReader.Close();
                    }
                    stream.Close();
                }
                response.Close();
            }
            return msg;
        }
        /// <summary>
        /// Builds the multipart body in two passes. First, every part's header and footer is
        /// generated so that the exact ContentLength can be declared. Then the parts are streamed
        /// in order, form fields before files. On any failure, the Data stream of every part
        /// created so far is disposed and the exception is rethrown. On success, each part's stream
        /// is disposed right after it is written.
        /// </summary>
        private HttpWebResponse Upload(HttpWebRequest req, List<UploadFile> files, NameValueCollection form, long bufferSize)
        {
            List<MimePart> mimeParts = new List<MimePart>();
            try
            {
                if (form != null)
                {
                    foreach (string key in form.AllKeys)
                    {
                        StringMimePart part = new StringMimePart();
                        part.Headers["Content-Disposition"] = "form-data; name=\"" + key + "\"";
                        part.StringData = form[key];
                        mimeParts.Add(part);
                    }
                }

                int fileNumber = 0;
                long gesamtSize = 0;
                long aktuellSize = 0;
                int gesamtFiles = files.Count;
                int aktuellFileNumber = 0;
                foreach (UploadFile file in files)
                {
                    StreamMimePart part = new StreamMimePart();
                    // A file without a FieldName is named file0, file1 and so on, in order. The
                    // counter advances only for such files, and the generated name is written back
                    // onto the UploadFile object.
                    if (string.IsNullOrEmpty(file.FieldName))
                        file.FieldName = "file" + fileNumber++;

                    part.Headers["Content-Disposition"] = "form-data; name=\"" + file.FieldName + "\"; filename=\"" + file.FileName + "\"";
                    part.Headers["Content-Type"] = file.ContentType;
                    part.SetStream(file.Data);
                    mimeParts.Add(part);
                }

                string mimeBoundary = "----------" + DateTime.Now.Ticks.ToString("x");

                req.ContentType = "multipart/form-data; boundary=" + mimeBoundary;
                req.Method = "POST";
                long contentSize = 0;

                // The closing delimiter follows the last part. Its length is added separately
                // because it belongs to no part.
                byte[] afterBoundaryData = Encoding.UTF8.GetBytes("--" + mimeBoundary + "--\r\n");

                foreach (MimePart part in mimeParts)
                {
                    // Each part's header and footer are generated here, before part.Header is
                    // written below, and the sizes returned are summed. That sum plus the closing
                    // delimiter is declared as ContentLength, so it has to equal the bytes
                    // actually written.
                    contentSize += part.GenerateHeaderFooterData(mimeBoundary);
                }

                req.ContentLength = contentSize + afterBoundaryData.Length;
                gesamtSize = req.ContentLength;
                byte[] buffer = new byte[bufferSize];
                // Holds only CRLF, which is written after each part's data to end that part.
                byte[] boundaryData = Encoding.UTF8.GetBytes("\r\n");

                using (Stream requestStream = req.GetRequestStream())
                {
                    foreach (MimePart part in mimeParts)
                    {
                        requestStream.Write(part.Header, 0, part.Header.Length);
                        aktuellSize += part.Header.Length;
                        int bytesRead;
                        while ((bytesRead = part.Data.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            requestStream.Write(buffer, 0, bytesRead);
                            if (OnProgress != null)
                            {
                                aktuellSize += bytesRead;
                                OnProgress(aktuellSize, gesamtSize, aktuellFileNumber, gesamtFiles, this.ProgressStateObject);
                            }
                        }
                        // Each part's stream is disposed as soon as it has been sent. The catch
                        // block may dispose it a second time, which Stream.Dispose allows.
                        part.Data.Dispose();
                        requestStream.Write(boundaryData, 0, boundaryData.Length);
                        aktuellSize += boundaryData.Length;
                        // This counter advances after every part, form fields included, so it is
                        // the number of parts already finished when passed to the handler.
                        aktuellFileNumber++;
                    }
                    requestStream.Write(afterBoundaryData, 0, afterBoundaryData.Length);
                    aktuellSize += afterBoundaryData.Length;

                }
                // The response is requested only after the using block has closed the request
                // stream. The caller is responsible for disposing the response.
                return (HttpWebResponse)req.GetResponse();
            }
            catch
            {
                foreach (MimePart part in mimeParts)
                {
                    if (part.Data != null)
                        part.Data.Dispose();
                }
                throw;
            }
        }
        #endregion
        #endregion

        #region Static Elemente

        /// <summary>
        /// Creates its request directly with WebRequest.Create, so GlobalTimeout, GlobalHost,
        /// keep-alive and CookieContainer from this class do not apply. It posts postData as an
        /// ISO-8859-1 form body with the given credentials and returns the response body as text.
        /// </summary>
        public static string PostToUrl(string postData, string url, string username, string password)
        {
            WebRequest request = WebRequest.Create(url);
            NetworkCredential nc = new NetworkCredential(username, password);
            request.PreAuthenticate = true;
            request.Credentials = nc;
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            WriteToURL(request, postData);     // Post Data
            string response = RetrieveFromURL(request); // Response
            return response;
        }

        /// <summary>
        /// Reads the whole response as text using StreamReader's default UTF-8 decoding.
        /// GetResponse throws a WebException for HTTP error statuses, so no body is returned for
        /// them.
        /// </summary>
        private static string RetrieveFromURL(WebRequest request)
        {
            string result;
            using (WebResponse response = request.GetResponse())
            {
                using (Stream stream = response.GetResponseStream())
                {
                    using (StreamReader streamReader = new StreamReader(stream))
                    {
                        result = streamReader.ReadToEnd();
                        streamReader.Close();
                    }
                    stream.Close();
                }
                response.Close();
            }

            return result;
        }

        /// <summary>
        /// ContentLength is set from the encoded byte count before the request stream is opened,
        /// because it cannot be changed afterwards. Characters outside ISO-8859-1 are replaced
        /// during encoding.
        /// </summary>
        private static void WriteToURL(WebRequest request, string data)
        {
            byte[] bytes = Encoding.GetEncoding("iso-8859-1").GetBytes(data);

            request.ContentLength = bytes.Length;
            using (Stream postStream = request.GetRequestStream())
            {
                postStream.Write(bytes, 0, bytes.Length);
                postStream.Close();
            }
        }

        /// <summary>
        /// Returns the byte count that WriteToURL would declare as ContentLength for the same text,
        /// because both use ISO-8859-1 with one byte per character. For example, "a=ä" gives 3.
        /// </summary>
        public static int GetPostdataSize(string postdata)
        {
            Encoding enc = Encoding.GetEncoding("iso-8859-1");
            byte[] bytes = enc.GetBytes(postdata);
            return bytes.Length;
        }

        public static string Retrieve(string url)
        {
            // Decodes with Encoding.Default and sends no extra headers.
            return Retrieve(new Uri(url), Encoding.Default, null);
        }
        public static string Retrieve(Uri uri)
        {
            return Retrieve(uri, Encoding.Default, null);
        }

        /// <summary>
        /// Uses a fresh instance, so the request passes through GetWebRequest and gets
        /// GlobalTimeout and GlobalHost, while the instance Timeout and CookieContainer stay unset.
        /// Each header pair is copied into client.Headers before OpenRead, so it is sent with the
        /// request.
        /// </summary>
        public static string Retrieve(Uri uri, Encoding enc, Dictionary<string, string> header)
        {
            using (TorvoRioWebClient client = new TorvoRioWebClient())
            {
                string src;
                if (header != null)
                    foreach (KeyValuePair<string, string> h in header)
                        client.Headers[h.Key] = h.Value;
                using (Stream data = client.OpenRead(uri))
                {
                    using (StreamReader reader = new StreamReader(data, enc))
                    {
                        src = reader.ReadToEnd();
                        reader.Close();
                    }
                    data.Close();
                }
                return src;
            }
        }

        #endregion


    }
}
