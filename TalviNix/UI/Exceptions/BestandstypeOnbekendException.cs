/*
 * Exception raised when a file's type is not recognised.
 */
using System;

namespace TalviNix.UI.Exceptions
{
    public class BestandstypeOnbekendException : UiException
    {
        /// <summary>
        /// ExceptionLocalizer replaces this default Dutch text with resource BRB0285.
        /// </summary>
        public BestandstypeOnbekendException()
            : base("Het type van het bestand is niet bekend")
        {
        }

        public BestandstypeOnbekendException(string message) : base(message)
        {
        }

        public BestandstypeOnbekendException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
