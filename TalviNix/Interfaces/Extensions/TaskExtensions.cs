namespace TalviNix.Interfaces.Extensions;

public static class TaskExtensions
{
    /// <summary>
    /// Lets a task run without waiting for it; a failure is observed (so it is not raised again
    /// when the task is collected) and written to the trace.
    /// </summary>
    public static void FireAndForget(this Task task)
    {
        task.ContinueWith(t => System.Diagnostics.Trace.TraceError(t.Exception?.ToString()), TaskContinuationOptions.OnlyOnFaulted);
    }
}
