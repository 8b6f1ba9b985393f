using System;
using System.Collections.Specialized;
using System.IO;
using System.Text;

namespace SolmeBex.Tools.Helper.Tools.WebClientClasses
{
    /// <summary>
    /// Ein Teil eines multipart/form-data Bodys: Header-Bytes, dann Data, dann ein CRLF.
    /// </summary>
    public abstract class MimePart
    {
        private readonly NameValueCollection headers = new NameValueCollection();

        public NameValueCollection Headers => headers;

        /// <summary>
        /// Boundary-Zeile und Header des Teils, gesetzt von GenerateHeaderFooterData.
        /// </summary>
        public byte[] Header { get; private set; }

        public abstract Stream Data { get; }

        /// <summary>
        /// Baut den Header für die Boundary und gibt alle Bytes zurück, die der Teil schreibt:
        /// Header, Daten und das abschließende CRLF.
        /// </summary>
        public long GenerateHeaderFooterData(string boundary)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("--").Append(boundary).Append("\r\n");
            foreach (string key in headers.AllKeys)
            {
                sb.Append(key).Append(": ").Append(headers[key]).Append("\r\n");
            }
            sb.Append("\r\n");
            Header = Encoding.UTF8.GetBytes(sb.ToString());
            return Header.Length + Data.Length + 2;
        }
    }
}
