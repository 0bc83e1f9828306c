/*
 * Its callback parameters match ISjabloonGewijzigdPublisher.Publish one for one.
 */
namespace TalviNix.UI.Brink.Publishers
{
  public interface ISjabloonGewijzigdSubscriber
  {
    void OnSjabloonGewijzigd (object sender, string tabelsoort, string tabelnaam);
  }
}
