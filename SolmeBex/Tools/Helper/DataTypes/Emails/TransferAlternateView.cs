/*
 * Holds an alternate view of a mail message as plain serializable values, so it can be stored and
 * turned back into an AlternateView. The constructor copies a view, turning its content stream
 * into a Base64 string and its content type and linked resources into their Transfer counterparts.
 * The AlternateView property runs the other way and builds a fresh view on each read.
 */
using System;
using System.Collections.Generic;
using SolmeBex.Tools.Helper.Extensions;
using System.Net.Mail;
using System.Net.Mime;
using System.IO;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    public class TransferAlternateView
    {
        /// <summary>
        /// Leaves LinkedResourceCollection and ContentType null; both must be set before
        /// AlternateView is read, as its getter dereferences them.
        /// </summary>
        public TransferAlternateView()
        {

        }
        public TransferAlternateView(AlternateView view)
        {
            LinkedResourceCollection = new List<TransferLinkedResource>();
            // A missing base URI stays null and is skipped again on rebuild.
            if (view.BaseUri != null) BaseUri = view.BaseUri.ToString();
            ContentId = view.ContentId;
            ContentStream = view.ContentStream.ToBase64();
            ContentType = new TransferContentType();
            view.ContentType.CloneProperties(ContentType, false);
            foreach (LinkedResource resource in view.LinkedResources) LinkedResourceCollection.Add(new TransferLinkedResource(resource));
            TransferEncoding = view.TransferEncoding;
        }
        public AlternateView AlternateView
        {
            get
            {
                // Each read decodes the Base64 content into a new MemoryStream, so every returned
                // view owns its own stream.
                AlternateView view = new AlternateView(new MemoryStream(Convert.FromBase64String(ContentStream)));
                if (BaseUri != null) view.BaseUri = new Uri(BaseUri);
                view.ContentId = ContentId;
                view.ContentType = ContentType.ContentType;
                foreach (TransferLinkedResource resource in LinkedResourceCollection) view.LinkedResources.Add(resource.LinkedResource);
                view.TransferEncoding = TransferEncoding;
                return view;
            }
        }
        public String BaseUri { get; set; }
        public String ContentId { get; set; }
        public String ContentStream { get; set; }
        public TransferContentType ContentType { get; set; }
        public List<TransferLinkedResource> LinkedResourceCollection { get; set; }
        public System.Net.Mime.TransferEncoding TransferEncoding { get; set; }
    }
}
