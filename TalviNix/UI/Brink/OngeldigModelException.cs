/*
 * Exception for an invalid model, derived from UiException. Without arguments, its message is the
 * fixed Dutch text "Ongeldig model".
 */
using TalviNix.UI.Exceptions;
using System;

namespace TalviNix.UI.Brink
{
    public class OngeldigModelException : UiException
    {
        public OngeldigModelException()
            : base("Ongeldig model")
        {
        }

        public OngeldigModelException(string message)
            : base(message)
        {
        }

        public OngeldigModelException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

    }
}
