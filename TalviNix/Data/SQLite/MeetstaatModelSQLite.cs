/*
 * Keeps a cached list of meetstaat models for one begroting and stores them in a SQLite-backed
 * Brink database. It also serves that list by index to list views, and hands table layout (opmaak)
 * storage to an ITabelOpmaakDb that is created on first use. Reads go through
 * LeesMeetstaatModellen, which reloads only when the database reports a change time newer than the
 * last successful read. Lezen and Opslaan move models between that cache and a caller's
 * IMeetstaatModelVzl container, and all model writes funnel into SchrijfModel, whose mode chooses
 * insert, in-place update or copy-as-new. Most database methods open the connection on demand and,
 * in a finally block, either close it or call Opslaan(true).
 */
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Extensions;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Data.SQLite.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TalviNix.Data.SQLite;

public class MeetstaatModelSQLite : IMeetstaatModelDb, IMeetstaatModelVzl, ILijstGegevens, IDisposable
{
    private readonly IBrinkDatabaseSQLite _brinkDatabaseSQLite;
    private readonly ITabelOpmaakDbMaker _tabelOpmaakDbMaker = IoC.Resolve<ITabelOpmaakDbMaker>();
    private readonly ILogger<MeetstaatModelSQLite> _logger = IoC.ResolveLogger<MeetstaatModelSQLite>();
    private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
    private readonly IVoortgangsBalk _voortgangsBalk = IoC.Resolve<IVoortgangsBalk>();
    private readonly IMeldingVenster _meldingVenster = IoC.Resolve<IMeldingVenster>();
    private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
    /// <summary>
    /// When set, Lezen loads nothing, Opslaan writes nothing and LeesMeetstaatModellen returns a
    /// fresh empty list.
    /// </summary>
    private readonly bool _blocked;
    private readonly int _begrotingId;
    /// <summary>
    /// Change time of the last successful read; starting at MinValue makes the first
    /// LeesMeetstaatModellen call read whenever the database reports any later time.
    /// </summary>
    private DateTime? _dbChangedOn = DateTime.MinValue;
    private ITabelOpmaakDb? _tabelOpmaakDb;
    /// <summary>
    /// Lezen hands this same list instance to the caller's container, so both sides see later
    /// changes to it.
    /// </summary>
    public IList<IMeetstaatModel> _Modellen { get; set; } = new List<IMeetstaatModel>();

    public MeetstaatModelSQLite(IBrinkDatabase modelDatabase, bool blocked)
    {
        // Any IBrinkDatabase that is not also an IBrinkDatabaseSQLite makes this cast throw
        // InvalidCastException.
        _brinkDatabaseSQLite = (IBrinkDatabaseSQLite)modelDatabase;
        _blocked = blocked;
    }

    #region IMeetstaatModelDb
    public void WijzigDoc(int docId) { }

    public void Lezen(IMeetstaatModelVzl? meetstaatModelVzl)
    {
        // The container's list is cleared only when it is a different instance; clearing the
        // shared cache would leave it empty if the database has not changed, because
        // LeesMeetstaatModellen then returns _Modellen as is.
        if (!ReferenceEquals(meetstaatModelVzl?._Modellen, _Modellen))
        {
            meetstaatModelVzl?._Modellen.Clear();
        }
        meetstaatModelVzl?._VerwijderdeModellen?.Clear();
        // When blocked, the container keeps its emptied lists and the cache is left untouched.
        if (_blocked)
        {
            return;
        }
        _Modellen = LeesMeetstaatModellen();
        if (meetstaatModelVzl != null)
        {
            // From here on the container and this object share one list, so a later Lezen with the
            // same container skips the clear above.
            meetstaatModelVzl._Modellen = _Modellen;
        }
    }

