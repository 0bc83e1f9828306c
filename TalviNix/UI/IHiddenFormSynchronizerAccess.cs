using System.Threading.Tasks;

namespace TalviNix.UI
{
    /// <summary>
    /// Laat een taak synchroon afwachten terwijl het scherm blijft reageren.
    /// </summary>
    public interface IHiddenFormSynchronizerAccess
    {
        T RunTask<T>(Task<T> taak);
    }
}
