using TalviNix.BL.Brink;

namespace TalviNix.UI.Misc;

/// <summary>
/// Searches the rows of the container's table for its search term and adds a found item per row.
/// </summary>
public class BZoekvenster
{
    private readonly BZoekVensterContainer m_Container;

    public BZoekvenster(BZoekVensterContainer container)
    {
        m_Container = container;
    }

    /// <summary>
    /// Walks the rows (only the selected ones with AlleenSelectie) and the layout's columns (or
    /// the one chosen column); the first column of a row whose text holds the term makes the row
    /// found. Number columns are passed over when the term is no number.
    /// </summary>
    public void ZoekResultaat()
    {
        var tabel = m_Container.Tabel;
        var zoek = m_Container.Zoekgegeven;
        var parameters = m_Container.ZoekParameters;
        if (tabel == null || string.IsNullOrEmpty(zoek))
        {
            return;
        }

        var vergelijking = parameters.HoofdlettersKleineLetters ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;
        var opmaak = m_Container.Opmaak;
        int aantalRijen = tabel.AantalRijen();
        int omsKolomNr = m_Container.OmsKolomNr;
        for (int rijNr = 0; rijNr < aantalRijen; rijNr++)
        {
            if (parameters.AlleenSelectie && parameters.IsRegelGeselecteerd != null && !parameters.IsRegelGeselecteerd(rijNr))
            {
                continue;
            }

            string? gevonden = null;
            if (opmaak != null)
            {
                for (int kolomNr = 0; kolomNr < opmaak.AantalKolommen() && gevonden == null; kolomNr++)
                {
                    BOpmaakKolom opmaakKolom = opmaak.GeefKolom(kolomNr);
                    if (!DoetMee(opmaakKolom._TabelKolomNr) || (m_Container.GeenCijfers && opmaakKolom._Datatype.IsNumeriek()))
                    {
                        continue;
                    }

                    string tekst = m_Container.GeefCelTekst != null
                        ? m_Container.GeefCelTekst(rijNr, kolomNr, opmaakKolom)
                        : tabel.VeldString(opmaakKolom._TabelKolomNr, rijNr);
                    if (Bevat(tekst, zoek, vergelijking, parameters.AlleenHeleWoorden))
                    {
                        gevonden = tekst;
                    }
                }
            }
            else
            {
                for (int kolomNr = 0; kolomNr < tabel.AantalKolommen() && gevonden == null; kolomNr++)
                {
                    if (!DoetMee(kolomNr) || (m_Container.GeenCijfers && tabel.KolomDatatype(kolomNr).IsNumeriek()))
                    {
                        continue;
                    }

                    string tekst = tabel.VeldString(kolomNr, rijNr);
                    if (Bevat(tekst, zoek, vergelijking, parameters.AlleenHeleWoorden))
                    {
                        gevonden = tekst;
                    }
                }
            }

            if (gevonden != null)
            {
                m_Container.GevondenItems.Add(new GevondenItem(rijNr, Veld(m_Container.CodeKolomNr, rijNr), Veld(omsKolomNr, rijNr), gevonden));
            }
        }
    }

    private bool DoetMee(int tabelKolomNr)
    {
        int kolomIndex = m_Container.ZoekParameters.KolomIndex;
        return kolomIndex < 0 || kolomIndex == tabelKolomNr;
    }

    private string Veld(int kolomNr, int rijNr)
    {
        return kolomNr < m_Container.Tabel.AantalKolommen() ? m_Container.Tabel.VeldString(kolomNr, rijNr) ?? string.Empty : string.Empty;
    }

    /// <summary>
    /// Whether the text holds the term; for whole words the characters around it are no letter or
    /// digit.
    /// </summary>
    private static bool Bevat(string? tekst, string zoek, StringComparison vergelijking, bool heleWoorden)
    {
        if (string.IsNullOrEmpty(tekst))
        {
            return false;
        }

        for (int i = tekst!.IndexOf(zoek, vergelijking); i >= 0; i = tekst.IndexOf(zoek, i + 1, vergelijking))
        {
            if (!heleWoorden)
            {
                return true;
            }

            int einde = i + zoek.Length;
            bool beginVrij = i == 0 || !char.IsLetterOrDigit(tekst[i - 1]);
            bool eindeVrij = einde >= tekst.Length || !char.IsLetterOrDigit(tekst[einde]);
            if (beginVrij && eindeVrij)
            {
                return true;
            }

            if (i + 1 >= tekst.Length)
            {
                break;
            }
        }

        return false;
    }
}
