/*
 * Checks LoginHelper in both directions: the CheckLogin XML it builds from a user and password,
 * and how it turns the portal's reply into the link hash or a LoginException. Response builds a
 * reply with a chosen ErrorCode and StatusCode that always carries the hash "h1" and the message
 * "Login falsch".
 */
using SolmeBex.SolmeTro.Controller.Core.Helper;
using System.Xml.Linq;
using Xunit;

namespace SolmeBex.Tests.Controller
{
    public class ControllerLoginTests
    {
        private static string Response(string errorCode, string statusCode = "0") =>
            $"<SolmeTroResponse><Response StatusCode=\"{statusCode}\" ErrorCode=\"{errorCode}\" ErrorMessage=\"Login falsch\"><Valid MobiLinkHash=\"h1\" /></Response></SolmeTroResponse>";

        [Fact]
        public void RequestCarriesCredentialsAndResponseGivesHashOrLoginException()
        {
            // A password with <, & and " must come back unchanged after parsing, so the request
            // escapes it.
            XElement root = XDocument.Parse(LoginHelper.GetLoginRequestData("abc", "p<&\"w")).Root;
            Assert.Equal("CheckLogin", (string)root.Element("Request").Attribute("Type"));
            XElement login = root.Element("Credentials").Element("Login");
            Assert.Equal("abc", (string)login.Attribute("User"));
            Assert.Equal("p<&\"w", (string)login.Attribute("Password"));
            Assert.Equal("GetMobiLinkHash", (string)root.Element("Data").Attribute("Key"));

            Assert.Equal("h1", LoginHelper.GetPasswordHash(Response("0")));
            // The exception's message is the reply's ErrorMessage.
            Assert.Equal("Login falsch", Assert.Throws<LoginException>(() => LoginHelper.GetPasswordHash(Response("3"))).Message);
        }

        [Fact]
        public void OnlyANumericNonZeroErrorCodeFails()
        {
            // StatusCode is not checked, and an ErrorCode that is no number counts as 0.
            Assert.Equal("h1", LoginHelper.GetPasswordHash(Response("0", "500")));
            Assert.Equal("h1", LoginHelper.GetPasswordHash(Response("x")));
            // A negative code fails just like a positive one.
            Assert.Throws<LoginException>(() => LoginHelper.GetPasswordHash(Response("-1")));
        }

        [Theory]
        [InlineData("<SolmeTroResponse><Response")]
        [InlineData("<SolmeTroResponse />")]
        [InlineData("<SolmeTroResponse><Response><Valid /></Response></SolmeTroResponse>")]
        public void AResponseWithoutHashFailsAsLoginException(string response)
        {
            // Broken XML, a missing Response element and a Valid element without MobiLinkHash all
            // end as LoginException.
            Assert.Throws<LoginException>(() => LoginHelper.GetPasswordHash(response));
        }
    }
}
