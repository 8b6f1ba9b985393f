/*
 * Carries a mail attachment as plain serializable values and rebuilds an Attachment from them. The
 * constructor copies the content as Base64, plus the content type, name, name encoding, transfer
 * encoding and every content-disposition field and parameter. The Attachment property reads back
 * only part of these. The disposition dates, file name, inline flag, size, ContentType and
 * NameEncoding are not used when it rebuilds.
 */
using System;
using System.Net.Mail;
using SolmeBex.Tools.Helper.Extensions;
using System.Collections.Generic;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    public class TransferAttachment
    {
        /// <summary>
        /// Leaves Parameters null. It must be set, along with Content, Name and MediaType, before
        /// Attachment is read.
        /// </summary>
        public TransferAttachment()
        {

        }
        public TransferAttachment(Attachment attachment)
        {
            Parameters = new List<TransferNameValueItem>();
            ContentDispositionDateTime = attachment.ContentDisposition.CreationDate;
            ContentDispositionDispositionType = attachment.ContentDisposition.DispositionType;
            ContentDispositionFileName = attachment.ContentDisposition.FileName;
            ContentDispositionInline = attachment.ContentDisposition.Inline;
            ContentDispositionModificationDate = attachment.ContentDisposition.ModificationDate;
            // Each disposition parameter is kept as a pair of key and value strings.
            foreach (System.Collections.DictionaryEntry param in attachment.ContentDisposition.Parameters) Parameters.Add(new TransferNameValueItem(param.Key.ToString(), param.Value.ToString()));
            ContentDispositionReadDate = attachment.ContentDisposition.ReadDate;
            ContentDispositionSize = attachment.ContentDisposition.Size;
            ContentId = attachment.ContentId;
            // ContentType keeps the whole content type with its parameters, while MediaType keeps
            // just the media type string that the rebuild passes to the Attachment constructor.
            ContentType = new TransferContentType(attachment.ContentType);
            MediaType = attachment.ContentType.MediaType;
            Name = attachment.Name;
            // Wrapped so that a null name encoding survives as the IsNull flag.
            NameEncoding = new TransferEncoding(attachment.NameEncoding);
            TransferEncoding = attachment.TransferEncoding;
            Content = attachment.ContentStream.ToBase64();
        }
        /// <summary>
        /// Rebuilds the attachment from the content, Name and MediaType, with its content id,
        /// transfer encoding and disposition.
        /// </summary>
        public Attachment Attachment
        {
            get
            {
                Attachment attach = new Attachment(Content.ToStream(), Name, MediaType);
                attach.ContentId = ContentId;
                attach.TransferEncoding = TransferEncoding;
                attach.ContentDisposition.DispositionType = ContentDispositionDispositionType;
                // Assigning through the indexer replaces any value the new attachment already
                // holds for that key, so no duplicate entry is added.
                foreach (TransferNameValueItem param in Parameters) attach.ContentDisposition.Parameters[param.Key] = param.Value;
                return attach;
            }
        }
        public DateTime ContentDispositionDateTime { get; set; }
        public String ContentDispositionDispositionType { get; set; }
        public String ContentDispositionFileName { get; set; }
        public Boolean ContentDispositionInline { get; set; }
        public DateTime ContentDispositionModificationDate { get; set; }
        public DateTime ContentDispositionReadDate { get; set; }
        public Int64 ContentDispositionSize { get; set; }
        public String MediaType { get; set; }
        public String ContentId { get; set; }
        public String Content { get; set; }
        public TransferContentType ContentType { get; set; }
        public String Name { get; set; }
        public TransferEncoding NameEncoding { get; set; }
        public System.Net.Mime.TransferEncoding TransferEncoding { get; set; }
        public List<TransferNameValueItem> Parameters { get; set; }
    }
}
