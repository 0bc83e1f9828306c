/*
 * Exception raised when an export or save destination is not known.
 */
using System;

namespace TalviNix.UI.Exceptions
{
    public class BestemmingOnbekendException : UiException
    {
        /// <summary>
        /// ExceptionLocalizer replaces this default Dutch text with resource BRB0284.
        /// </summary>
        public BestemmingOnbekendException()
            : base("Bestemming is niet bekend")
        {
        }

        public BestemmingOnbekendException(string message) : base(message)
        {
        }

        public BestemmingOnbekendException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
