/*
 * Base class for storing measurement-sheet models. It keeps the last-read models in _Modellen,
 * reaches their table layouts through m_OpmaakDb, and leaves table-specific reading and writing to
 * a derived class through abstract members. Verversen opens the tables, reads all models and
 * derives the newest change date; Lezen hands that list to a caller's collection. Opslaan first
 * deletes the collection's removed models, then writes each changed model through
 * SchrijfMeetstaatModel, which validates the model, picks a write mode and then writes the
 * layouts. A blocked instance skips both reading and saving.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.Properties;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De basis van de opslag van meetstaatmodellen. De modellen staan na het lezen in _Modellen; hun
/// opmaken in de opmaakdatabase m_OpmaakDb. De afgeleide klasse leest en schrijft de modellen;
/// schrijfmodus 0 is een nieuw model, 1 een bestaand model met kolommen en variabelen, 2 alleen de
/// modelregel.
/// </summary>
public abstract class MeetstaatModelDb : IMeetstaatModelDb
{
    /// <summary>
    /// Starts as null! and nothing in this class assigns it. A derived class must set it before any
    /// layout method runs, or those calls throw NullReferenceException.
    /// </summary>
    protected ITabelOpmaakDb m_OpmaakDb = null!;

    private readonly IBrinkDatabase m_Database;
    /// <summary>
    /// Set once in the constructor. When true, Lezen only clears the caller's lists and Opslaan
    /// returns null without writing anything.
    /// </summary>
    private readonly bool m_Geblokkeerd;
    private int m_IOStatus;
    /// <summary>
    /// Newest change date of the models read by Verversen. It stays MinValue before the first read,
    /// and also when no model has a parseable date.
    /// </summary>
    private DateTime m_GewijzigdOp = DateTime.MinValue;

    private IVoortgangsBalk? m_VoortgangsBalk;
    private IBStatics? m_Statics;
    private ILogboek? m_Logboek;
    private IMeldingVenster? m_MeldingVenster;

    protected MeetstaatModelDb(IBrinkDatabase database, bool geblokkeerd)
    {
        m_Database = database;
        m_Geblokkeerd = geblokkeerd;
    }

    /// <summary>
    /// Each service is resolved from the IoC container on first use and then cached in its field,
    /// so constructing this class needs no registrations.
    /// </summary>
    protected IVoortgangsBalk _voortgangsBalk => m_VoortgangsBalk ??= IoC.Resolve<IVoortgangsBalk>();
    protected IBStatics _statics => m_Statics ??= IoC.Resolve<IBStatics>();
    protected ILogboek _logboek => m_Logboek ??= IoC.Resolve<ILogboek>();
    protected IMeldingVenster _meldingVenster => m_MeldingVenster ??= IoC.Resolve<IMeldingVenster>();

    protected IBrinkDatabase _Database => m_Database;

    /// <summary>
    /// Public setter. Lezen hands this very list instance to the caller's collection, so changes
    /// through either reference show in both. The next Verversen assigns a new list, and the caller
    /// keeps the old one.
    /// </summary>
    public IList<IMeetstaatModel> _Modellen { get; set; } = new List<IMeetstaatModel>();

    public ITabelOpmaakDb _OpmaakDb => m_OpmaakDb;

    /// <summary>Of er nu gelezen (1) of geschreven (2) wordt; 0 is geen van beide.</summary>
    protected void IOStatus(int status) => m_IOStatus = status;

    protected int _IOStatus => m_IOStatus;

    #region Door de afgeleide klasse

    protected abstract BrinkDatabaseType Type { get; }

    public abstract void Aanmaken();

    protected abstract void OpenTabellen();

    protected abstract IList<IMeetstaatModel> LeesModellen();

    /// <summary>Of er al een model met deze naam is.</summary>
    protected abstract bool LeesModelNaam(string naam);

    /// <summary>
    /// Called with mode 2 for renames and for new models by name, mode 1 for existing models, and
    /// mode 0 for new, imported and file-based writes.
    /// </summary>
    protected abstract void SchrijfModel(IMeetstaatModel model, int mode);

    /// <summary>Verwijdert de kolommen en variabelen van een model; volledig ook het model zelf.</summary>
    protected abstract void VerwijderMeetstaatModel(int modelId, bool volledig);

    #endregion

    /// <summary>
    /// Does nothing in this class. It is not virtual, so derived classes cannot give it behaviour.
    /// </summary>
    public void WijzigDoc(int docId)
    {
    }

    /// <summary>
    /// Wraps the handle from the database's OpenDatabase in an OpenMeetstaatModelDb. It never
    /// returns null here, despite the nullable return type.
    /// </summary>
    public IOpenMeetstaatModelDb? OpenMeetstaatModelDb(bool alleenLezen) => new OpenMeetstaatModelDb(m_Database.OpenDatabase(alleenLezen));

    #region Lezen

    public void Lezen(IMeetstaatModelVzl? meetstaatModelVzl)
    {
        // The caller's lists are emptied first, so a blocked instance leaves the caller with empty
        // lists rather than stale ones.
        meetstaatModelVzl?._Modellen.Clear();
        meetstaatModelVzl?._VerwijderdeModellen?.Clear();
        if (m_Geblokkeerd)
        {
            return;
        }

        // Verversen replaces _Modellen; the caller then receives that same instance, not a copy.
        Verversen();
        if (meetstaatModelVzl != null)
        {
            meetstaatModelVzl._Modellen = _Modellen;
        }
    }

    public void Verversen()
    {
        // Status 1 is in force while the derived class opens its tables and reads the models, and
        // is reset to 0 afterwards.
        IOStatus(1);
        OpenTabellen();
        _Modellen = LeesModellen();
        IOStatus(0);
        // Each model's _WijzigDatum is parsed and the maximum is kept. For the same day, a
        // 14-digit value with a time beats an 8-digit value, because the 8-digit form parses as
        // midnight. An unparseable date counts as MinValue, and an empty list gives MinValue.
        m_GewijzigdOp = _Modellen.Count == 0 ? DateTime.MinValue : _Modellen.Max(m => ZetOmNaarDatum(m._WijzigDatum));
    }

    public DateTime GewijzigdOp() => m_GewijzigdOp;

    private static DateTime ZetOmNaarDatum(string? datum)
    {
        // Only the two exact formats are accepted, using the current culture (null provider). A
        // null, empty or differently shaped string yields MinValue instead of throwing.
        return DateTime.TryParseExact(datum, new[] { "yyyyMMddHHmmss", "yyyyMMdd" }, null, System.Globalization.DateTimeStyles.None, out var resultaat)
            ? resultaat
            : DateTime.MinValue;
    }

    /// <summary>Leest de opmaken van het model opnieuw uit de opmaakdatabase.</summary>
    public void LeesOpmaakSjablonen(IMeetstaatModel model, bool verversen, bool multiActie)
    {
        // With multiActie and a set preloaded by AlleSjablonenLezen, layouts are filtered in
        // memory by table name only, and verversen and the table kind are ignored. Otherwise they
        // are queried per model, with verversen honoured.
        var sjablonen = multiActie && m_AlleSjablonen != null
            ? m_AlleSjablonen.Where(s => s.TabelNaam == model._TabelNaam).ToList()
            : m_OpmaakDb.GeefTabelOpmaken(BMeetstaat.TabelSoort(model), model._TabelNaam, verversen);
        model.OpmakenGelezen(sjablonen, m_OpmaakDb._Model);
    }

    /// <summary>
    /// Null except between AlleSjablonenLezen and AlleSjablonenLezenReset. Callers must pair the
    /// two; otherwise later reads with multiActie keep filtering the old cached set.
    /// </summary>
    private List<BOpmaakSjabloon>? m_AlleSjablonen;

    /// <summary>Bij het lezen van veel modellen worden alle meetstaatopmaken in één keer gelezen.</summary>
    protected void AlleSjablonenLezen()
    {
        // "mst" is the table kind this class uses for every measurement-sheet layout.
        m_AlleSjablonen = m_OpmaakDb.LeesAlleSjablonen("mst");
    }

    protected void AlleSjablonenLezenReset()
    {
        m_AlleSjablonen = null;
    }

    #endregion

    #region Lijst

    /// <summary>
    /// These members serve the list view of IMeetstaatModelVzl. Name, description and the combined
    /// data come from the model at the index, while code and per-column data are always empty.
    /// </summary>
    public int Aantal() => _Modellen.Count;

    public bool Details => true;

    /// <summary>
    /// An index outside the list throws through GeefMeetstaatModel; Oms and the date members behave
    /// the same way.
    /// </summary>
    public string Naam(int index) => GeefMeetstaatModel(index)._Naam;

    public string Oms(int index) => GeefMeetstaatModel(index).Omschrijving;

    public string Code(int index) => string.Empty;

    public string Gegeven(string kolomNaam, int index) => string.Empty;

    public string Gegevens(int index) => Naam(index);

    /// <summary>The general models belong to no measurement document.</summary>
    public IMeetstaatDocument? _MeetstaatDocument => null;

    /// <summary>
    /// Always null for this class. Opslaan skips its deletion step for any collection whose list is
    /// null.
    /// </summary>
    public IList<IMeetstaatModel>? _VerwijderdeModellen => null;

    public void SchrijfTabelModel(IMeetstaatModel model, BTabelModel tabelModel)
    {
        // The result is discarded; the call is made only for its effect on m_OpmaakDb before the
        // write. Every layout write in this class follows this order, so keep this call ahead of
        // the write.
        m_OpmaakDb.GeefTabelOpmaken("mst", model._TabelNaam, false);
        model._TabelModel = tabelModel;
        m_OpmaakDb.SchrijfTabelModel(tabelModel, model.GeefVoorbeeldMeetstaat(false));
    }

    public string DatumSorteerbaar(int index) => GeefMeetstaatModel(index)._WijzigDatum;

    /// <summary>
    /// The raw sortable date string from the model is formatted for display through _statics.
    /// </summary>
    public string DatumToonbaar(int index) => _statics.GeefDatumToonbaar(DatumSorteerbaar(index));

    public int ZoekIdent(string zoekTekst)
    {
        // Searches from the end, so with duplicate names (case-insensitive, current culture) the
        // highest index wins. For example, names A, b, a searched with "A" return 2. The result is
        // -1 when nothing matches.
        for (int i = _Modellen.Count - 1; i >= 0; i--)
        {
            if (string.Compare(_Modellen[i]._Naam, zoekTekst, StringComparison.CurrentCultureIgnoreCase) == 0)
            {
                return i;
            }
        }

        return -1;
    }

    public IMeetstaatModel GeefMeetstaatModel(int index)
    {
        // Throws IndexOutOfRangeException for any index outside 0..Count-1, including on an empty
        // list.
        if (index < 0 || index >= _Modellen.Count)
        {
            throw new IndexOutOfRangeException();
        }

        return _Modellen[index];
    }

    /// <summary>
    /// Returns the first model with that id, or null when there is none.
    /// </summary>
    public IMeetstaatModel? GeefModel(int id) => _Modellen.FirstOrDefault(m => m._ModelId == id);

    public bool HeeftModel(IMeetstaatModel? model)
    {
        // Matches by reference first and then by id, so a different object with the same _ModelId
        // counts as present. Null never counts as present.
        return model != null && (_Modellen.Contains(model) || GeefModel(model._ModelId) != null);
    }

    public BMeetstaatModel? ZoekModel(string naam)
    {
        // Only BMeetstaatModel instances are considered, compared by name case-insensitively;
        // other IMeetstaatModel types never match.
        return _Modellen.OfType<BMeetstaatModel>().FirstOrDefault(m => string.Compare(m._Naam, naam, StringComparison.CurrentCultureIgnoreCase) == 0);
    }

    #endregion

    #region Schrijven

    public string? Opslaan(IMeetstaatModelVzl? meetstaatModelVzl, bool negeerMelding, bool verwerken, bool import, bool alleenWijzigingen)
    {
        // For a blocked instance or a missing collection, nothing is written and null (meaning no
        // error) is returned.
        if (m_Geblokkeerd || meetstaatModelVzl == null)
        {
            return null;
        }

        // Status 2 covers the whole write; the finally block resets it to 0 even when a write
        // throws.
        IOStatus(2);
        try
        {
            // Deletions run first. Each one also drops the model from _Modellen, the list that the
            // name checks in SchrijfMeetstaatModel search.
            if (meetstaatModelVzl._VerwijderdeModellen != null)
            {
                foreach (IMeetstaatModel model in meetstaatModelVzl._VerwijderdeModellen)
                {
                    VerwijderMeetstaatModel(model);
                }

                // The deletion list is cleared only when verwerken is set; otherwise the same
                // deletions are repeated on the next save.
                if (verwerken)
                {
                    meetstaatModelVzl._VerwijderdeModellen.Clear();
                }
            }

            int n = 0;
            // The progress bar runs from 0 to the model count. Perc receives the position before
            // each model, so skipped models still advance it.
            _voortgangsBalk.ZetAantalenMsg(0, meetstaatModelVzl._Modellen.Count, "Schrijf Modellen");
            foreach (IMeetstaatModel model in meetstaatModelVzl._Modellen)
            {
                _voortgangsBalk.Perc(n++);
                BewaarItemMutatieStatus status = model.GeefMutatieStatus(alleenWijzigingen);
                // Models whose status is Origineel are not written, and their mutation is not
                // marked as processed.
                if (status == BewaarItemMutatieStatus.Origineel)
                {
                    continue;
                }

                // The mode comes from EnumConverter.VanBooleans, given whether the model is new,
                // false, and import. The line number is -1 and plakAktie is false, so if the mode
                // is NieuwImport, a clash with an equal model prompts the user.
                string? fout = SchrijfMeetstaatModel(model, EnumConverter.VanBooleans(status == BewaarItemMutatieStatus.Nieuw, false, import), -1, false);
                if (fout != null)
                {
                    // Every error is logged with the model name. With negeerMelding the loop
                    // continues; otherwise the first error is returned, later models stay
                    // unwritten and this model's mutation is not processed.
                    _logboek.Toevoegen(string.Empty, $"{model._Naam}: {fout}");
                    if (negeerMelding)
                    {
                        continue;
                    }

                    return fout;
                }

                if (verwerken)
                {
                    // A mutation is marked processed only after a successful write, and only when
                    // verwerken is set.
                    model.MutatieVerwerkt();
                }
            }
        }
        finally
        {
            IOStatus(0);
        }

        // Null here means every changed model was written, or every error was ignored.
        return null;
    }

    public string? SchrijfMeetstaatModel(IMeetstaatModel? model, ESchrijfMeetstaatModelMode mode, int regelnummer, bool plakAktie)
    {
        // A null model throws at this line despite the nullable parameter. A message from
        // GeldigModel is returned unchanged, and nothing is written.
        string? fout = model!.GeldigModel();
        if (fout != null)
        {
            return fout;
        }

        switch (mode)
        {
            // Rejected when LeesModelNaam reports the name as taken. Otherwise only the model row
            // is written (mode 2), without layouts.
            case ESchrijfMeetstaatModelMode.NieuwMetNaam:
                if (LeesModelNaam(model._Naam))
                {
                    return DataResources.B0061;
                }

                SchrijfModel(model, 2);
                break;
            // When SchrijfImport finds a name clash, it handles the clash and returns true. Only
            // without a clash is the model written as new with copied layouts.
            case ESchrijfMeetstaatModelMode.NieuwImport:
                if (!SchrijfImport(model, plakAktie))
                {
                    SchrijfModel(model, 0);
                    SchrijfOpmaken(model, true);
                }

                break;
            // Rejected when another model in _Modellen (a different id) has the same name.
            // Otherwise the model is written with mode 1 and its layouts are saved in place.
            case ESchrijfMeetstaatModelMode.NieuwOfBesteaande:
                if (ZoekAnderModel(model) != null)
                {
                    return DataResources.B0083115;
                }

                SchrijfModel(model, 1);
                SchrijfOpmaken(model, false);
                break;
            // Any other mode gets the same name check and is then written as a brand-new model
            // (mode 0) with copies of its layouts.
            default:
                if (ZoekAnderModel(model) != null)
                {
                    return DataResources.B0083115;
                }

                SchrijfModel(model, 0);
                SchrijfOpmaken(model, true);
                break;
        }

        return null;
    }

    public string? SchrijfMeetstaatModelNaarFileBased(IMeetstaatModel? model)
    {
        // Skips validation and every name check, writes the model as new with copied layouts, and
        // always returns null.
        SchrijfModel(model!, 0);
        SchrijfOpmaken(model!, true);
        return null;
    }

    /// <summary>
    /// Een geïmporteerd model met de naam van een bestaand model: bij een gelijk model wordt gevraagd
    /// of het overschreven wordt, onder een nieuwe naam komt of alleen de ontbrekende opmaken krijgt.
    /// </summary>
    private bool SchrijfImport(IMeetstaatModel model, bool plakAktie)
    {
        // Only a clash with another model in _Modellen starts the import logic. Without a clash,
        // false tells the caller to write the model normally.
        IMeetstaatModel? gevonden = ZoekAnderModel(model);
        if (gevonden == null)
        {
            return false;
        }

        // Option 1 (new name) is the default. It is used without asking when the models differ or
        // when pasting.
        int keuze = 1;
        // The unique name is worked out up front so that it can be shown in the option text.
        string uniekeNaam = MaakNaamUniek(model._Naam);
        if (model.Vergelijk(gevonden) && !plakAktie)
        {
            var opties = new List<string>
            {
                string.Format(DataResources.B0083111, model._Naam),
                string.Format(DataResources.B0083112, uniekeNaam),
                string.Format(DataResources.B0083114, model._Naam),
            };
            // Returns the chosen index: 0 overwrite, 1 new name, 2 add missing layouts. A value
            // outside 0-2 matches no case, so nothing is written, yet true is still returned.
            keuze = _meldingVenster.ToonOptie(string.Format(DataResources.B0083113, model._Naam), opties);
        }

        switch (keuze)
        {
            case 0:
                // The existing model, including its layouts and table model, is deleted before
                // this one is written as new.
                VerwijderMeetstaatModel(gevonden);
                SchrijfModel(model, 0);
                SchrijfOpmaken(model, true);
                break;
            case 1:
                model._Naam = uniekeNaam;
                SchrijfModel(model, 0);
                SchrijfOpmaken(model, true);
                break;
            case 2:
                // Only layouts missing by name are copied to the existing model's table. The
                // imported model itself is not written, and a warning is shown.
                VoegOntbrekendeOpmakenToe(model, gevonden._TabelNaam);
                _meldingVenster.ToonMelding(DataResources.B0062, EMessageBoxIcon.Warning);
                break;
        }

        // True tells SchrijfMeetstaatModel that the import has been dealt with, whichever option
        // ran.
        return true;
    }

    private void VoegOntbrekendeOpmakenToe(IMeetstaatModel model, string tabelNaam)
    {
        if (model._OpmaakSjablonen == null)
        {
            return;
        }

        var bestaand = m_OpmaakDb.GeefTabelOpmaken("mst", tabelNaam, false);
        foreach (BOpmaakSjabloon sjabloon in model._OpmaakSjablonen)
        {
            // Layouts are matched by name against those already on the existing table. Each
            // missing one is saved as a new copy bound to that table name.
            if (BOpmaakSjabloon.ZoekOpmaakNaam(bestaand, sjabloon.Naam) == null)
            {
                SchrijfTabelOpmaak(sjabloon.OpslaanAlsNieuw(tabelNaam));
            }
        }
    }

    private string MaakNaamUniek(string naam)
    {
        // The loop starts at suffix 1 and ends at the first name that LeesModelNaam reports as
        // unused; even a free base name always gets a suffix.
        for (int index = 1; ; index++)
        {
            string achtervoegsel = index.ToString();
            // Each candidate is at most 38 characters including the suffix. A 40-character name
            // with suffix 1 is cut to 37 characters plus "1", and with suffix 12 to 36 plus "12".
            // Shorter names just get the suffix, so "Model" tries "Model1", "Model2" and so on.
            string basis = naam.Length + achtervoegsel.Length > 38 ? naam.Substring(0, 38 - achtervoegsel.Length) : naam;
            if (!LeesModelNaam(basis + achtervoegsel))
            {
                return basis + achtervoegsel;
            }
        }
    }

    /// <summary>
    /// Finds another model with the same name and a different id. This comparison is exact and
    /// case-sensitive, unlike in ZoekModel and ZoekIdent.
    /// </summary>
    private IMeetstaatModel? ZoekAnderModel(IMeetstaatModel model) =>
        _Modellen.FirstOrDefault(m => m._ModelId != model._ModelId && m._Naam == model._Naam);

    /// <summary>Schrijft de opmaken en het tabelmodel van een model; een nieuw model krijgt kopieën.</summary>
    private void SchrijfOpmaken(IMeetstaatModel model, bool nieuw)
    {
        string tabelNaam = model._TabelNaam;
        m_OpmaakDb.GeefTabelOpmaken("mst", tabelNaam, false);
        // A null layout list is treated as empty.
        foreach (BOpmaakSjabloon sjabloon in model._OpmaakSjablonen ?? new List<BOpmaakSjabloon>())
        {
            BOpmaakSjabloon opmaakSjabloon = sjabloon;
            // A new model gets copies bound to its table name. For an existing model, each layout
            // is marked as changed and written in place.
            if (nieuw)
            {
                opmaakSjabloon = sjabloon.OpslaanAlsNieuw(tabelNaam);
            }
            else
            {
                opmaakSjabloon.OpslaanAlsGewijzigd();
            }

            // Only layouts with OpmaakInitialized set are written; the others are skipped.
            if (opmaakSjabloon.OpmaakInitialized)
            {
                SchrijfTabelOpmaak(opmaakSjabloon);
            }
        }

        // The table model is written, together with a sample sheet, only when the model has one.
        if (model._TabelModel != null)
        {
            m_OpmaakDb.SchrijfTabelModel(model._TabelModel, model.GeefVoorbeeldMeetstaat(false));
        }
    }

    public void HernoemMeetstaatModel(IMeetstaatModel? model, string nieuweNaam, int regelnummer)
    {
        // Nothing is written for a null model or an unchanged name.
        if (model == null || model._Naam == nieuweNaam)
        {
            return;
        }

        // The name is changed in memory first, then only the model row is written (mode 2).
        model._Naam = nieuweNaam;
        SchrijfModel(model, 2);
    }

    public bool VerwijderMeetstaatModel(IMeetstaatModel? model)
    {
        if (model == null)
        {
            return false;
        }

        // First the layouts and the table model are removed, then the derived class deletes the
        // model with its columns and variables, and then the model leaves _Modellen. False is
        // returned only for null.
        m_OpmaakDb.VerwijderOpmaken(BMeetstaat.TabelSoort(model), BMeetstaat.TabelNaam(model), true);
        VerwijderMeetstaatModel(model._ModelId, true);
        _Modellen.Remove(model);
        return true;
    }

    public bool VerwijderMeetstaatModellen(IList<BMeetstaatModel> modellen)
    {
        bool alles = true;
        // The loop iterates over a ToList snapshot. Because of &=, it keeps going after a false
        // result, and the total is true only if no entry was null.
        foreach (var model in modellen.ToList())
        {
            alles &= VerwijderMeetstaatModel(model);
        }

        return alles;
    }

    public int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon)
    {
        // These four wrappers make the GeefTabelOpmaken call with the layout's own kind and name
        // before delegating, so layouts of any table kind can pass through them.
        m_OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);
        return m_OpmaakDb.SchrijfTabelOpmaak(opmaakSjabloon);
    }

    public int SchrijfTabelOpmaakAls(BOpmaakSjabloon opmaakSjabloon, bool overschrijven)
    {
        m_OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);
        return m_OpmaakDb.SchrijfTabelOpmaakAls(opmaakSjabloon, overschrijven);
    }

    public bool HernoemTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam)
    {
        m_OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);
        return m_OpmaakDb.HernoemTabelOpmaak(opmaakSjabloon, naam);
    }

    public void VerwijderOpmaak(BOpmaakSjabloon opmaakSjabloon)
    {
        m_OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);
        m_OpmaakDb.VerwijderOpmaak(opmaakSjabloon.Id);
    }

    #endregion

    #region Kolomcoderingen

    /// <summary>De tekstconversie van een tekstkolom: "Abc", "ABC" of "abc".</summary>
    public static string MaakDla(EMeetstaatTekstConversie conversie) => conversie switch
    {
        EMeetstaatTekstConversie.ConversieEersteLetterHoofdletter => "Abc",
        EMeetstaatTekstConversie.ConversieAlleenHoofdletters => "ABC",
        EMeetstaatTekstConversie.ConversieAlleenKleineLetters => "abc",
        _ => string.Empty,
    };

    /// <summary>
    /// Het rekenen van een getalkolom in drie tekens: de manier van rekenen (F, T, C of I voor nooit),
    /// het optellen en de rekenvolgorde.
    /// </summary>
    public static string MaakDlaRekenen(BMeetstaatGetalKolom kolom)
    {
        // Any value other than the three listed ones maps to 'I'.
        char rekenen = kolom._MeetstaatRekenen switch
        {
            EMeetstaatRekenen.meetstaatDirectRekenen => 'F',
            EMeetstaatRekenen.meetstaatTotaaldatatypeRekenen => 'T',
            EMeetstaatRekenen.meetstaatCummulatieveWaarde => 'C',
            _ => 'I',
        };
        // The letter comes first, followed by the text from OptellenAlsTekst and then
        // _RekenVolgorde.
        return rekenen + BMeetstaatGetalKolom.OptellenAlsTekst(kolom._Optellen) + kolom._RekenVolgorde;
    }

    /// <summary>Insluiten ("i" + tekens) of uitsluiten ("u" + tekens) van een tekstkolom.</summary>
    public static string MaakIUS(BMeetstaatTekstKolom kolom)
    {
        // Insluiten takes priority: when both are set, only the "i" form is returned, and the
        // result is empty when neither is set. For example, _Insluiten "xy" gives "ixy".
        if (!string.IsNullOrEmpty(kolom._Insluiten))
        {
            return "i" + kolom._Insluiten;
        }

        return string.IsNullOrEmpty(kolom._Uitsluiten) ? string.Empty : "u" + kolom._Uitsluiten;
    }

    #endregion
}
