using System.Drawing;
using System.Globalization;

using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Brink;

/// <summary>
/// De programmabrede instellingen die alle grids gebruiken: de scheidingstekens van getallen,
/// bedragen en percentages (die van Windows en die van het programma), het gedrag van de
/// functietoetsen en de speciale kleuren. Zij worden eenmaal uit de configuratie gelezen en
/// opnieuw met <see cref="LeesStandaardInstellingen"/> wanneer die verandert.
/// </summary>
public static class BucGridEgsVerdeler
{
    /// <summary>
    /// De speciale kleuren: 0 niet actieve regel, 1 niet af te drukken regel, 2 en 3 achtergrond
    /// en voorgrond van de actieve regel, 4 en 5 actieve en niet actieve koppeling (meten).
    /// </summary>
    static readonly Color[] s_SpecialeKleuren = new Color[6];

    static BucGridEgsVerdeler()
    {
        LeesStandaardInstellingen();
    }

    #region Scheidingstekens

    public static string _sWinNumDeciSeparator { get; private set; } = string.Empty;

    public static string _sWinNumDuizSeparator { get; private set; } = string.Empty;

    public static string _sWinCurDeciSeparator { get; private set; } = string.Empty;

    public static string _sWinCurDuizSeparator { get; private set; } = string.Empty;

    public static string _sWinPerDeciSeparator { get; private set; } = string.Empty;

    /// <summary>
    /// Het decimaalteken van het programma; leeg wanneer dat van Windows geldt.
    /// </summary>
    public static string _sProgNumDeciSeparator { get; private set; } = string.Empty;

    /// <summary>
    /// Het duizendtalteken van het programma; leeg wanneer dat van Windows geldt.
    /// </summary>
    public static string _sProgNumDuizSeparator { get; private set; } = string.Empty;

    public static string _sProgCurDeciSeparator { get; private set; } = string.Empty;

    public static string _sProgCurDuizSeparator { get; private set; } = string.Empty;

    public static string _sProgPerDeciSeparator { get; private set; } = string.Empty;

    #endregion Scheidingstekens

    #region Functies

    /// <summary>
    /// Cellen blijven in bewerkmodus wanneer de cursor verplaatst wordt.
    /// </summary>
    public static bool _sProgEditModePermanent { get; private set; }

    /// <summary>
    /// F4 kopieert de rubriek en gaat naar het volgende veld.
    /// </summary>
    public static bool _sProgFntKopieRubriekNext { get; set; } = true;

    /// <summary>
    /// F7: automatisch een nieuwe regel.
    /// </summary>
    public static bool _sProgFntAutRegelAan { get; set; }

    /// <summary>
    /// F9 voegt de nieuwe regel boven de actieve regel in.
    /// </summary>
    public static bool _sProgFntRegelBijBoven { get; set; }

    /// <summary>
    /// F9 zet de cursor in de eerste kolom van de nieuwe regel.
    /// </summary>
    public static bool _sProgFntRegelBijHome { get; set; } = true;

    /// <summary>
    /// Bij het bewerken van een veld staat de cursor vooraan (anders achteraan).
    /// </summary>
    public static bool _sProgFntVeldEnterHome { get; set; } = true;

    /// <summary>
    /// F11 verwijdert de geselecteerde regels.
    /// </summary>
    public static bool _sProgFntF11VerwijderdSelectie { get; private set; }

    #endregion Functies

    /// <summary>
    /// Leest de instellingen (opnieuw) uit de configuratie en de scheidingstekens van Windows.
    /// </summary>
    public static void LeesStandaardInstellingen()
    {
        NumberFormatInfo windows = CultureInfo.CurrentCulture.NumberFormat;
        _sWinNumDeciSeparator = windows.NumberDecimalSeparator;
        _sWinNumDuizSeparator = windows.NumberGroupSeparator;
        _sWinCurDeciSeparator = windows.CurrencyDecimalSeparator;
        _sWinCurDuizSeparator = windows.CurrencyGroupSeparator;
        _sWinPerDeciSeparator = windows.PercentDecimalSeparator;

        var lanraVan = IoC.Resolve<ILanraVan>();

        // Het decimaalteken van het werkblad geldt voor getallen, bedragen en percentages. Valt
        // het samen met het duizendtalteken van Windows, dan wordt het decimaalteken van Windows
        // het duizendtalteken, zodat een getal leesbaar blijft.
        string decimaal = lanraVan.Worksheet.DecimalSeparator.Value?.ToValue() ?? string.Empty;
        _sProgNumDeciSeparator = decimaal;
        _sProgCurDeciSeparator = decimaal;
        _sProgPerDeciSeparator = decimaal;
        _sProgNumDuizSeparator = decimaal.Length > 0 && decimaal == _sWinNumDuizSeparator ? _sWinNumDeciSeparator : string.Empty;
        _sProgCurDuizSeparator = decimaal.Length > 0 && decimaal == _sWinCurDuizSeparator ? _sWinCurDeciSeparator : string.Empty;

        _sProgEditModePermanent = lanraVan.Option.EditModePermanent.Value ?? false;
        _sProgFntKopieRubriekNext = lanraVan.Functions.FntKopieRubriekNext.Value ?? true;
        _sProgFntAutRegelAan = lanraVan.Functions.FntAutRegelAan.Value ?? false;
        _sProgFntRegelBijBoven = lanraVan.Functions.FntRegelBijBoven.Value ?? false;
        _sProgFntRegelBijHome = lanraVan.Functions.FntRegelBijHome.Value ?? true;
        _sProgFntVeldEnterHome = lanraVan.Functions.FntVeldEnterHome.Value ?? true;
        _sProgFntF11VerwijderdSelectie = lanraVan.Functions.FntF11VerwijderdSelectie.Value ?? false;

        s_SpecialeKleuren[0] = lanraVan.SpecialeKleurNietActieveRegel.Value ?? Color.Empty;
        s_SpecialeKleuren[1] = lanraVan.SpecialeKleurNietAfdrukkenRegel.Value ?? Color.Empty;
        s_SpecialeKleuren[2] = lanraVan.SpecialeKleurActieveRegelAchtergrond.Value ?? Color.Empty;
        s_SpecialeKleuren[3] = lanraVan.SpecialeKleurActieveRegelVoorgrond.Value ?? Color.Empty;
        s_SpecialeKleuren[4] = lanraVan.SpecialeKleurActieveKoppeling.Value ?? Color.Empty;
        s_SpecialeKleuren[5] = lanraVan.SpecialeKleurNietActieveKoppeling.Value ?? Color.Empty;
    }

    /// <summary>
    /// Een speciale kleur; leeg wanneer er geen is ingesteld.
    /// </summary>
    public static Color GeefSpecialeKleur(int index)
    {
        return s_SpecialeKleuren[index];
    }

    /// <summary>
    /// Wijzigt een speciale kleur voor de grids die nu en later getekend worden.
    /// </summary>
    public static void WijzigSpecialeKleur(int index, Color kleur)
    {
        s_SpecialeKleuren[index] = kleur;
    }
}
