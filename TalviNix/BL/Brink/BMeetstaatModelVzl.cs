/*
 * Holds a document's measurement sheet models in a list in memory and answers list-display queries
 * about them by index. Writes change the list or the model objects directly. Each model's mutation
 * status records what must be stored: new models stay Nieuw, stored ones become Gewijzigd, and
 * removed stored models move to _VerwijderdeModellen. A layout template belongs to the model whose
 * table name matches its own, and every template change marks that model as changed.
 */
using System.Globalization;

namespace TalviNix.BL.Brink;

/// <summary>
/// The measurement sheet models of a document, kept in memory and stored with the document:
/// writing a model or layout changes the model here and marks it changed.
/// </summary>
public class BMeetstaatModelVzl : IMeetstaatModelVzl
{
    public BMeetstaatModelVzl()
    {
    }

    public BMeetstaatModelVzl(IMeetstaatDocument? meetstaatDocument)
    {
        _MeetstaatDocument = meetstaatDocument;
    }

    public IList<IMeetstaatModel> _Modellen { get; set; } = new List<IMeetstaatModel>();

    public IList<IMeetstaatModel>? _VerwijderdeModellen { get; } = new List<IMeetstaatModel>();

    public IMeetstaatDocument? _MeetstaatDocument { get; set; }

    #region ILijstGegevens

    public int Aantal() => _Modellen.Count;

    public bool Details => true;

    /// <summary>
    /// Every index-based accessor here returns an empty string outside the list instead of
    /// throwing.
    /// </summary>
    public string Naam(int index) => index >= 0 && index < _Modellen.Count ? _Modellen[index]._Naam : string.Empty;

    public string Oms(int index) => index >= 0 && index < _Modellen.Count ? _Modellen[index].Omschrijving : string.Empty;

    public string Code(int index) => string.Empty;

    public string Gegeven(string kolomNaam, int index) => string.Empty;

    public string Gegevens(int index) => Naam(index);

    public string DatumSorteerbaar(int index) => index >= 0 && index < _Modellen.Count ? _Modellen[index]._WijzigDatum : string.Empty;

    public string DatumToonbaar(int index)
    {
        string datum = DatumSorteerbaar(index);
        // The stored date is read independently of culture and shown in the user's culture in the
        // short date-time form; text that does not parse is shown as it is.
        return DateTime.TryParse(datum, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d.ToString("g", CultureInfo.CurrentCulture) : datum;
    }

    public int ZoekIdent(string zoekTekst)
    {
        for (int i = 0; i < _Modellen.Count; i++)
        {
            // Names are matched ignoring case, so 'Wand' finds 'WAND', and the first match wins.
            if (string.Equals(_Modellen[i]._Naam, zoekTekst, StringComparison.OrdinalIgnoreCase))
            {
                return i;
            }
        }

        return -1;
    }

    #endregion

    public IMeetstaatModel GeefMeetstaatModel(int index) => _Modellen[index];

    public IMeetstaatModel? GeefModel(int id) => _Modellen.FirstOrDefault(m => m._ModelId == id);

    /// <summary>
    /// A model counts as present when the same object, or any model with the same name ignoring
    /// case, is in the list.
    /// </summary>
    public bool HeeftModel(IMeetstaatModel? model) => model != null && _Modellen.Any(m => m == model || string.Equals(m._Naam, model._Naam, StringComparison.OrdinalIgnoreCase));

    public DateTime GewijzigdOp()
    {
        DateTime laatste = DateTime.MinValue;
        foreach (IMeetstaatModel model in _Modellen)
        {
            if (DateTime.TryParse(model._WijzigDatum, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime datum) && datum > laatste)
            {
                laatste = datum;
            }
        }

        return laatste;
    }

    public void Verversen()
    {
    }

    public void LeesOpmaakSjablonen(IMeetstaatModel model, bool verversen, bool multiActie)
    {
        // Only a model whose template list is null gets a list, an empty one, so a list already
        // read is never replaced.
        if (model._OpmaakSjablonen == null)
        {
            model.OpmakenGelezen(new List<BOpmaakSjabloon>(), null);
        }
    }

    /// <summary>
    /// Adds the model (or replaces the model with its name when it exists); returns a message when
    /// the model is not valid or a new model's name is taken, otherwise null.
    /// </summary>
    public string? SchrijfMeetstaatModel(IMeetstaatModel? model, ESchrijfMeetstaatModelMode mode, int regelnummer, bool plakAktie)
    {
        if (model == null)
        {
            return null;
        }

        string? fout = model.GeldigModel();
        if (fout != null)
        {
            return fout;
        }

        int bestaand = ZoekIdent(model._Naam);
        if (mode == ESchrijfMeetstaatModelMode.NieuwOfBesteaande)
        {
            int index = _Modellen.IndexOf(model);
            if (index < 0 && model._ModelId > 0)
            {
                // After the same object, the model is matched by a positive id and then by name. A
                // match is replaced in place and keeps its position; anything else is appended.
                index = _Modellen.ToList().FindIndex(m => m._ModelId == model._ModelId);
            }

            if (index < 0)
            {
                index = bestaand;
            }

            if (index >= 0)
            {
                _Modellen[index] = model;
            }
            else
            {
                _Modellen.Add(model);
            }

            // A model that is still Nieuw keeps that status; any other status becomes Gewijzigd.
            model.ZetMutatieStatus(model._MutatieStatus == BewaarItemMutatieStatus.Nieuw ? BewaarItemMutatieStatus.Nieuw : BewaarItemMutatieStatus.Gewijzigd);
            return null;
        }

        if (bestaand >= 0)
        {
            if (mode != ESchrijfMeetstaatModelMode.NieuwImport)
            {
                // Only an import may reuse a taken name: the old model goes to the deleted list
                // and leaves the models before the new one is added.
                return $"Er is al een model met de naam '{model._Naam}'.";
            }

            _VerwijderdeModellen?.Add(_Modellen[bestaand]);
            _Modellen.RemoveAt(bestaand);
        }

        // The id is one past the highest id left, and at least 1: ids 3 and 7 give 8, and an empty
        // list gives 1. Because a replaced import model is removed first, its id comes back when
        // it was the highest.
        int nieuweId = _Modellen.Count == 0 ? 1 : Math.Max(1, _Modellen.Max(m => m._ModelId) + 1);
        model.OpslaanNieuw(nieuweId);
        model.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
        // A regelnummer in 0..Count places the model at that position; any other value, such as
        // -1, appends it.
        if (regelnummer >= 0 && regelnummer <= _Modellen.Count)
        {
            _Modellen.Insert(regelnummer, model);
        }
        else
        {
            _Modellen.Add(model);
        }

        return null;
    }

    public void HernoemMeetstaatModel(IMeetstaatModel? model, string nieuweNaam, int regelnummer)
    {
        if (model == null)
        {
            return;
        }

        model._Naam = nieuweNaam;
        model.ZetMutatieStatus(model._MutatieStatus == BewaarItemMutatieStatus.Nieuw ? BewaarItemMutatieStatus.Nieuw : BewaarItemMutatieStatus.Gewijzigd);
    }

    public bool VerwijderMeetstaatModel(IMeetstaatModel? model)
    {
        if (model == null || !_Modellen.Remove(model))
        {
            return false;
        }

        // A model still marked Nieuw leaves the list without a deletion record; only models with
        // another status are listed for deletion.
        if (model._MutatieStatus != BewaarItemMutatieStatus.Nieuw)
        {
            _VerwijderdeModellen?.Add(model);
        }

        return true;
    }

    public bool VerwijderMeetstaatModellen(IList<BMeetstaatModel> modellen)
    {
        bool alles = true;
        // Loops over a copy, so the caller's list can change during the loop. &= keeps removing
        // after a failure, and the result is true only when every model was removed.
        foreach (BMeetstaatModel model in modellen.ToList())
        {
            alles &= VerwijderMeetstaatModel(model);
        }

        return alles;
    }

    public void SchrijfTabelModel(IMeetstaatModel model, BTabelModel tabelModel)
    {
        model._TabelModel = tabelModel;
        MarkeerGewijzigd(model);
    }

    public int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon)
    {
        IMeetstaatModel model = ModelVan(opmaakSjabloon);
        if (model == null)
        {
            return -1;
        }

        model.OpmaakToevoegen(opmaakSjabloon);
        MarkeerGewijzigd(model);
        return opmaakSjabloon.Id;
    }

