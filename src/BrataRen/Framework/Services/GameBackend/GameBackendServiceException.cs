using System;

namespace BrataRen.Framework.Services.GameBackend
{
    /// <summary>
    /// A failed backend call, carrying the backend's message.
    /// </summary>
    public class GameBackendServiceException : Exception
    {
        public GameBackendServiceException(string i_message) : base(i_message) { }
    }
}