    public string? Opslaan(IMeetstaatModelVzl? meetstaatModelVzl, bool negeerMelding, bool verwerken, bool import, bool alleenWijzigingen)
    {
        // The container is dereferenced with the null-forgiving operator below, so callers must
        // pass a non-null one unless blocked.
        if (_blocked)
        {
            return null;
        }

        int n = 0;
        if (meetstaatModelVzl!._VerwijderdeModellen != null)
        {
            _voortgangsBalk.ZetAantalenMsg(0, meetstaatModelVzl._VerwijderdeModellen.Count, "Verwijderde Modellen");
            foreach (IMeetstaatModel model in meetstaatModelVzl._VerwijderdeModellen)
            {
                _voortgangsBalk.Perc(n++);
                VerwijderMeetstaatModel(model);
            }
            // Deleted models are forgotten only when verwerken is set; otherwise a later Opslaan
            // deletes them again.
            if (verwerken)
            {
                meetstaatModelVzl._VerwijderdeModellen.Clear();
            }
        }

        _voortgangsBalk.ZetAantalenMsg(0, meetstaatModelVzl._Modellen.Count, "Schrijf Modellen");
        n = 0;
        foreach (IMeetstaatModel model in meetstaatModelVzl._Modellen)
        {
            _voortgangsBalk.Perc(n++);
            // Models reported as Origineel are skipped; only new or changed ones reach
            // SchrijfMeetstaatModel.
            BewaarItemMutatieStatus status = model.GeefMutatieStatus(alleenWijzigingen);
            if (status != BewaarItemMutatieStatus.Origineel)
            {
                bool nieuw = status == BewaarItemMutatieStatus.Nieuw;
                string? fout = SchrijfMeetstaatModel(model, EnumConverter.VanBooleans(nieuw, false, import), -1, false);
                if (fout != null)
                {
                    string module = string.Empty;
                    string melding = $"{model._Naam}: {fout}";
                    // Each failure is logged with an empty module name as "name: error".
                    _logboek.Toevoegen(module, melding);

                    // With negeerMelding the failed model is skipped without MutatieVerwerkt and
                    // the loop continues; otherwise the first error returns at once and the
                    // remaining models are not written.
                    if (negeerMelding)
                        continue;
                    return fout;
                }

                if (verwerken)
                {
                    model.MutatieVerwerkt();
                }
            }
        }

        return null;
    }
    #endregion IMeetstaatModelDb

    #region IMeetstaatModelDb_OpenDb
    public IOpenMeetstaatModelDb? OpenMeetstaatModelDb(bool alleenLezen)
    {
        return null;
    }
    #endregion IMeetstaatModelDb_OpenDb

    #region IMeetstaatModelDb_Opmaak
    /// <summary>
    /// Created on first access from the maker and the Brink database, then reused for every opmaak
    /// call.
    /// </summary>
    public ITabelOpmaakDb _OpmaakDb => _tabelOpmaakDb
        ??= _tabelOpmaakDbMaker.MaakTabelOpmaakDb(_brinkDatabaseSQLite);
    #endregion IMeetstaatModelDb_Opmaak

    #region IMeetstaatDb_Beheer
    public void Aanmaken()
    {
    }
    #endregion IMeetstaatDb

    public string? SchrijfMeetstaatModelNaarFileBased(IMeetstaatModel? model)
    {
        // Always inserts as a new row (mode 0) and always reports success with null.
        SchrijfModel(model!, 0);

        return null;
    }

    #region Opmaak Lezen IMeetstaatModelDb
    private void SchrijfOpmaken(IMeetstaatModel model, bool nieuw)
    {
        // Opens the connection if needed but, unlike the reading methods, does not close it
        // afterwards.
        if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();

        string tabelNaam = model._TabelNaam;
        // The result is discarded; every opmaak operation in this class first calls
        // GeefTabelOpmaken for the table it works on.
        _OpmaakDb.GeefTabelOpmaken("mst", tabelNaam, false);

        foreach (BOpmaakSjabloon sjabloon in model._OpmaakSjablonen!)
        {
            var opmaakSjabloon = sjabloon;
            // For a new model each template is saved as a new template under the table name and
            // the returned copy is used; otherwise the same template is marked as changed.
            if (nieuw)
            {
                opmaakSjabloon = sjabloon.OpslaanAlsNieuw(tabelNaam);
            }
            else
            {
                opmaakSjabloon.OpslaanAlsGewijzigd();
            }

            // Only initialized templates are written to the opmaak database.
            if (opmaakSjabloon.OpmaakInitialized)
            {
                SchrijfTabelOpmaak(opmaakSjabloon);
            }
        }

        // The table model is written together with an example meetstaat built from the model.
        if (model._TabelModel != null)
        {
            IFCTabel tabel = model.GeefVoorbeeldMeetstaat(false);
            _OpmaakDb.SchrijfTabelModel(model._TabelModel, tabel);
        }
    }

