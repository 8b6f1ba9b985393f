using System;

namespace SolmeBex.SolmeTro.Controller.Core.Helper
{
    /// <summary>
    /// Thrown by LoginHelper when the portal refuses the sign-in; Message carries the portal's
    /// ErrorMessage.
    /// </summary>
    public class LoginException : Exception
    {
        public LoginException(string message) : base(message)
        {
        }
    }
}
