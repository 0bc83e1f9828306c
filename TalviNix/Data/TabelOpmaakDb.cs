using TalviNix.BL.Brink;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De basis van de opslag van tabelopmaken. Voor de tabel (TabelSoort, TabelNaam) worden de
/// opmaaksjablonen bijgehouden; een sjabloon met een lege naam is het tabelmodel. De eigenschappen
/// van een opmaak worden één voor één gelezen en geschreven; EgsID.Geen sluit het schrijven af.
/// De afgeleide klasse leest en schrijft de sjablonen en hun eigenschappen in haar opslag.
/// </summary>
public abstract class TabelOpmaakDb : ITabelOpmaakDb
{
    protected BTabelModel? m_Model;
    protected BOpmaakSjabloon? m_ModelSjabloon;

    private readonly IBrinkDatabase m_Database;
    private List<BOpmaakSjabloon>? m_Sjablonen;
    private string? m_SjablonenSoort;
    private string? m_SjablonenNaam;
    private IODirection m_IOStatus = IODirection.Einde;

    protected TabelOpmaakDb(IBrinkDatabase database)
    {
        m_Database = database;
    }

    public IBrinkDatabase _Database => m_Database;

    public string TabelSoort { get; set; } = string.Empty;

    public string TabelNaam { get; set; } = string.Empty;

    /// <summary>Of er nu gelezen of geschreven wordt.</summary>
    protected IODirection _IOStatus => m_IOStatus;

    protected void IOStatus(IODirection richting) => m_IOStatus = richting;

    public BTabelModel? _Model
    {
        get
        {
            if (m_Model == null)
            {
                LeesModel();
            }

            return m_Model;
        }
    }

    #region Door de afgeleide klasse

    public abstract void Aanmaken();

    protected abstract int BepaalDatabaseVersie();

    protected abstract void ConverteerDatabase(int oudeVersie);

    public abstract List<BOpmaakSjabloon> LeesAlleSjablonen(string tabelSoort);

    protected abstract List<BOpmaakSjabloon> LeesSjablonen(string tabelSoort, string tabelNaam);

    /// <summary>Zoekt het sjabloon op naam, tabelsoort en tabelnaam en vult id, omschrijving en sneltoets.</summary>
    protected abstract bool LeesSjabloon(BOpmaakSjabloon sjabloon);

    protected abstract void SchrijfSjabloon(BOpmaakSjabloon sjabloon);

    protected abstract void VerwijderSjabloon(int sjabloonId);

    /// <summary>Geeft per aanroep de volgende eigenschap van het sjabloon; false als er geen meer is.</summary>
    public abstract bool LeesEigenschap(int sjbId, ref BToegepasteGridEigenschap? tge, ref int kolomNr, ref int rijNr);

    protected abstract void SchrijfEigenschap(int sjbId, EgsID egsId, int kolomNr, int rijNr, string waarde);

    protected abstract void VerwijderEigenschappen(int sjbId);

    /// <summary>Leest de eigenschappen van het tabelmodel uit de XML die bij het sjabloon is meegelezen.</summary>
    protected virtual void LeesModelEigenschappenDirectUitXml(string egsXml)
    {
    }

    /// <summary>Leest de eigenschappen van een opmaak uit de XML die bij het sjabloon is meegelezen.</summary>
    protected virtual void LeesOpmaakEigenschappenDirectUitSjbRec(BOpmaakSjabloon opmaakSjabloon, string egsXml)
    {
    }

    protected virtual void SluitTabellen()
    {
        m_Database.Sluiten();
    }

    public virtual bool IsBestandInGebruik(string bestandsNaam) => false;

    #endregion

    public OpenDatabase OpenTabelOpmaakDb(bool alleenLezen) => m_Database.OpenDatabase(alleenLezen);

    #region Sjablonen