    #endregion

    #region MeetstaatModellen

    #region MeetstaatModellen Lezen

    #region Lezen MeetstaatModellen
    private IList<IMeetstaatModel> LeesModellen()
    {
        try
        {
            if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();

            // The conversion runs inside the query, and ToList materializes the list before the
            // finally block closes the connection.
            List<IMeetstaatModel> modellen = _brinkDatabaseSQLite.MeetstaatModellen
                .Where(mm => mm.BegrotingId == _begrotingId)
                .Select(mm => mm.ConvertToMeetstaatModel(mm.MeetstaatOpmaken))
                .ToList();
            return modellen;
        }
        finally
        {
            // Closes the connection even when it was already open on entry.
            _brinkDatabaseSQLite.Sluiten();
        }
    }

    #endregion Lezen MeetstaatModellen

    #region Lezen MeetstaatModellen
    private bool LeesModelNaam(string naam)
    {
        try
        {
            if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();

            // Exact, case-sensitive match on name within the models of _begrotingId, checked in
            // the database rather than in the cache.
            return _brinkDatabaseSQLite.MeetstaatModellen.Any(mm => mm.BegrotingId == _begrotingId && mm.Naam == naam);
        }
        finally
        {
            _brinkDatabaseSQLite.Sluiten();
        }
    }
    #endregion Lezen MeetstaatModellen

    #endregion MeetstaatModellen Lezen

