/*
 * Wraps an ILogger and puts "[prefix] " before each formatted message; scopes and level checks
 * pass straight through to the inner logger.
 */
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.MsixUpdate.Lib;

public sealed class LoggerPrefixDecorator(ILogger innerLogger, string prefix) : ILogger
{
	public IDisposable? BeginScope<TState>(TState state)
		where TState : notnull => innerLogger.BeginScope(state);

	public bool IsEnabled(LogLevel logLevel) => innerLogger.IsEnabled(logLevel);

	/// <summary>
	/// Only the formatter output changes; the structured state still reaches the inner logger
	/// without the prefix.
	/// </summary>
	public void Log<TState>(LogLevel logLevel, EventId eventId, TState state, Exception? exception, Func<TState, Exception?, string> formatter)
		=> innerLogger.Log(logLevel, eventId, state, exception, (a, b) => "[" + prefix + "] " + formatter(a, b));
}
