/*
 * Keeps a mail address and display name as strings, with IsNull marking an absent address, and
 * rebuilds a MailAddress from them.
 */
using System;
using System.Net.Mail;
using System.Xml.Serialization;

namespace SolmeBex.Tools.Helper.DataTypes.Emails
{
    public class TransferMailAddress
    {
        public TransferMailAddress()
        {
        }
        public TransferMailAddress(MailAddress mail)
        {
            // A null address sets only the flag and leaves Address and DisplayName null.
            if (mail == null)
            {
                IsNull = true;
            }
            else
            {
                Address = mail.Address;
                DisplayName = mail.DisplayName;
            }
        }
        public MailAddress MailAddress
        {
            get
            {
                if (IsNull)
                    return null;
                else
                {
                    // The MailAddress constructor checks the address format, so an invalid Address
                    // throws when this property is read.
                    MailAddress mailto = new MailAddress(Address, DisplayName);
                    return mailto;
                }
            }
        }
        public Boolean IsNull
        { 
            get; 
            set; 
        }
        public String Address { get; set; }
        public String DisplayName { get; set; }
    }

}