    #region Schrijven MeetstaatModellen
    private void SchrijfModel(IMeetstaatModel model, int mode)
    {
        try
        {
            // A read-only connection is closed first so the Openen below reopens it writable.
            if (_brinkDatabaseSQLite._AlleenLezen && _brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Sluiten();
            _brinkDatabaseSQLite.ZetAlleenLezen(false);
            if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();

            MeetstaatModel? meetstaatModel;

            switch (mode)
            {
                case 0:
                    meetstaatModel = new MeetstaatModel();
                    meetstaatModel.UpdateMeetstaatModel(model);
                    // Every copied opmaak gets OpmaakId 0 before the add, so the insert does not
                    // reuse the source model's opmaak identifiers.
                    meetstaatModel.MeetstaatOpmaken.ToList().ForEach(mo => mo.OpmaakId = 0);
                    _brinkDatabaseSQLite.MeetstaatModellen.Add(meetstaatModel);
                    _brinkDatabaseSQLite.Opslaan(false);
                    // After Opslaan(false) the entity carries the MeetstaatModelId the store
                    // assigned; the domain model takes it over, and the entity is then refreshed
                    // from the updated model.
                    model.OpslaanNieuw(meetstaatModel.MeetstaatModelId);
                    meetstaatModel.UpdateMeetstaatModel(model);
                    break;
                case 1:
                    // Update in place: if no row has the model's id, nothing is changed.
                    meetstaatModel = _brinkDatabaseSQLite.MeetstaatModellen.Find(model._ModelId);
                    if (meetstaatModel == null)
                        break;
                    meetstaatModel.UpdateMeetstaatModel(model);
                    break;
                case 2:
                    // Copy-as-new is done only if a row with the model's id exists; the copy is
                    // inserted with id 0, and the model then takes the new id.
                    if (_brinkDatabaseSQLite.MeetstaatModellen.All(m => m.MeetstaatModelId != model._ModelId))
                        break;
                    meetstaatModel = new MeetstaatModel();
                    meetstaatModel.UpdateMeetstaatModel(model);
                    meetstaatModel.MeetstaatModelId = 0;
                    _brinkDatabaseSQLite.MeetstaatModellen.Add(meetstaatModel);
                    _brinkDatabaseSQLite.Opslaan(false);
                    model.OpslaanNieuw(meetstaatModel.MeetstaatModelId);
                    meetstaatModel.UpdateMeetstaatModel(model);
                    break;
            }
        }
        finally
        {
            // Runs for every mode, including unknown modes that write nothing, and also after an
            // exception.
            _brinkDatabaseSQLite.Opslaan(true);
        }
    }

    #endregion

    #region Verwijderen MeetstaatModellen

    #region Verwijderen MeetstaatModellen
    private void VerwijderMeetstaatModel(int modelId, bool volledig)
    {
        try
        {
            if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();
            MeetstaatModel? meetstaatModel = _brinkDatabaseSQLite.MeetstaatModellen.Find(modelId);
            if (meetstaatModel == null)
                return;

            // A full delete removes the row; otherwise only its column and variable collections
            // are emptied and the row stays.
            if (volledig)
            {
                _brinkDatabaseSQLite.MeetstaatModellen.Remove(meetstaatModel);
            }
            else
            {
                meetstaatModel.MeetstaatModelKolommen.Clear();
                meetstaatModel.MeetstaatModelVariabelen.Clear();
            }
        }
        finally
        {
            _brinkDatabaseSQLite.Opslaan(true);
        }
    }
    #endregion Verwijderen MeetstaatModellen
    #endregion
    #endregion

    #region CLEAN UP
    protected virtual void Dispose(bool disposing)
    {
    }

    public void Dispose()
    {
        // Dispose(bool) holds no cleanup, so disposing only suppresses finalization.
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    #endregion CLEAN UP

    #region IMeetstaatModelVzl
    public int Aantal() => _Modellen.Count;

    public bool Details => true;

    /// <summary>
    /// Naam, Oms, DatumSorteerbaar and GeefMeetstaatModel all throw IndexOutOfRangeException
    /// outside 0..Count-1.
    /// </summary>
    public string Naam(int index)
    {
        if (index < 0 || index >= _Modellen.Count)
            throw new IndexOutOfRangeException();

        return _Modellen[index]._Naam;
    }

    public string Oms(int index)
    {
        if (index < 0 || index >= _Modellen.Count)
            throw new IndexOutOfRangeException();

        return _Modellen[index].Omschrijving;
    }

    public string Code(int index) => string.Empty;
    public string Gegeven(string kolomNaam, int index) => string.Empty;
    public string Gegevens(int index) => Naam(index);

    /// <summary>
    /// Formats the sortable date string of the model at index for display through IBStatics.
    /// </summary>
    public string DatumToonbaar(int index) => _statics.GeefDatumToonbaar(DatumSorteerbaar(index));

    public string DatumSorteerbaar(int index)
    {
        if (index < 0 || index >= _Modellen.Count)
            throw new IndexOutOfRangeException();

        return _Modellen[index]._WijzigDatum;
    }

    public int ZoekIdent(string zoekTekst)
    {
        // Searches from the end with a case-insensitive current-culture compare, so with
        // duplicates the last match wins; for names ["A","b","B"] and "b" it returns 2, and it
        // returns -1 when nothing matches.
        for (int i = _Modellen.Count - 1; i >= 0; i--)
        {
            if (string.Compare(_Modellen[i]._Naam, zoekTekst, true, culture: System.Globalization.CultureInfo.CurrentCulture) == 0)
            {
                return i;
            }
        }

        return -1;
    }
    #endregion IMeetstaatModelVzl

    #region ILijstGegevens
    public IMeetstaatDocument? _MeetstaatDocument => null;
    /// <summary>
    /// Because this is null, passing this object to Opslaan as its own container skips the delete
    /// phase.
    /// </summary>
    public IList<IMeetstaatModel>? _VerwijderdeModellen => null;

    public IMeetstaatModel GeefMeetstaatModel(int index)
    {
        if (index < 0 || index >= _Modellen.Count)
            throw new IndexOutOfRangeException();

        return _Modellen[index];
    }

    public IMeetstaatModel? GeefModel(int id) => _Modellen.FirstOrDefault(m => m._ModelId == id);


    public bool HeeftModel(IMeetstaatModel? model)
    {
        // Matches by reference first, then by model id in the cache.
        return model != null && (_Modellen.Contains(model) || GeefModel(model._ModelId) != null);
    }
    #endregion ILijstGegevens

    #region IMeetstaatModelDb_SchrijfMeetstaatModel

    #region IMeetstaatModelDb_OpmaakSjablonen Lezen
    public void LeesOpmaakSjablonen(IMeetstaatModel model, bool verversen, bool multiActie)
    {
        // Without verversen the model keeps its current templates.
        if (!verversen) return;

        // The templates are cleared before the read, so if the query throws the model is left
        // without templates.
        model._OpmaakSjablonen?.Clear();
        try
        {
            if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();

            List<Opmaak> opmaken = _brinkDatabaseSQLite.MeetstaatOpmaken
                .Where(mo => mo.MeetstaatModelId == model._ModelId)
                .Cast<Opmaak>().ToList();
            // Rows of this model id are converted into opmaak templates and handed to the model
            // with a null second argument.
            model.OpmakenGelezen(opmaken.ConvertToOpmaakSjablonen().ToList(), null);
        }
        finally
        {
            _brinkDatabaseSQLite.Sluiten();
        }
    }
    #endregion IMeetstaatModelDb

    public string? SchrijfMeetstaatModel(IMeetstaatModel? model, ESchrijfMeetstaatModelMode mode, int regelnummer, bool plakAktie)
    {
        // Validation comes first; any message from GeldigModel is returned without writing.
        string? fout = model!.GeldigModel();
        if (fout != null)
        {
            return fout;
        }

        // Arm order matters: for NieuwImport, the guard runs the import, which has side effects,
        // and returns null when it handled a name clash; if there was no clash, the later
        // NieuwImport arm inserts the model as new.
        return mode switch
        {
            ESchrijfMeetstaatModelMode.NieuwMetNaam => SchrijfMeetstaatModelNewName(model),
            ESchrijfMeetstaatModelMode.NieuwImport when SchrijfMeetstaatModelImport(model, plakAktie) => null,
            ESchrijfMeetstaatModelMode.NieuwOfBesteaande => WriteExistingMeetstaatModel(model),
            ESchrijfMeetstaatModelMode.NieuwImport => SchrijfMeetstaatModelNaarFileBased(model),
            _ => SchrijfNieuwMeetstaatModel(model),
        };
    }

    private string? WriteExistingMeetstaatModel(IMeetstaatModel? model)
    {
        // The name clash is checked against the cached list only, ignoring the model's own id.
        if (SearchModelWithSameName(model!._Naam, model) != null)
        {
            return Properties.DataResources.B0083115;
        }

        SchrijfModel(model, 1);

        return null;
    }

    private void VerwijderOpmaken(IMeetstaatModel model, bool includeTabelModel)
    {
        var tabelSoort = BMeetstaat.TabelSoort(model);
        var tabelNaam = BMeetstaat.TabelNaam(model);
        _OpmaakDb.VerwijderOpmaken(tabelSoort, tabelNaam, includeTabelModel);
    }

    private string? SchrijfMeetstaatModelNewName(IMeetstaatModel model)
    {
        // Here the clash check queries the database, not the cache, before writing a copy as new
        // (mode 2).
        if (LeesModelNaam(model._Naam))
        {
            return Properties.DataResources.B0061;
        }

        SchrijfModel(model, 2);

        return null;
    }

    private string? SchrijfNieuwMeetstaatModel(IMeetstaatModel model)
    {
        if (SearchModelWithSameName(model._Naam, model) != null)
        {
            return Properties.DataResources.B0083115;
        }

        SchrijfModel(model, 0);

        return null;
    }

    private bool SchrijfMeetstaatModelImport(IMeetstaatModel model, bool pasteAction)
    {
        // Returns false with no side effects when no other cached model has the same name, so the
        // caller writes the model itself.
        var foundModel = SearchModelWithSameName(model._Naam, model);
        if (foundModel == null)
            return false;

        // Defaults to renaming; the unique name is computed before any choice, which queries the
        // database once per suffix tried.
        int result = 1; // rename: Modelnaam1
        string nameUnique = MakeNameUnique(model._Naam);
        // Only when the models compare equal is there a choice: a paste renames silently,
        // otherwise the user picks an option whose index matches the case labels below.
        if (model.Vergelijk(foundModel))
        {
            if (pasteAction)
            {
                result = 1;
            }
            else
            {
                List<string> options = [
                    string.Format(Properties.DataResources.B0083111, model._Naam),
                    string.Format(Properties.DataResources.B0083112, nameUnique),
                    string.Format(Properties.DataResources.B0083114, model._Naam)];
                string question = string.Format(Properties.DataResources.B0083113, model._Naam);
                result = _meldingVenster.ToonOptie(question, options);
            }
        }
        switch (result)
        {
            case 0: // overschrijven
                // Overwrite deletes the existing row through the public delete, which leaves its
                // opmaken, then inserts this model as new.
                VerwijderMeetstaatModel(foundModel);
                SchrijfModel(model, 0);
                break;
            case 1: // Modelnaam1
                model._Naam = nameUnique;
                SchrijfModel(model, 0);
                break;
            case 2: // opmaak toevoegen
                // Only templates whose names the existing table lacks are copied to it; the model
                // itself is not written.
                AddMissingOpmaken(model, foundModel._TabelNaam);
                _meldingVenster.ToonMelding(Properties.DataResources.B0062, EMessageBoxIcon.Warning);
                break;
            default: // annuleren
                break;
        }

        // Every clash, cancel included, returns true, so SchrijfMeetstaatModel reports no error.
        return true;
    }

    private void AddMissingOpmaken(IMeetstaatModel model, string tabelNaam)
    {
        // A model without templates adds nothing.
        if (model._OpmaakSjablonen == null) return;

        var opmaakSjablonen = _OpmaakDb.GeefTabelOpmaken("mst", tabelNaam, false);
        foreach (BOpmaakSjabloon opmaakSjabloon in model._OpmaakSjablonen)
        {
            if (BOpmaakSjabloon.ZoekOpmaakNaam(opmaakSjablonen, opmaakSjabloon.Naam) == null)
            {
                var newOpmaakSjabloon = opmaakSjabloon.OpslaanAlsNieuw(tabelNaam);
                SchrijfTabelOpmaak(newOpmaakSjabloon);
            }
        }
    }

    /// <summary>
    /// Appends 1, 2, … until the database reports the name as free, keeping the result at most 38
    /// characters.
    /// </summary>
    private string MakeNameUnique(string name)
    {
        string modelNaam;
        int index = 1;
        while (true)
        {
            string suffix = index.ToString();
            // The truncated name carries over to later tries; a 37-character name gets "…1" (38
            // chars) at index 1, but at index 10 it is cut to 36 and becomes "…10".
            if (name.Length + suffix.Length > 38)
            {
                name = name.SubstringSafe(0, 38 - suffix.Length);
            }
            modelNaam = name + suffix;
            if (!LeesModelNaam(modelNaam))
            {
                break;
            }
            index++;
        }
        return modelNaam;
    }

    /// <summary>
    /// Uses ordinal, case-sensitive equality, unlike the case-insensitive ZoekIdent.
    /// </summary>
    private IMeetstaatModel? SearchModelWithSameName(string naam, IMeetstaatModel model) => _Modellen.FirstOrDefault(m => m._ModelId != model._ModelId && m._Naam == naam);

    public void HernoemMeetstaatModel(IMeetstaatModel? model, string nieuweNaam, int regelnummer)
    {
        // The in-memory name changes first; if no row has the model's id, only that in-memory
        // change remains.
        if (model!._Naam != nieuweNaam)
        {
            model._Naam = nieuweNaam;
            try
            {
                // Unlike SchrijfModel, an already open read-only connection is not closed before
                // the flag is switched.
                if (_brinkDatabaseSQLite._AlleenLezen) _brinkDatabaseSQLite.ZetAlleenLezen(false);
                if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();
                var model1 = _brinkDatabaseSQLite.MeetstaatModellen.Find(model!._ModelId);
                if (model1 != null)
                {
                    model1.Naam = nieuweNaam;
                }
            }
            finally
            {
                _brinkDatabaseSQLite.Opslaan(true);
            }
        }
    }

    public bool VerwijderMeetstaatModel(IMeetstaatModel? model)
    {
        try
        {
            if (_brinkDatabaseSQLite._AlleenLezen) _brinkDatabaseSQLite.ZetAlleenLezen(false);
            if (!_brinkDatabaseSQLite.IsOpen()) _brinkDatabaseSQLite.Openen();
            MeetstaatModel? meetstaatModel = _brinkDatabaseSQLite.MeetstaatModellen.Find(model!._ModelId);
            if (meetstaatModel == null)
            {
                return false;
            }
            // The row alone is removed; its opmaken are left in place.
            _brinkDatabaseSQLite.MeetstaatModellen.Remove(meetstaatModel);
            return true;
        }
        catch (Exception ex)
        {
            // Any exception is logged and reported as false; Opslaan(true) in the finally block
            // still runs, on failure too.
            _logger.LogExceptionWithMessage(ex);
            return false;
        }
        finally
        {
            _brinkDatabaseSQLite.Opslaan(true);
        }
    }

    public bool VerwijderMeetstaatModellen(IList<BMeetstaatModel> modellen)
    {
        foreach (BMeetstaatModel model in modellen)
        {
            // Each model's row is fully removed, then its opmaken including the table model; the
            // result is always true.
            VerwijderMeetstaatModel(model._ModelId, true);
            VerwijderOpmaken(model, true);
        }

        return true;
    }
    #endregion IMeetstaatModelDb_SchrijfMeetstaatModel

    #region ICalculeren
    public void Verversen()
    {
        // Rereads only when the database changed since the last successful read; otherwise the
        // cache stays as is.
        _Modellen = LeesMeetstaatModellen();
    }

    #endregion ICalculeren

    public DateTime GewijzigdOp()
    {
        // Returns MinValue until a read has succeeded.
        return _dbChangedOn ?? DateTime.MinValue;
    }

    public BMeetstaatModel? ZoekModel(string naam)
    {
        foreach (IMeetstaatModel model in _Modellen)
        {
            // Returns the first exact, case-sensitive match; a model that is not a BMeetstaatModel
            // makes this cast throw InvalidCastException.
            if (model._Naam == naam)
                return (BMeetstaatModel)model;
        }

        return null;
    }

    #region ITabelOpmaakDb
    public int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon)
    {
        _OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);
        return _OpmaakDb.SchrijfTabelOpmaak(opmaakSjabloon);
    }

