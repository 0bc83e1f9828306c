namespace TalviNix.UI.Begroting
{
  /// <summary>
  /// Wat een begrotingsvenster bij het nagaan van de toegang tot het actief doorrekenen bewaart.
  /// </summary>
  public class BToegangWaarden
  {
    /// <summary>
    /// Of het actief doorrekenen aan staat; null als de begroting het niet kent of de licentie er
    /// geen toegang toe geeft.
    /// </summary>
    public bool? InitiateToegangStatus { get; set; }
  }
}
