/*
 * Checks that a MailMessage with a CC address, an inline quoted-printable attachment and an HTML
 * alternate view carrying a linked image keeps all of these through the SaveAsXml and LoadAsXml
 * extensions. It then writes the same message with Save and checks the resulting MIME text. Every
 * file goes into a fresh temporary directory, and the finally block removes it whether or not an
 * assertion fails.
 */
using System;
using System.IO;
using System.Net.Mail;
using System.Text;
using SolmeBex.Tools.Helper.Extensions;
using Xunit;

namespace SolmeBex.Tests.Tools
{
    public class ToolsMailTests
    {
        /// <summary>
        /// Reads the rest of the stream as text with the reader's default UTF-8 decoding; the
        /// reloaded content streams are read this way.
        /// </summary>
        private static string Lesen(Stream s) => new StreamReader(s).ReadToEnd();

        [Fact]
        public void Mail_SaveAsXmlLoadAsXml_AndSaveAsEml()
        {
            string dir = Directory.CreateTempSubdirectory("tools-").FullName;
            try
            {
                var m = new MailMessage("von@example.org", "an@example.org", "Betreff Test", "Hallo Body");
                m.CC.Add(new MailAddress("cc@example.org", "Carla"));
                // Content ID, transfer encoding and the inline disposition below are set away from
                // their defaults, so the later asserts show the XML form keeps each one.
                m.Attachments.Add(new Attachment(new MemoryStream(Encoding.UTF8.GetBytes("Anhang-Inhalt")), "anhang.csv", "text/csv") { ContentId = "anhang1", TransferEncoding = System.Net.Mime.TransferEncoding.QuotedPrintable });
                m.Attachments[0].ContentDisposition.Inline = true;
                m.AlternateViews.Add(AlternateView.CreateAlternateViewFromString("<b>Hallo</b>", null, "text/html"));
                // The resource's name is given only inside the media type string, and the assert
                // further down expects ContentType to expose it separately as Name.
                m.AlternateViews[0].LinkedResources.Add(new LinkedResource(new MemoryStream(new byte[] { 1, 2, 3 }), "image/png; name=logo.png"));

                string xml = Path.Combine(dir, "m.xml");
                m.SaveAsXml(xml);
                // LoadAsXml is used through its return value, which is the message every assert
                // below reads.
                MailMessage l = new MailMessage().LoadAsXml(xml);
                Assert.Equal(("von@example.org", "an@example.org", "Betreff Test", "Hallo Body"), (l.From.Address, l.To[0].Address, l.Subject, l.Body));
                Assert.Equal(("cc@example.org", "Carla"), (l.CC[0].Address, l.CC[0].DisplayName));
                Assert.Equal(("anhang.csv", "text/csv"), (l.Attachments[0].Name, l.Attachments[0].ContentType.MediaType));
                Assert.Equal("Anhang-Inhalt", Lesen(l.Attachments[0].ContentStream));
                Assert.Equal(("anhang1", System.Net.Mime.TransferEncoding.QuotedPrintable, true), (l.Attachments[0].ContentId, l.Attachments[0].TransferEncoding, l.Attachments[0].ContentDisposition.Inline));
                Assert.Equal("text/html", l.AlternateViews[0].ContentType.MediaType);
                Assert.Equal("<b>Hallo</b>", Lesen(l.AlternateViews[0].ContentStream));
                Assert.Equal(("image/png", "logo.png"), (l.AlternateViews[0].LinkedResources[0].ContentType.MediaType, l.AlternateViews[0].LinkedResources[0].ContentType.Name));

                string eml = Path.Combine(dir, "m.eml");
                // The original message, not the reloaded one, is written as .eml.
                m.Save(eml);
                string text = File.ReadAllText(eml);
                Assert.Contains("Subject: Betreff Test", text);
                Assert.Contains("anhang.csv", text);
                // Pins the attachment part's exact header order; the ASCII content stays unchanged
                // under quoted-printable.
                Assert.Contains("Content-Transfer-Encoding: quoted-printable\r\nContent-Disposition: inline\r\nContent-ID: <anhang1>\r\n\r\nAnhang-Inhalt\r\n", text);
            }
            finally
            {
                // The recursive delete removes both written files along with the directory.
                Directory.Delete(dir, true);
            }
        }
    }
}
