using SolmeBex.SolmeTro.Controller.Core.Extensions;
using SolmeBex.SolmeTro.Controller.Core.Services;
using System;
using System.Net;
using System.Threading.Tasks;

namespace SolmeBex.SolmeTro.Controller.Android.Services
{
    /// <summary>
    /// Asks the portal's sign-in service. The environment variable SOLMETRO_PORTAL, when set,
    /// names the address asked instead of the portal (for example http://127.0.0.1:5080/).
    /// </summary>
    public class SolmeTroWebService : ISolmeTroWebService
    {
        public const string PortalVariable = "SOLMETRO_PORTAL";

        /// <summary>
        /// Posts the request XML and returns the response text; a portal that cannot be reached
        /// fails the task with a WebException.
        /// </summary>
        public Task<string> CheckLoginAsync(Uri portalUri, string requestData)
        {
            string portal = Environment.GetEnvironmentVariable(PortalVariable);
            Uri uri = string.IsNullOrEmpty(portal) ? portalUri : new Uri(portal);

            TaskCompletionSource<string> tcs = new TaskCompletionSource<string>();
            WebClient client = new WebClient();
            client.Headers[HttpRequestHeader.ContentType] = "text/xml";
            client.UploadStringCompleted += (sender, e) =>
            {
                tcs.TransferCompletion(e, () => e.Result);
                client.Dispose();
            };
            client.UploadStringAsync(uri, "POST", requestData, tcs);
            return tcs.Task;
        }
    }
}