    public int SchrijfTabelOpmaakAls(BOpmaakSjabloon opmaakSjabloon, bool overschrijven)
    {
        _OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);
        var id = _OpmaakDb.SchrijfTabelOpmaakAls(opmaakSjabloon, overschrijven);
        // After writing, the model cache is refreshed, but only if the database timestamp moved
        // past the last read.
        Verversen();

        return id;
    }

    public void SchrijfTabelModel(IMeetstaatModel model, BTabelModel tabelModel)
    {
        _OpmaakDb.GeefTabelOpmaken("mst", model._TabelNaam, false);
        // The model takes the new table model before it is written with the model's example
        // meetstaat.
        model._TabelModel = tabelModel;
        _OpmaakDb.SchrijfTabelModel(tabelModel, model.GeefVoorbeeldMeetstaat(false));
    }

    public bool HernoemTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam)
    {
        _OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);

        return _OpmaakDb.HernoemTabelOpmaak(opmaakSjabloon, naam);
    }

    public void VerwijderOpmaak(BOpmaakSjabloon opmaakSjabloon)
    {
        _OpmaakDb.GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, false);
        _OpmaakDb.VerwijderOpmaak(opmaakSjabloon.Id);
    }

    #endregion

    #region Privé
    private IList<IMeetstaatModel> LeesMeetstaatModellen()
    {
        if (_blocked)
        {
            // A new empty list, not the cache, so a blocked instance never exposes earlier models.
            return new List<IMeetstaatModel>();
        }

        DateTime dbChangedOn = _brinkDatabaseSQLite.LaatstGewijzigd();

        IList<IMeetstaatModel>? modellen = null;
        // Example: after a read at time T, a later database change time T2 > T triggers a reread;
        // an equal or older time reuses the cache.
        if (dbChangedOn > _dbChangedOn)
        {
            try
            {
                modellen = LeesModellen();

                // The timestamp advances only after a successful read, so after a logged
                // DbException the next call tries again.
                _dbChangedOn = dbChangedOn;
            }
            catch (Data.Exceptions.DbException dbe)
            {
                _logger.LogExceptionWithMessage(dbe);
            }
        }

        // Other exception types propagate; when nothing was read the same cached instance comes
        // back.
        return modellen ?? _Modellen;
    }
    #endregion Privé
}
