/*
 * Carries a whole mail message as serializable values and turns it back into a MailMessage. The
 * constructor walks the message and wraps each part in its Transfer type: addresses, alternate
 * views, attachments, headers and both encodings. The MailMessage property reverses this by asking
 * each wrapper for a fresh library object, so every read builds a separate message from newly
 * built parts.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;


namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    
    public class TransferMailMessage
    {
        /// <summary>
        /// Leaves every list and wrapper null. All of them, Headers and both encodings included,
        /// must be set before MailMessage is read, because its getter dereferences each one.
        /// </summary>
        public TransferMailMessage()
        {
        }
        public TransferMailMessage(MailMessage message)
        {
            Bcc = new List<TransferMailAddress>();
            CC = new List<TransferMailAddress>();
            To = new List<TransferMailAddress>();
            AlternateViews = new List<TransferAlternateView>();
            Attachments = new List<TransferAttachment>();
            foreach(var dt in message.AlternateViews) AlternateViews.Add(new TransferAlternateView(dt));
            foreach (var dt in message.Attachments) Attachments.Add(new TransferAttachment(dt));
            foreach (var dt in message.Bcc) Bcc.Add(new TransferMailAddress(dt));
            Body = message.Body;
            BodyEncoding = new TransferEncoding(message.BodyEncoding);
            foreach (var dt in message.CC) CC.Add(new TransferMailAddress(dt));
            DeliveryNotificationOptions = message.DeliveryNotificationOptions;
            // From, ReplyTo and Sender are wrapped even when null, and the wrapper records the
            // absence in IsNull.
            From = new TransferMailAddress(message.From);
            // Each header value becomes its own item, so repeated headers are kept.
            Headers = new TransferNameValueCollection(message.Headers);
            IsBodyHtml = message.IsBodyHtml;
            Priority = message.Priority;
            ReplyTo = new TransferMailAddress(message.ReplyTo);
            Sender = new TransferMailAddress(message.Sender);
            Subject = message.Subject;
            SubjectEncoding = new TransferEncoding(message.SubjectEncoding);
            foreach (var dt in message.To) To.Add(new TransferMailAddress(dt));
        }
        public MailMessage MailMessage
        {
            get
            {
                MailMessage message = new MailMessage();
                foreach (TransferAlternateView dt in AlternateViews) message.AlternateViews.Add(dt.AlternateView);
                foreach (TransferAttachment dt in Attachments) message.Attachments.Add(dt.Attachment);
                foreach (TransferMailAddress dt in Bcc) message.Bcc.Add(dt.MailAddress);
                message.Body = Body;
                message.BodyEncoding = BodyEncoding.ContentType;
                foreach (TransferMailAddress dt in CC) message.CC.Add(dt.MailAddress);
                message.DeliveryNotificationOptions = DeliveryNotificationOptions;
                // From is assigned only when present, so a new message keeps its default sender
                // address otherwise. ReplyTo and Sender below are assigned even when null.
                if (From.MailAddress != null) message.From = From.MailAddress;
                // Add appends every saved value, so a header key with several values gets all of
                // them back.
                message.Headers.Add(Headers.NameValueCollection);
                message.IsBodyHtml = IsBodyHtml;
                message.Priority = Priority;
                message.ReplyTo = ReplyTo.MailAddress;
                message.Sender = Sender.MailAddress;
                message.Subject = Subject;
                message.SubjectEncoding = SubjectEncoding.ContentType;
                foreach (TransferMailAddress dt in To) message.To.Add(dt.MailAddress);
                return message;
            }
        }
        public List<TransferAlternateView> AlternateViews { get; set; }
        public List<TransferAttachment> Attachments { get; set; }
        public List<TransferMailAddress> Bcc { get; set; }
        public String Body { get; set; }
        /// <summary>
        /// BodyEncoding and SubjectEncoding are public fields, not properties. An XML serializer
        /// writes public fields too, so they travel with the rest.
        /// </summary>
        public TransferEncoding BodyEncoding;

        public List<TransferMailAddress> CC { get; set; }
        public System.Net.Mail.DeliveryNotificationOptions DeliveryNotificationOptions { get; set; }
        public TransferMailAddress From { get; set; }
        public TransferNameValueCollection Headers { get; set; }
        public Boolean IsBodyHtml { get; set; }
        public MailPriority Priority { get; set; }
        public TransferMailAddress ReplyTo { get; set; }
        public TransferMailAddress Sender { get; set; }
        public String Subject { get; set; }
        public TransferEncoding SubjectEncoding;
        public List<TransferMailAddress> To { get; set; }
    }
}