    public int SchrijfTabelOpmaakAls(BOpmaakSjabloon opmaakSjabloon, bool overschrijven)
    {
        IMeetstaatModel model = ModelVan(opmaakSjabloon);
        // Without overwriting, a template name already used on the model refuses the write with
        // -1.
        if (model == null || (!overschrijven && BOpmaakSjabloon.ZoekOpmaakNaam(model._OpmaakSjablonen, opmaakSjabloon.Naam) != null))
        {
            return -1;
        }

        return SchrijfTabelOpmaak(opmaakSjabloon);
    }

    public bool HernoemTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam)
    {
        IMeetstaatModel model = ModelVan(opmaakSjabloon);
        if (model == null || BOpmaakSjabloon.ZoekOpmaakNaam(model._OpmaakSjablonen, naam) != null)
        {
            return false;
        }

        // The template is taken out under its old name and added back under the new one, its
        // layout's name included. A new name already found on the model returns false and changes
        // nothing.
        model.OpmaakVerwijderen(opmaakSjabloon);
        opmaakSjabloon.Naam = naam;
        if (opmaakSjabloon.Opmaak != null)
        {
            opmaakSjabloon.Opmaak._Naam = naam;
        }

        model.OpmaakToevoegen(opmaakSjabloon);
        MarkeerGewijzigd(model);
        return true;
    }

    public void VerwijderOpmaak(BOpmaakSjabloon opmaakSjabloon)
    {
        IMeetstaatModel model = ModelVan(opmaakSjabloon);
        if (model != null)
        {
            model.OpmaakVerwijderen(opmaakSjabloon);
            MarkeerGewijzigd(model);
        }
    }

    /// <summary>
    /// Null when no model has the template's table name, which every caller checks; when several
    /// models match, the first one is used.
    /// </summary>
    private IMeetstaatModel ModelVan(BOpmaakSjabloon sjabloon) => _Modellen.FirstOrDefault(m => m._TabelNaam == sjabloon.TabelNaam);

    private static void MarkeerGewijzigd(IMeetstaatModel model)
    {
        // Only an Origineel model becomes Gewijzigd; a Nieuw model stays Nieuw, and an already
        // changed one is left alone.
        if (model._MutatieStatus == BewaarItemMutatieStatus.Origineel)
        {
            model.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
        }
    }
}
