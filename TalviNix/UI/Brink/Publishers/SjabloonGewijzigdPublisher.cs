/*
 * Forwards each Publish call's sender, tabelsoort and tabelnaam to every subscriber in the
 * inherited _subscribers collection, in enumeration order.
 */
namespace TalviNix.UI.Brink.Publishers;
internal class SjabloonGewijzigdPublisher : Publisher<ISjabloonGewijzigdSubscriber>, ISjabloonGewijzigdPublisher, IPublisher<ISjabloonGewijzigdSubscriber>, IPublisher
{
    public void Publish(object sender, string tabelsoort, string tabelnaam)
    {
        foreach (ISjabloonGewijzigdSubscriber subscriber in _subscribers)
        {
            // Calls run synchronously, so an exception from one subscriber ends the loop before
            // later subscribers are notified.
            subscriber.OnSjabloonGewijzigd(sender, tabelsoort, tabelnaam);
        }
    }
}
