namespace TalviNix.BL.Brink;

/// <summary>
/// Waits synchronously for asynchronous work without deadlocking the (Windows Forms) UI thread: the
/// work runs on the thread pool, outside the caller's synchronization context, and its exception is
/// rethrown as it is. (Declared by the cost database client; the brink area owns this type.)
/// </summary>
public static class AsyncHelpers
{
    private static readonly TaskFactory s_TaskFactory =
        new(CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);

    public static T RunSync<T>(Func<Task<T>> taak) =>
        s_TaskFactory.StartNew(taak).Unwrap().GetAwaiter().GetResult();

    public static void RunSync(Func<Task> taak) =>
        s_TaskFactory.StartNew(taak).Unwrap().GetAwaiter().GetResult();
}
