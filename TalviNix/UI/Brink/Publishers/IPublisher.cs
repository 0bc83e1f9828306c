/*
 * Extends IPublisher with Registreer and Verwijder for subscribers typed as T.
 */
namespace TalviNix.UI.Brink.Publishers
{
  public interface IPublisher<T> : IPublisher
  {
    void Registreer (T subscriber);
    void Verwijder (T subscriber);
  }
}
