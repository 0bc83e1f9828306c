/*
 * Publisher for ISjabloonGewijzigdSubscriber, adding Publish with sender, tabelsoort and
 * tabelnaam.
 */
namespace TalviNix.UI.Brink.Publishers
{
  public interface ISjabloonGewijzigdPublisher : IPublisher<ISjabloonGewijzigdSubscriber>, IPublisher
  {
    void Publish (object sender, string tabelsoort, string tabelnaam);
  }
}
