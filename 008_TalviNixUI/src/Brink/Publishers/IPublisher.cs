namespace TalviNix.UI.Brink.Publishers
{
  /// <summary>
  /// Kenmerk van elke publisher: de registratie zoekt ze hierop in het programma op en registreert
  /// elk onder zijn eigen interface.
  /// </summary>
  public interface IPublisher
  {
  }

  /// <summary>
  /// Typed publisher through which subscribers register and unregister.
  /// </summary>
  public interface IPublisher<T> : IPublisher
  {
    void Registreer (T subscriber);
    void Verwijder (T subscriber);
  }
}
