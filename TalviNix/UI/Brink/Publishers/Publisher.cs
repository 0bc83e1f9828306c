using System.Collections.Generic;

namespace TalviNix.UI.Brink.Publishers
{
  /// <summary>
  /// Keeps the subscribers of a publisher; each subscriber is registered once.
  /// </summary>
  public abstract class Publisher<T> : IPublisher<T>
  {
    protected readonly List<T> _subscribers = new List<T>();

    public void Registreer(T subscriber)
    {
      if (!_subscribers.Contains(subscriber))
        _subscribers.Add(subscriber);
    }

    public void Verwijder(T subscriber)
    {
      _subscribers.Remove(subscriber);
    }
  }
}
