/*
 * Waits synchronously for an already started task, behind a hidden modal window that keeps the UI
 * message loop running.
 */
using System.Threading.Tasks;

namespace TalviNix.UI.Asynchroon
{
    /// <summary>
    /// <see cref="HiddenFormSynchronizer"/> als dienst.
    /// </summary>
    public class HiddenFormSynchronizerWrapper : IHiddenFormSynchronizerAccess
    {
        /// <summary>
        /// The task is already running when passed in; Run only awaits it, and its exception is
        /// rethrown here.
        /// </summary>
        public T RunTask<T>(Task<T> taak) => HiddenFormSynchronizer.Run(() => taak);
    }
}
