using System.Drawing;
using LanraVan;
using LanraVan.Interfaces;
using Newtonsoft.Json.Linq;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// The program's settings seen as register keys: a value is named by a subkey ("Optie",
/// "Opmaken", "meetstaat", "" for the root) and a name. Each key reads and writes the setting of
/// the program's configuration (ILanraVan) it stands for; a key without a setting of its own lives
/// at "section.name" of its subkey's section. Reads go through all scopes (user, central,
/// shipped defaults), writes go to the user's scope; Opslaan writes the user's settings file.
/// The first argument of every call names the settings set: -1 is the user's own.
/// </summary>
public class BInstellingen
{
    private static BInstellingen? s_Instance;

    /// <summary>
    /// The sections the subkeys stand for.
    /// </summary>
    private static readonly Dictionary<string, string> s_Secties = new(StringComparer.OrdinalIgnoreCase)
    {
        [string.Empty] = string.Empty,
        ["Optie"] = "Option",
        ["Opmaken"] = "Opmaken",
        ["meetstaat"] = "Meetstaat",
    };

    /// <summary>
    /// Keys that name a setting of the configuration by another name.
    /// </summary>
    private static readonly Dictionary<string, string> s_Paden = new(StringComparer.OrdinalIgnoreCase)
    {
        [@"Optie\Taal"] = "Language",
        [@"Optie\DatabaseType"] = "DatabaseType",
        [@"Optie\NumDeciSeparator"] = "Worksheet.DecimalSeparator",
        [@"Optie\FntKopieRubriekNext"] = "Functions.FntKopieRubriekNext",
        [@"Optie\FntAutRegelAan"] = "Functions.FntAutRegelAan",
        [@"Optie\FntRegelBijBoven"] = "Functions.FntRegelBijBoven",
        [@"Optie\FntRegelBijHome"] = "Functions.FntRegelBijHome",
        [@"Optie\FntVeldEnterHome"] = "Functions.FntVeldEnterHome",
        [@"Optie\FntF11VerwijderdSelectie"] = "Functions.FntF11VerwijderdSelectie",
        [@"Optie\FntAutoSyncMappen"] = "Functions.AutoSyncFoldersOnChangingLine",
        [@"Optie\vervangBehoudMidVraagUmc"] = "Functions.UMCBegrotingAskOnCopy",
        [@"Optie\behoudMidUmc"] = "Functions.KeepMiddelInUMCBegroting",
        [@"Optie\MeldUmcMiddel"] = "Messages.ShowMessageUmcMiddel",
        [@"Optie\MeldEltPromoveren"] = "Messages.ShowMessageAutoElementPromoveren",
        [@"Optie\ControleVraagVerwijderElement"] = "Messages.OnElementRemoveShowControlQuestion",
        [@"Optie\HistBstAutoOpenBgr"] = "HistBstAutoOpenBgr",
        [@"Optie\HistBstAutoOpenRef"] = "HistBstAutoOpenRef",
        [@"Optie\HistBstAutoOpenBeheer"] = "HistBstAutoOpenBeheer",
        [@"Optie\HistBstLijstMax"] = "HistBstLijstMax",
        [@"Optie\HistBstLijstInclRef"] = "HistBstLijstInclRef",
        [@"Optie\HistPadInTitel"] = "HistPadInTitel",
        [@"Optie\HistorieBegrotingReferentieDirSave"] = "HistorieBegrotingReferentieDirSave",
        [@"Optie\BackupInterval"] = "BackupInterval",
        [@"Optie\Kleur1"] = "SpecialeKleurNietActieveRegel",
        [@"Optie\Kleur2"] = "SpecialeKleurNietAfdrukkenRegel",
        [@"Optie\Kleur3"] = "SpecialeKleurActieveRegelAchtergrond",
        [@"Optie\Kleur4"] = "SpecialeKleurActieveRegelVoorgrond",
        [@"meetstaat\Kleur5"] = "SpecialeKleurActieveKoppeling",
        [@"meetstaat\Kleur6"] = "SpecialeKleurNietActieveKoppeling",
        [@"meetstaat\RelatieAltijdTonen"] = "Meetstaat.RelatieAltijdTonen",
        [@"meetstaat\VraagOpschonenMeetstaten"] = "Meetstaat.VraagOpschonenMeetstaten",
        [@"\LocatieWrk"] = "Location.LocationWerkbestanden",
        [@"\LocatieBgr"] = "Location.FileLocationBegrotingen",
        [@"\LocatieRef"] = "Location.FileLocationReferentiebegrotingen",
        [@"\LocatieBas"] = "Location.FileLocationBasisbegrotingen",
        [@"\LocatiePrj"] = "Location.FileLocationProjecten",
        [@"\LocatieRes"] = "Location.LocationReservekopieen",
        [@"\LocatieSta"] = "Location.LocationStandaardbestanden",
        [@"\LocatieWord"] = "Location.LocationWordSjablonen",
        [@"\LocatieBak"] = "Location.LocationBackup",
        [@"\LocatieBit"] = "Location.LocationBitmaps",
        [@"\LocatieTmp"] = "Location.LocationTijdelijk",
    };

