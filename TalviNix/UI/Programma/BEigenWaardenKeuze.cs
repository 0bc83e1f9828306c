namespace TalviNix.UI.Programma
{
  /// <summary>
  /// Wat de gebruiker in de dialoog van de eigen waarden koos: of de waarden bewaard worden, en de
  /// vijf waarden.
  /// </summary>
  public readonly record struct BEigenWaardenKeuze(bool WijzigingOpslaan, double WaardeA, double WaardeB, double WaardeC, double WaardeD, double WaardeE);
}
