namespace TalviNix.UI.Begroting
{
  /// <summary>
  /// Welk scherm van de digitizer een begrotingsvenster opent.
  /// </summary>
  public enum EDigitSchermType
  {
    /// <summary>De meting van de gekoppelde regel met haar berekende maat (lengte, oppervlak, aantal).</summary>
    SoortAfmetingBerekend
  }
}
