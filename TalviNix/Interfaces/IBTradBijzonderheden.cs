namespace TalviNix.Interfaces;

/// <summary>
/// De bijzonderheden van het product zoals het geïnstalleerd en gelicentieerd is: welke
/// productvarianten aanwezig zijn, welke Brink-opties gebruikt worden en of de structuur een
/// niveau 'tussenuit' kent.
/// </summary>
public interface IBTradBijzonderheden
{
    /// <summary>De aanwezige productbijzonderheden.</summary>
    EBijzonderheden _Bijzonderheden { get; }

    /// <summary>De Brink-opties die gebruikt worden (bijvoorbeeld SQL Server).</summary>
    TBrinkOptie _GebruikBrinkOptie { get; }

    /// <summary>Of een niveau uit de structuur gehaald kan worden ('tussenuit').</summary>
    bool _NiveauTussenuit { get; }
}