    public List<BOpmaakSjabloon> GeefTabelOpmaken(string? tabelSoort, string? tabelNaam, bool verversen)
    {
        if (tabelSoort != null)
        {
            TabelSoort = tabelSoort;
        }

        if (tabelNaam != null)
        {
            TabelNaam = tabelNaam;
        }

        bool andereTabel = m_Sjablonen == null
                           || !string.Equals(m_SjablonenSoort, TabelSoort, StringComparison.OrdinalIgnoreCase)
                           || !string.Equals(m_SjablonenNaam, TabelNaam, StringComparison.OrdinalIgnoreCase);
        if (verversen || andereTabel)
        {
            if (andereTabel)
            {
                m_Model = null;
                m_ModelSjabloon = null;
            }

            IOStatus(IODirection.Begin);
            m_Sjablonen = LeesSjablonen(TabelSoort, TabelNaam);
            IOStatus(IODirection.Einde);
            m_SjablonenSoort = TabelSoort;
            m_SjablonenNaam = TabelNaam;
        }

        return m_Sjablonen!;
    }

    public List<BOpmaakSjabloon> GeefTabelOpmaken(bool verversen) => GeefTabelOpmaken(null, null, verversen);

    public BOpmaakSjabloon? GeefOpmaakSjabloon(int id)
    {
        return GeefTabelOpmaken(false).FirstOrDefault(s => s.Id == id);
    }

    public bool BetreftTabel(IROTabel tabel)
    {
        return tabel != null
               && string.Equals(tabel.TabelSoort(), TabelSoort, StringComparison.OrdinalIgnoreCase)
               && string.Equals(tabel.TabelNaam(), TabelNaam, StringComparison.OrdinalIgnoreCase);
    }

    public void Verversen(int id)
    {
        GeefTabelOpmaken(true);
    }

    #endregion

    #region Lezen

    public BTabelOpmaak? LeesTabelOpmaak(int id)
    {
        BOpmaakSjabloon? sjabloon = GeefOpmaakSjabloon(id);
        return sjabloon == null ? null : LeesTabelOpmaak(sjabloon);
    }

    /// <summary>
    /// De opmaak van het sjabloon, zo nodig met haar eigenschappen uit de opslag; het tabelmodel wordt
    /// eraan toegevoegd.
    /// </summary>
    public BTabelOpmaak? LeesTabelOpmaak(BOpmaakSjabloon opmaakSjabloon)
    {
        if (!opmaakSjabloon.OpmaakInitialized)
        {
            var opmaak = new BTabelOpmaak(opmaakSjabloon.Naam);
            LeesEigenschappen(opmaakSjabloon.Id, opmaak);
            opmaakSjabloon.Opmaak = opmaak;
            opmaakSjabloon.MutatieVerwerkt();
        }

        BTabelModel? model = _Model;
        if (model != null)
        {
            opmaakSjabloon.Opmaak.ModelEigenschappenToevoegen(model, false);
        }

        return opmaakSjabloon.Opmaak;
    }

    /// <summary>Het sjabloon met deze naam voor de tabel, met de opmaak gelezen; null als het er niet is.</summary>
    public BOpmaakSjabloon? LeesTabelOpmaak(IROTabel? tabel, string opmaakNaam)
    {
        if (tabel != null)
        {
            GeefTabelOpmaken(tabel.TabelSoort(), tabel.TabelNaam(), false);
        }

        BOpmaakSjabloon? sjabloon = BOpmaakSjabloon.ZoekOpmaakNaam(GeefTabelOpmaken(false), opmaakNaam);
        if (sjabloon == null || LeesTabelOpmaak(sjabloon) == null)
        {
            return null;
        }

        return sjabloon;
    }

    /// <summary>Een standaardopmaak voor de tabel, gemaakt uit het tabelmodel; met opslaan ook bewaard.</summary>
    public BOpmaakSjabloon StandaardOpmaak(IROTabel? tabel, string opmaakNaam, bool opslaan)
    {
        if (tabel != null)
        {
            GeefTabelOpmaken(tabel.TabelSoort(), tabel.TabelNaam(), false);
        }

        BOpmaakSjabloon sjabloon = BOpmaakSjabloon.MaakStandaardSjabloon(tabel!, opmaakNaam, _Model!);
        if (opslaan)
        {
            SchrijfTabelOpmaak(sjabloon);
        }

        return sjabloon;
    }

