using System;
using System.IO;

namespace SolmeBex.Tools.Helper.Tools.WebClientClasses
{
    /// <summary>
    /// Eine Datei für den Upload: Feldname, Dateiname, Content-Type und die Daten.
    /// </summary>
    public class UploadFile
    {
        /// <summary>
        /// Öffnet die Datei zum Lesen; ohne FieldName nummeriert der Upload die Felder ("file0", ...).
        /// </summary>
        public UploadFile(string filePathName)
        {
            FileName = Path.GetFileName(filePathName);
            ContentType = "application/octet-stream";
            Data = File.OpenRead(filePathName);
        }

        public string FieldName { get; set; }
        public string FileName { get; set; }
        public string ContentType { get; set; }
        public Stream Data { get; set; }
    }
}
