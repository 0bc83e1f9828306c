namespace TalviNix.UI.Begroting
{
  /// <summary>
  /// Hoe het digitizerscherm getoond wordt.
  /// </summary>
  public enum EDigitSettingsUiType
  {
    /// <summary>Alleen tonen: het venster komt naar voren zonder de instellingen te vragen.</summary>
    Quickview
  }
}
