using System;
using System.IO;

namespace SolmeBex.Tools.Helper.Tools.WebClientClasses
{
    /// <summary>
    /// Ein Teil, dessen Daten aus einem Stream kommen, z.B. eine Datei.
    /// </summary>
    public class StreamMimePart : MimePart
    {
        private Stream data;

        public void SetStream(Stream stream)
        {
            data = stream;
        }

        public override Stream Data => data;
    }
}
