using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// De meetstaat als tabel (IROTabel/IFCTabel) zoals de grids haar lezen en wijzigen. Een meetstaat
/// kent alleen getallen en tekst; ja/nee-velden zijn getallen (0 of 1) en datums kent ze niet.
/// </summary>
public partial class BMeetstaat
{
    bool IFCTabel.AlleenLezen() => false;

    /// <summary>Een kolom met een formule wordt berekend en is niet te wijzigen.</summary>
    bool IFCTabel.KolomWijzigbaar(int kolomNr)
    {
        if (kolomNr < COLNR_STUURCODE || kolomNr >= _Model._Kolommen.Count)
        {
            return false;
        }

        return _Model._Kolommen[kolomNr] is not BMeetstaatGetalKolom getal || string.IsNullOrEmpty(getal._Formule);
    }

    bool IFCTabel.IsGewijzigd() => _MutatieStatus != BewaarItemMutatieStatus.Origineel;

    /// <summary>Na een wijziging kan elke rij opnieuw berekend zijn.</summary>
    void IFCTabel.GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
    {
        for (int rij = AantalRijen() - 1; rij >= 0; rij--)
        {
            dlgte(rij);
        }
    }

    bool IFCTabel.RijToevoegen(int rijNr)
    {
        RijToevoegen(rijNr);
        return true;
    }

    bool IFCTabel.RijToevoegen(int rijNr, bool ervoor)
    {
        RijToevoegen(ervoor ? rijNr - 1 : rijNr);
        return true;
    }

    /// <summary>A sheet of a document removes its row through the document's (undoable) commands.</summary>
    bool IFCTabel.RijVerwijderen(int rijNr)
    {
        if (_MeetstaatDocument != null)
        {
            var selectie = new BSelectie(rijNr, rijNr + 1);
            return BMeetstaatOpdracht_RijenVerwijderen.KanMeetstaatregelsVerwijderen(this, selectie) == null
                   && _MeetstaatDocument.OpdrachtUitvoeren(new BMeetstaatOpdracht_RijenVerwijderen(this, selectie));
        }

        int aantal = AantalRijen();
        RijVerwijderen(rijNr);
        return AantalRijen() < aantal;
    }

    /// <summary>A sheet of a document changes its cell through the document's (undoable) commands.</summary>
    bool IFCTabel.VeldString(int kolomNr, int rijNr, string waarde)
    {
        if (_MeetstaatDocument != null)
        {
            _MeetstaatDocument.OpdrachtUitvoeren(new BMeetstaatOpdracht_WijzigTekst(this, kolomNr, rijNr, waarde));
            return true;
        }

        VeldString(kolomNr, rijNr, waarde);
        return true;
    }

    bool IFCTabel.VeldBoolean(int kolomNr, int rijNr, bool waarde)
    {
        VeldInteger(kolomNr, rijNr, waarde ? 1 : 0);
        return true;
    }

    bool IFCTabel.VeldInteger(int kolomNr, int rijNr, int waarde)
    {
        VeldInteger(kolomNr, rijNr, waarde);
        return true;
    }

    bool IFCTabel.VeldDouble(int kolomNr, int rijNr, double waarde)
    {
        VeldDouble(kolomNr, rijNr, waarde);
        return true;
    }

    bool IFCTabel.VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

    bool IROTabel.KolomVergelijkbaar(int kolomNr) => kolomNr >= 0 && kolomNr < AantalKolommen();

    char[] IROTabel.RijSoorten() => RijSoorten().ToCharArray();

    /// <summary>Een regel zonder stuurcode is een gewone regel (' ').</summary>
    char IROTabel.RijSoort(int rijNr) => RijSoort(VeldString(COLNR_STUURCODE, rijNr)) is var soort and not '\0' ? soort : ' ';

    bool IROTabel.VeldBoolean(int kolomNr, int rijNr) => VeldInteger(kolomNr, rijNr, out _) != 0;

    int IROTabel.VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
    {
        int waarde = VeldInteger(kolomNr, rijNr, out bool ok);
        geenWaarde = !ok;
        return waarde;
    }

    double IROTabel.VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
    {
        double waarde = VeldDouble(kolomNr, rijNr, out bool ok);
        geenWaarde = !ok;
        return waarde;
    }

    DateTime IROTabel.VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
    {
        geenWaarde = true;
        return DateTime.MinValue;
    }
}
