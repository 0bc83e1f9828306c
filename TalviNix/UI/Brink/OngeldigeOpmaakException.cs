/*
 * Exception for an invalid layout, derived directly from Exception rather than UiException.
 * Without arguments, its message is the fixed text "Ongeldige opmaak".
 */
using System;

namespace TalviNix.UI.Brink
{
    public class OngeldigeOpmaakException : Exception
    {

        public OngeldigeOpmaakException()
            : base("Ongeldige opmaak")
        {
        }

        public OngeldigeOpmaakException(
            string message)
            : base(message)
        {
        }

        public OngeldigeOpmaakException(
            string message,
            Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
