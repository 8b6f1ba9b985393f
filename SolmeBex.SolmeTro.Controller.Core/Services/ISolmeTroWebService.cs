/*
 * Sends a sign-in request body to a portal and returns the raw reply text.
 */
using System;
using System.Threading.Tasks;

namespace SolmeBex.SolmeTro.Controller.Core.Services
{
    public interface ISolmeTroWebService
    {
        Task<string> CheckLoginAsync(Uri portalUri, string requestData);
    }
}
