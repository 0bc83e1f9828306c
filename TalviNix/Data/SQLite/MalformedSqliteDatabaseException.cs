/*
 * Data-layer DbException raised for a malformed SQLite database, with an optional inner exception.
 */
using TalviNix.Data.Exceptions;
using System;

namespace TalviNix.Data.SQLite
{
	public sealed class MalformedSqliteDatabaseException : DbException
	{
        public MalformedSqliteDatabaseException(string message, Exception innerException = null) : base(message, innerException)
        {
        }

    }
}
