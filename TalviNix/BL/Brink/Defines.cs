/*
 * Holds the string keys of the ribbon, backstage-menu, window and help commands that the main
 * window handles itself, plus the save-mode enum. Each constant's value equals its own name.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// De sleutels van de knoppen van het lint en het achtermenu die het hoofdvenster zelf afhandelt,
/// en de opdrachten die daarbij horen.
/// </summary>
public static class Defines
{
    /// <summary>
    /// Hoe een begroting opgeslagen wordt: onder de eigen naam of onder een nieuwe.
    /// </summary>
    public enum OpslaanCommando
    {
        /// <summary>
        /// Saves under the estimate's current name.
        /// </summary>
        Opslaan,
        /// <summary>
        /// Saves under a newly chosen name.
        /// </summary>
        OpslaanAls,
    }

    #region Lint: tabblad Gereedschap

    /// <summary>
    /// The paired keys below (activate and deactivate, print and do not print) give each direction
    /// its own key, so a handler can tell the action from the key alone.
    /// </summary>
    public const string BtnAchtermenuItems = "BtnAchtermenuItems";
    public const string BegrotingspostActiveren = "BegrotingspostActiveren";
    public const string BegrotingspostInActiveren = "BegrotingspostInActiveren";
    public const string BegrotingspostNietAfdrukken = "BegrotingspostNietAfdrukken";
    public const string BegrotingspostWelAfdrukken = "BegrotingspostWelAfdrukken";
    public const string DigitSwitchActiveer = "DigitSwitchActiveer";
    public const string DigitSwitchDeactiveer = "DigitSwitchDeactiveer";
    public const string DigitModuleSoortAfmetingBerekend = "DigitModuleSoortAfmetingBerekend";
    /// <summary>
    /// Omrekenen and BtnOmrekenen are different strings, so a handler that matches one does not
    /// match the other. The same holds for PlusOmrekenenOpslaanDigit and OmrekOpslaDigit.
    /// </summary>
    public const string Omrekenen = "Omrekenen";
    public const string BtnOmrekenen = "BtnOmrekenen";
    public const string PlusOmrekenenOpslaanDigit = "PlusOmrekenenOpslaanDigit";
    public const string OmrekOpslaDigit = "OmrekOpslaDigit";

    /// <summary>
    /// De standaardposten die een begrotingsregel toevoegen; de sleutel zegt welke post.
    /// </summary>
    public const string BtnLooneignaarhuren = "BtnLooneignaarhuren";
    /// <summary>
    /// These keys differ only in a Ww or Fossiel suffix, so they must be matched on the whole
    /// string. A prefix test on BtnVpbMaterieel would also catch BtnVpbMaterieelWw and
    /// BtnVpbMaterieelFossiel.
    /// </summary>
    public const string BtnVpbArbeid = "BtnVpbArbeid";
    public const string BtnVpbMaterieel = "BtnVpbMaterieel";
    public const string BtnVpbMaterieelWw = "BtnVpbMaterieelWw";
    public const string BtnVpbMaterieelFossiel = "BtnVpbMaterieelFossiel";
    public const string BtnVpbMateriaal = "BtnVpbMateriaal";
    public const string BtnVpbMateriaalWw = "BtnVpbMateriaalWw";
    public const string BtnVpbMateriaalFossiel = "BtnVpbMateriaalFossiel";
    public const string BtnVpbLoon = "BtnVpbLoon";
    public const string BtnVpbLoonWw = "BtnVpbLoonWw";

    #endregion

    #region Achtermenu

    /// <summary>
    /// Backstage-menu keys. Openen and BegrotingOpenen, and BtnOpslaan and BtnOpslaanAls, are
    /// separate keys, each needing its own handling.
    /// </summary>
    public const string BtnOpenenNieuweBegroting = "BtnOpenenNieuweBegroting";
    public const string Openen = "Openen";
    public const string BegrotingOpenen = "BegrotingOpenen";
    public const string BtnOpslaan = "BtnOpslaan";
    public const string BtnOpslaanAls = "BtnOpslaanAls";
    public const string NaarExcel = "NaarExcel";
    public const string NaarOrbis = "NaarOrbis";
    public const string NaarErpImporteren = "NaarErpImporteren";
    public const string ImporterenVanuitExcel = "ImporterenVanuitExcel";
    public const string MenuPasteFromClipboard = "MenuPasteFromClipboard";
    public const string VervangenImporteren = "VervangenImporteren";
    public const string Onderhoudenregels = "Onderhoudenregels";
    public const string BtnBackstageNew = "BtnBackstageNew";
    public const string BtnBackstageBeheer = "BtnBackstageBeheer";
    public const string BtnBackstageHelp = "BtnBackstageHelp";
    public const string Begrotingsbeheer = "Begrotingsbeheer";
    public const string ZoekReferentiebestand = "ZoekReferentiebestand";
    public const string BtnNaarMenuGaan = "BtnNaarMenuGaan";
    public const string MenuAfsluiten = "MenuAfsluiten";

    #endregion

    #region Venster

    /// <summary>
    /// Keys for arranging, opening and closing windows.
    /// </summary>
    public const string HorVert = "HorVert";
    public const string SchikkenOebo = "SchikkenOebo";
    public const string NieuwVenster = "NieuwVenster";
    public const string NieuwVensterModellenBasienAanroep = "NieuwVensterModellenBasienAanroep";
    public const string AfsluitenBegr = "AfsluitenBegr";

    #endregion

    #region Help

    /// <summary>
    /// Help-tab keys. A C# switch or equality test on these strings is ordinal and case-sensitive,
    /// so a key differing only in case does not match.
    /// </summary>
    public const string Updatenapbeschikbaar = "Updatenapbeschikbaar";
    public const string UpdateCheckenVoorToepassingSwb = "UpdateCheckenVoorToepassingSwb";
    public const string UpdateLocatie = "UpdateLocatie";
    public const string NieuwsBladen = "NieuwsBladen";
    public const string StilstaandeOpbouw = "StilstaandeOpbouw";
    public const string TaakTypesTePlannen = "TaakTypesTePlannen";
    public const string FactuurEnKlantGegevens = "FactuurEnKlantGegevens";

    #endregion
}
