/*
 * Stores a MIME content type as plain strings plus its parameter list. The ContentType property
 * rebuilds a new ContentType from them on every read, so changes to a returned object do not flow
 * back into these properties.
 */
using System;
using System.Collections.Generic;
using SolmeBex.Tools.Helper.Extensions;
using System.Net.Mime;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    public class TransferContentType
    {
        /// <summary>
        /// Leaves Parameters null; it must be set before ContentType is read.
        /// </summary>
        public TransferContentType()
        {

        }
        public TransferContentType(ContentType contentType)
        {
            Parameters = new List<TransferNameValueItem>();
            Boundary = contentType.Boundary;
            CharSet = contentType.CharSet;
            MediaType = contentType.MediaType;
            Name = contentType.Name;
            // Every parameter is copied as a pair of key and value strings, including any that
            // mirror Boundary, CharSet or Name.
            foreach (System.Collections.DictionaryEntry parameter in contentType.Parameters) Parameters.Add(new TransferNameValueItem(parameter.Key.ToString(), parameter.Value.ToString()));
        }
        public ContentType ContentType
        {
            get
            {
                // Setting Boundary, CharSet and Name on the new object also writes into its
                // Parameters, so each saved parameter sets its key rather than adding it again.
                ContentType contentType = new ContentType();
                contentType.Boundary = Boundary;
                contentType.CharSet = CharSet;
                contentType.MediaType = MediaType;
                contentType.Name = Name;
                // The saved parameters are applied last, so where one shares a key with Boundary,
                // CharSet or Name, its value is the one kept.
                foreach (TransferNameValueItem parameter in Parameters) contentType.Parameters[parameter.Key] = parameter.Value;
                return contentType;
            }
        }
        public String Boundary { get; set; }
        public String CharSet { get; set; }
        public String MediaType { get; set; }
        public String Name { get; set; }
        public List<TransferNameValueItem> Parameters { get; set; }
    }
}
