using Microsoft.Extensions.Logging;

namespace TalviNix.Interfaces.Extensions;

public static class LoggerExtensions
{
    /// <summary>
    /// Logt een fout met de exceptie en haar melding.
    /// </summary>
    public static void LogExceptionWithMessage(this ILogger logger, Exception exception)
    {
        logger.LogError(exception, "{Message}", exception.Message);
    }
}
