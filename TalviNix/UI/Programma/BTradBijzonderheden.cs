using TalviNix.BL.Brink.Beveiliging;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.UI.Programma
{
  /// <summary>
  /// De bijzonderheden van het product zoals het gelicentieerd en ingesteld is: de productvarianten
  /// volgen uit de gelicentieerde modules ("1" start, "2" pro, "3" expert), de Brink-opties uit het
  /// databasetype.
  /// </summary>
  public class BTradBijzonderheden : IBTradBijzonderheden
  {
    /// <summary>
    /// Wat er aan de modules van een venster veranderd is, gemeld aan het hoofdvenster.
    /// </summary>
    public enum ETradModuleGewijzigd
    {
    }

    private readonly IBrinkSwbBeheer _brinkSwbBeheer = IoC.Resolve<IBrinkSwbBeheer>();

    public EBijzonderheden _Bijzonderheden
    {
      get
      {
        var modules = _brinkSwbBeheer.LeesModule() ?? string.Empty;
        var bijzonderheden = EBijzonderheden.Geen;
        if (modules.Contains("1"))
        {
          bijzonderheden |= EBijzonderheden.Pocket;
        }

        if (modules.Contains("2") || modules.Contains("3"))
        {
          bijzonderheden |= EBijzonderheden.ProMeetstaat;
        }

        return bijzonderheden;
      }
    }

    public TBrinkOptie _GebruikBrinkOptie =>
      ConfiguratieHelper.IsSqlServerDatabase ? TBrinkOptie.boUseMSSQL : TBrinkOptie.boGeen;

    /// <summary>
    /// Een niveau tussenuit halen hoort bij de expert-module.
    /// </summary>
    public bool _NiveauTussenuit => (_brinkSwbBeheer.LeesModule() ?? string.Empty).Contains("3");
  }
}
