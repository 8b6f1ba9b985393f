/*
 * Builds the XML body of a sign-in check and reads the password hash from the portal's reply.
 * GetLoginRequestData produces the text that the web service sends. GetPasswordHash turns the
 * reply into the hash, or into a LoginException whose message is shown to the user.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace SolmeBex.SolmeTro.Controller.Core.Helper
{
    public static class LoginHelper
    {
        private const string UngueltigeAntwort = "Das Portal hat ungültig geantwortet.";

        /// <summary>
        /// User name and password are XML attributes, so XAttribute escapes any markup characters
        /// in them when the document is saved.
        /// </summary>
        public static string GetLoginRequestData(string username, string password)
        {
            XDocument xml = new XDocument(
                new XDeclaration("1.0", "UTF-16", "yes"),
                new XElement("SolmeTroRequest",
                    new XAttribute("Version", "1.0"),
                    new XElement("Data",
                        new XAttribute("Key", "GetMobiLinkHash"),
                        new XAttribute("Value", true)
                        ),
                    new XElement("Credentials",
                                 new XElement("Login",
                                              new XAttribute("User", username),
                                              new XAttribute("Password", password)
                                             )
                                ),
                    new XElement("Request",
                                 new XAttribute("Type", "CheckLogin")
                                )
                ));

            using (StringWriter wr = new StringWriter())
            {
                // DisableFormatting writes the whole request on one line without indentation.
                xml.Save(wr, SaveOptions.DisableFormatting);
                return wr.ToString();
            }
        }

        public static string GetPasswordHash(string response)
        {
            XElement responseElement;
            try
            {
                // FirstOrDefault leaves responseElement null when the reply has no Response
                // element. The null-conditional reads below then give error code 0 and no hash, so
                // that case also ends in the invalid-reply exception.
                responseElement = XDocument.Parse(response).Descendants("Response").FirstOrDefault();
            }
            catch (XmlException)
            {
                // Malformed XML becomes a LoginException, so callers treat a bad reply like a
                // refused sign-in.
                throw new LoginException(UngueltigeAntwort);
            }
            // An attribute that is missing or not a number parses to 0 and counts as no error.
            int.TryParse(responseElement?.Attribute("ErrorCode")?.Value, out int errorCode);
            string errorMessage = responseElement?.Attribute("ErrorMessage")?.Value;

            // Only ErrorCode decides failure; StatusCode is not checked.
            if (errorCode != 0)
            {
                throw new LoginException(errorMessage);
            }

            // The hash is read from the Valid child of the first Response element; a response
            // without one is refused like a failed sign-in.
            return responseElement?.Element("Valid")?.Attribute("MobiLinkHash")?.Value ?? throw new LoginException(UngueltigeAntwort);
        }
    }
}
