// Stand-in for the WinRT API Windows.Foundation (not served here): an asynchronous operation the
// program awaits.

using System.Runtime.CompilerServices;

namespace Windows.Foundation;

public interface IAsyncOperation<TResult>
{
    TaskAwaiter<TResult> GetAwaiter();
}

internal sealed class TaskAsyncOperation<TResult>(Task<TResult> task) : IAsyncOperation<TResult>
{
    public TaskAwaiter<TResult> GetAwaiter() => task.GetAwaiter();
}
