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
        private static string Lesen(Stream s) => new StreamReader(s).ReadToEnd();

        [Fact]
        public void Mail_SaveAsXmlLoadAsXml_AndSaveAsEml()
        {
            string dir = Directory.CreateTempSubdirectory("tools-").FullName;
            try
            {
                var m = new MailMessage("von@example.org", "an@example.org", "Betreff Test", "Hallo Body");
                m.CC.Add(new MailAddress("cc@example.org", "Carla"));
                m.Attachments.Add(new Attachment(new MemoryStream(Encoding.UTF8.GetBytes("Anhang-Inhalt")), "anhang.csv", "text/csv"));
                m.AlternateViews.Add(AlternateView.CreateAlternateViewFromString("<b>Hallo</b>", null, "text/html"));
                m.AlternateViews[0].LinkedResources.Add(new LinkedResource(new MemoryStream(new byte[] { 1, 2, 3 }), "image/png; name=logo.png"));

                string xml = Path.Combine(dir, "m.xml");
                m.SaveAsXml(xml);
                MailMessage l = new MailMessage().LoadAsXml(xml);
                Assert.Equal(("von@example.org", "an@example.org", "Betreff Test", "Hallo Body"), (l.From.Address, l.To[0].Address, l.Subject, l.Body));
                Assert.Equal(("cc@example.org", "Carla"), (l.CC[0].Address, l.CC[0].DisplayName));
                Assert.Equal(("anhang.csv", "text/csv"), (l.Attachments[0].Name, l.Attachments[0].ContentType.MediaType));
                Assert.Equal("Anhang-Inhalt", Lesen(l.Attachments[0].ContentStream));
                Assert.Equal("text/html", l.AlternateViews[0].ContentType.MediaType);
                Assert.Equal("<b>Hallo</b>", Lesen(l.AlternateViews[0].ContentStream));
                Assert.Equal(("image/png", "logo.png"), (l.AlternateViews[0].LinkedResources[0].ContentType.MediaType, l.AlternateViews[0].LinkedResources[0].ContentType.Name));

                string eml = Path.Combine(dir, "m.eml");
                m.Save(eml);
                string text = File.ReadAllText(eml);
                Assert.Contains("Subject: Betreff Test", text);
                Assert.Contains("anhang.csv", text);
                Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("Anhang-Inhalt")), text);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
