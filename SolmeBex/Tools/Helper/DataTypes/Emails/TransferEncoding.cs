/*
 * Records a text Encoding by its code page, with IsNull marking a null encoding, so the encoding
 * can be serialized and recreated through the ContentType property. This type shares its name with
 * System.Net.Mime.TransferEncoding, which is why the other Transfer types write that one out in
 * full.
 */
using System;
using System.Text;
using SolmeBex.Tools.Helper.Extensions;
using System.Xml.Serialization;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    [XmlRootAttribute(Namespace = "CyviNix-TransferEncoding")]
    public class TransferEncoding
    {
        public TransferEncoding()
        {
        }
        public TransferEncoding(Encoding item)
        {
            if (item == null)
            {
                IsNull = true;
            }
            else
            {
                Codepage = item.CodePage;
                // Kept as text only; the rebuild uses Codepage alone.
                Encoding = item.ToString();
            }
        }
        public Encoding ContentType
        {
            get
            {
                if (IsNull)
                    return null;
                else
                {
                    // GetEncoding throws if the code page is not available on this system.
                    Encoding encoding = System.Text.Encoding.GetEncoding(Codepage);
                    return encoding;
                }
            }
        }
        public Boolean IsNull
        { 
            get; 
            set; 
        }
        public int Codepage
        {
            get;
            set;
        }
        public String Encoding
        {
            get;
            set;
        }
    }
}
