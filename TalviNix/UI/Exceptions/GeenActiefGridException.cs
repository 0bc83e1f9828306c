/*
 * Exception raised when an action needs an active grid and none is available.
 */
using System;

namespace TalviNix.UI.Exceptions
{
    public class GeenActiefGridException : UiException
    {
        /// <summary>
        /// ExceptionLocalizer shows resource BRB0282 in place of this default text.
        /// </summary>
        public GeenActiefGridException()
            : base("Geen actief grid")
        {
        }

        public GeenActiefGridException(string message) : base(message)
        {
        }

        public GeenActiefGridException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
