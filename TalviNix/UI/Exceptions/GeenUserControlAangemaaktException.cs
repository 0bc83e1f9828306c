/*
 * Exception raised when a user control could not be created.
 */
using System;

namespace TalviNix.UI.Exceptions
{
    public class GeenUserControlAangemaaktException : UiException
    {
        /// <summary>
        /// ExceptionLocalizer substitutes resource BRB0283 for this default Dutch message when it
        /// localizes the exception.
        /// </summary>
        public GeenUserControlAangemaaktException()
            : base("Een usercontrol kon niet worden aangemaakt")
        {
        }

        public GeenUserControlAangemaaktException(string message) : base(message)
        {
        }

        public GeenUserControlAangemaaktException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
