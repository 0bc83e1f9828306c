/*
 * Offers the static AsyncHelpers.RunSync calls through IAsyncHelper, so an injected instance can
 * run a task synchronously.
 */
using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.UI
{
    /// <summary>
    /// <see cref="AsyncHelpers"/> als dienst.
    /// </summary>
    public class AsyncHelperWrapper : IAsyncHelper
    {
        public void RunSync(Func<Task> taak) => AsyncHelpers.RunSync(taak);

        public T RunSync<T>(Func<Task<T>> taak) => AsyncHelpers.RunSync(taak);
    }
}
