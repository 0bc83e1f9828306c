/*
 * Common base for UI-layer exceptions. Its constructors are protected, so only subclasses can be
 * instantiated.
 */
using System;

namespace TalviNix.UI.Exceptions
{
    /// <summary>
    /// The subclasses shown do not repeat this attribute.
    /// </summary>
    [Serializable]
    public abstract class UiException : Exception
    {
        protected UiException()
        {
        }

        protected UiException(string message) : base(message)
        {
        }

        protected UiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
