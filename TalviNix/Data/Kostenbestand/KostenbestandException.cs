/*
 * Exception that carries the BTerugKoppeling feedback from a failed cost-database call, so a
 * handler can inspect the flag and message alongside the exception text.
 */
using System;
using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.Data.Kostenbestand
{
    public class KostenbestandException : Exception
    {
        /// <summary>
        /// Delegates with a null inner exception.
        /// </summary>
        public KostenbestandException(string message, BTerugKoppeling terugkoppeling)
            : this(message, terugkoppeling, null)
        {
        }

        public KostenbestandException(string message, BTerugKoppeling terugkoppeling, Exception innerException)
            : base(message, innerException)
        {
            Terugkoppeling = terugkoppeling;
        }

        public BTerugKoppeling Terugkoppeling { get; private set; }
    }
}