    /// <summary>
    /// Keys whose SQL Server value is a setting of its own.
    /// </summary>
    private static readonly Dictionary<string, string> s_SqlPaden = new(StringComparer.OrdinalIgnoreCase)
    {
        [@"\LocatieBgr"] = "Location.DbLocationBegrotingen",
        [@"\LocatieRef"] = "Location.DbLocationReferentiebegrotingen",
        [@"\LocatieBas"] = "Location.DbLocationBasisbegrotingen",
        [@"\LocatiePrj"] = "Location.DbLocationProjecten",
    };

    /// <summary>
    /// Settings whose stored form is not the register's: the language (the register holds an
    /// empty text for Dutch), the database type (an enum, the
    /// register holds its index in the dialog: 0 file based, 1 SQL Server) and the worksheet's
    /// decimal separator (an enum, the register holds the character; empty is the system's).
    /// </summary>
    private static readonly Dictionary<string, (Func<JToken, object?> lees, Func<object?, object?> schrijf)> s_Omzettingen = new(StringComparer.Ordinal)
    {
        ["Language"] = (
            t => (string?)t == "nl" ? string.Empty : (string?)t,
            w => string.IsNullOrEmpty(w as string) ? "nl" : w),
        ["DatabaseType"] = (
            t => t.ToObject<BrinkDatabaseType>() is BrinkDatabaseType.MicrosoftSqlServer or BrinkDatabaseType.MSSQLViaIbDatabase ? 1 : 0,
            w => Convert.ToInt32(w) == 1 ? BrinkDatabaseType.MicrosoftSqlServer : BrinkDatabaseType.FileBased),
        ["Worksheet.DecimalSeparator"] = (
            t => t.ToObject<DecimalSeparatorType>().ToValue(),
            w => w as string switch
            {
                "," => DecimalSeparatorType.Komma,
                "." => DecimalSeparatorType.Punt,
                _ => null,
            }),
    };

    private readonly ConfigurationStore m_Store;

    public BInstellingen(ILanraVan lanraVan)
    {
        m_Store = ((ConfigurationItem)lanraVan).Store;
    }

    public static BInstellingen GeefInstance() => s_Instance ??= new BInstellingen(IoC.Resolve<ILanraVan>());

    #region Lezen

    public string LeesString(int bestand, string subkey, string naam) => LeesStringDef(bestand, subkey, naam, string.Empty);

    public string LeesStringDef(int bestand, string subkey, string naam, string defWaarde) =>
        Lees(Pad(subkey, naam), defWaarde);

    /// <summary>
    /// The value kept for SQL Server under this key.
    /// </summary>
    public string LeesStringsql(int bestand, string subkey, string naam) => Lees(SqlPad(subkey, naam), string.Empty);

    public int LeesIntDef(int bestand, string subkey, string naam, int defWaarde) => Lees(Pad(subkey, naam), defWaarde);

    public bool LeesBool(int bestand, string subkey, string naam) => LeesBoolDef(bestand, subkey, naam, false);

    public bool LeesBoolDef(int bestand, string subkey, string naam, bool defWaarde) => Lees(Pad(subkey, naam), defWaarde);

    public Color LeesColorDef(int bestand, string subkey, string naam, Color defKleur) => Lees(Pad(subkey, naam), defKleur);

    #endregion Lezen

    #region Schrijven

    public void SchrijfString(int bestand, string subkey, string naam, string? waarde) => Schrijf(Pad(subkey, naam), waarde);

    public void SchrijfStringSql(int bestand, string subkey, string naam, string? waarde) => Schrijf(SqlPad(subkey, naam), waarde);

    public void SchrijfInt(int bestand, string subkey, string naam, int waarde) => Schrijf(Pad(subkey, naam), waarde);

    public void SchrijfBool(int bestand, string subkey, string naam, bool waarde) => Schrijf(Pad(subkey, naam), waarde);

    public void SchrijfKleur(int bestand, string subkey, string naam, Color kleur) => Schrijf(Pad(subkey, naam), kleur);

    /// <summary>
    /// Writes the user's settings to the user's settings file.
    /// </summary>
    public void Opslaan() => IoC.Resolve<ILanraVanManager>().SlaGebruikersInstellingenOp();

    #endregion Schrijven

    /// <summary>
    /// The path of the setting a key stands for.
    /// </summary>
    public static string Pad(string subkey, string naam)
    {
        subkey ??= string.Empty;
        if (s_Paden.TryGetValue(subkey + @"\" + naam, out var pad))
        {
            return pad;
        }

        var sectie = s_Secties.TryGetValue(subkey, out var s) ? s : subkey;
        return sectie.Length == 0 ? naam : sectie + "." + naam;
    }

    public static string SqlPad(string subkey, string naam) =>
        s_SqlPaden.TryGetValue((subkey ?? string.Empty) + @"\" + naam, out var pad) ? pad : "Sql." + Pad(subkey, naam);

    private T Lees<T>(string pad, T defWaarde)
    {
        var token = m_Store.Get(ConfigurationScope.Effective, pad);
        if (token == null)
        {
            return defWaarde;
        }

        object? waarde = s_Omzettingen.TryGetValue(pad, out var omzetting) ? omzetting.lees(token) : token.ToObject<T>();
        return waarde is T t ? t : defWaarde;
    }

    private void Schrijf(string pad, object? waarde)
    {
        if (s_Omzettingen.TryGetValue(pad, out var omzetting))
        {
            waarde = omzetting.schrijf(waarde);
        }

        m_Store.Set(ConfigurationScope.User, pad, ConfigurationValueBase.ToToken(waarde));
    }
}
