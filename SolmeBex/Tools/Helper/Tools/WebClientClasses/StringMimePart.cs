/*
 * Keeps a form field's text and, on each set, builds a new UTF-8 MemoryStream of it for Data; null
 * text gives an empty stream, and Data stays null until the first set.
 */
using System;
using System.IO;
using System.Text;

namespace SolmeBex.Tools.Helper.Tools.WebClientClasses
{
    /// <summary>
    /// Ein Formularfeld; der Text wird UTF-8 gesendet.
    /// </summary>
    public class StringMimePart : MimePart
    {
        private string stringData;
        private Stream data;

        public string StringData
        {
            get { return stringData; }
            set
            {
                stringData = value;
                data = new MemoryStream(Encoding.UTF8.GetBytes(value ?? string.Empty));
            }
        }

        public override Stream Data => data;
    }
}
