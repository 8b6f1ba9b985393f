/*
 * Carries a linked resource of an alternate view as a Base64 content string, content id, link,
 * content type and transfer encoding. It rebuilds a LinkedResource from them, with a new stream on
 * each read of the LinkedResource property.
 */
using System;
using SolmeBex.Tools.Helper.Extensions;
using System.Net.Mail;
using System.IO;
using System.Net.Mime;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    public class TransferLinkedResource
    {
        /// <summary>
        /// Leaves ContentType null; it must be set before LinkedResource is read, as the getter
        /// dereferences it.
        /// </summary>
        public TransferLinkedResource()
        {

        }
        public TransferLinkedResource(LinkedResource resource)
        {
            ContentId = resource.ContentId;
            // The link is stored as a string and parsed back with new Uri, which accepts only an
            // absolute URI.
            if (resource.ContentLink != null) ContentLink = resource.ContentLink.ToString();
            TransferEncoding = resource.TransferEncoding;
            ContentStream = resource.ContentStream.ToBase64();
            ContentType = new TransferContentType(resource.ContentType);
        }
        public LinkedResource LinkedResource
        {
            get
            {
                LinkedResource resource = new LinkedResource(new MemoryStream(Convert.FromBase64String(ContentStream)));
                resource.ContentId = ContentId;
                if (ContentLink != null) resource.ContentLink = new Uri(ContentLink);
                resource.ContentType = ContentType.ContentType;
                resource.TransferEncoding = TransferEncoding;
                return resource;
            }
        }
        public String ContentId { get; set; }
        public String ContentLink { get; set; }
        public String ContentStream { get; set; }
        public TransferContentType ContentType { get; set; }
        public System.Net.Mime.TransferEncoding TransferEncoding { get; set; }
    }
}