    public BOpmaakSjabloon KopieerOpmaakSjabloon(int id, bool inclOpmaak)
    {
        BOpmaakSjabloon sjabloon = GeefOpmaakSjabloon(id) ?? throw new SjabloonBestaatNietException();
        if (inclOpmaak)
        {
            LeesTabelOpmaak(sjabloon);
        }

        return new BOpmaakSjabloon(sjabloon, inclOpmaak);
    }

    private void LeesModel()
    {
        m_ModelSjabloon = new BOpmaakSjabloon(string.Empty, TabelSoort, TabelNaam, false);
        if (!LeesSjabloon(m_ModelSjabloon))
        {
            // Nog geen model opgeslagen: een nieuw, leeg model.
            m_ModelSjabloon = new BOpmaakSjabloon(string.Empty, TabelSoort, TabelNaam, true);
            m_Model = new BTabelModel(true);
            ExtraModelEigenschappen();
            return;
        }

        m_Model = new BTabelModel();
        LeesEigenschappen(m_ModelSjabloon.Id, m_Model);
        m_Model.MutatieVerwerkt();
    }

    /// <summary>Eigenschappen die een nieuw tabelmodel altijd heeft; de basis voegt er geen toe.</summary>
    protected virtual void ExtraModelEigenschappen()
    {
    }

    private void LeesEigenschappen(int sjbId, BTabelOpmaak opmaak)
    {
        BToegepasteGridEigenschap? tge = null;
        int kolomNr = 0, rijNr = 0;
        IOStatus(IODirection.Begin);
        while (LeesEigenschap(sjbId, ref tge, ref kolomNr, ref rijNr))
        {
            if (tge != null)
            {
                opmaak.VerwerkEigenschap(tge, kolomNr, rijNr);
            }
        }

        IOStatus(IODirection.Einde);
    }

    #endregion

    #region Schrijven

    public void SchrijfTabelModel(BTabelModel? tabelModel, IROTabel tabel)
    {
        if (tabelModel == null)
        {
            return;
        }

        GeefTabelOpmaken(tabel.TabelSoort(), tabel.TabelNaam(), false);
        if (m_ModelSjabloon == null)
        {
            LeesModel();
        }

        m_ModelSjabloon!.OpslaanAlsGewijzigd();
        SchrijfSjabloon(m_ModelSjabloon);
        SchrijfEigenschappen(m_ModelSjabloon.Id, tabelModel, true);
        m_Model = tabelModel;
        tabelModel.MutatieVerwerkt();
    }

