using TalviNix.BL;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Extensions
{
  /// <summary>
  /// Wat het lint bij een begroting bijwerkt.
  /// </summary>
  public static class BegrotingExtensions
  {
    /// <summary>
    /// Zet de moduleknoppen van het lint opnieuw naar de stand van het actieve begrotingsvenster,
    /// nadat een module van de begroting aan- of uitgezet is.
    /// </summary>
    public static void ZetKnoppenModules(this IBegroting begroting)
    {
      IoC.Resolve<ITradClient>().ZetModulesMenuStatus(null, default);
    }
  }
}
