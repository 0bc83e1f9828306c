/*
 * A sealed exception that carries only a message and no inner exception.
 */
using System;

namespace TalviNix.UI.MsixUpdate.Lib;

public sealed class MsixUpdateException : Exception
{
    public MsixUpdateException(string message)
        : base(message)
    {
    }
}