    public int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon) => SchrijfTabelOpmaak(opmaakSjabloon, false);

    /// <summary>
    /// Schrijft het sjabloon en, als de opmaak gelezen of gewijzigd is, al haar eigenschappen opnieuw.
    /// </summary>
    public int SchrijfTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, bool allesOverschrijven)
    {
        if (string.IsNullOrEmpty(opmaakSjabloon.Naam))
        {
            throw new GeenOpmaakNaamException();
        }

        if (allesOverschrijven && opmaakSjabloon._MutatieStatus == BewaarItemMutatieStatus.Origineel)
        {
            opmaakSjabloon.OpslaanAlsGewijzigd();
        }

        // Id -1 is a template that is not stored (as a header/footer section written again):
        // it replaces the stored one of its name or is stored as new.
        if (opmaakSjabloon.Id == -1)
        {
            opmaakSjabloon.ZetMutatieStatus(LeesSjabloon(opmaakSjabloon) ? BewaarItemMutatieStatus.Gewijzigd : BewaarItemMutatieStatus.Nieuw);
        }

        bool nieuw = opmaakSjabloon._MutatieStatus == BewaarItemMutatieStatus.Nieuw;
        SchrijfSjabloon(opmaakSjabloon);

        if (opmaakSjabloon.OpmaakInitialized)
        {
            if (!nieuw)
            {
                VerwijderEigenschappen(opmaakSjabloon.Id);
            }

            SchrijfEigenschappen(opmaakSjabloon.Id, opmaakSjabloon.Opmaak, false);
        }

        GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, true);
        return opmaakSjabloon.Id;
    }

    /// <summary>
    /// Schrijft het sjabloon als een nieuw sjabloon onder zijn (nieuwe) naam. Een bestaand sjabloon met
    /// die naam wordt alleen met overschrijven vervangen.
    /// </summary>
    public int SchrijfTabelOpmaakAls(BOpmaakSjabloon opmaakSjabloon, bool overschrijven)
    {
        BOpmaakSjabloon? bestaand = BOpmaakSjabloon.ZoekOpmaakNaam(GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, true), opmaakSjabloon.Naam);
        if (bestaand != null && bestaand.Id != opmaakSjabloon.Id)
        {
            if (!overschrijven)
            {
                throw new OpmaakBestaatReedsException();
            }

            VerwijderOpmaak(bestaand.Id);
        }

        opmaakSjabloon.ResetId();
        return SchrijfTabelOpmaak(opmaakSjabloon, true);
    }

    public bool HernoemTabelOpmaak(BOpmaakSjabloon opmaakSjabloon, string naam)
    {
        if (BOpmaakSjabloon.ZoekOpmaakNaam(GeefTabelOpmaken(opmaakSjabloon.TabelSoort, opmaakSjabloon.TabelNaam, true), naam) != null)
        {
            return false;
        }

        opmaakSjabloon.Naam = naam;
        opmaakSjabloon.OpslaanAlsGewijzigd();
        SchrijfSjabloon(opmaakSjabloon);
        GeefTabelOpmaken(true);
        return true;
    }

    public void VerwijderOpmaak(int id)
    {
        VerwijderEigenschappen(id);
        VerwijderSjabloon(id);
        GeefTabelOpmaken(true);
    }

    /// <summary>Verwijdert alle opmaken van de tabel; het tabelmodel alleen als dat gevraagd wordt.</summary>
    public void VerwijderOpmaken(string tabelSoort, string tabelNaam, bool inclTabelModel)
    {
        foreach (var sjabloon in GeefTabelOpmaken(tabelSoort, tabelNaam, true).ToList())
        {
            if (sjabloon.IsModelSjabloon && !inclTabelModel)
            {
                continue;
            }

            VerwijderEigenschappen(sjabloon.Id);
            VerwijderSjabloon(sjabloon.Id);
        }

        if (inclTabelModel)
        {
            m_Model = null;
            m_ModelSjabloon = null;
        }

        GeefTabelOpmaken(true);
    }

    private void SchrijfEigenschappen(int sjbId, BTabelOpmaak opmaak, bool alleenModel)
    {
        IOStatus(IODirection.Begin);
        foreach (var (id, rij, kolom, waarde) in opmaak.GeefEigenschappen(alleenModel))
        {
            SchrijfEigenschap(sjbId, id, kolom, rij, waarde);
        }

        // Het einde van de eigenschappen; de afgeleide klasse bewaart ze dan.
        SchrijfEigenschap(sjbId, EgsID.Geen, 0, 0, string.Empty);
        IOStatus(IODirection.Einde);
    }

    #endregion

    #region Bestanden van de opmaakdatabase

    public string GeefParentLocatie() => m_Database.GeefParentLocatie();

    public void PositioneerDatabase(string pad, bool laatste) => m_Database.Positioneren(pad, TabelNaam, laatste);

    public void Verwijderen()
    {
        SluitTabellen();
        m_Database.Verwijderen();
    }

    public bool BestandOpzoeken(string bestandNaam) => m_Database.BestandOpzoeken(bestandNaam);

    public bool BestandToevoegen(string bestand) => m_Database.BestandToevoegen(bestand);

    public bool BestandVerwijderen(string bestandNaam) => m_Database.BestandVerwijderen(bestandNaam);

    public string[]? GeefBestanden(string? filter) => m_Database.GeefBestanden(filter ?? string.Empty);

    /// <summary>Bewaart de toegevoegde en verwijderde bestanden bij de opmaak.</summary>
    public void SchrijfBestanden() => m_Database.Opslaan(false);

    #endregion
}
