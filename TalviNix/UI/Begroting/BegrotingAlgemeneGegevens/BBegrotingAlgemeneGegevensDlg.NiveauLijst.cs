using System;
using System.Windows.Forms;

using TalviNix.BL;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using Ixtavo.Core;


namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens;

/// <summary>
/// Dialoog waarmee het niveau en de Gebruikersgegevens kan worden gewijzigd.
/// </summary>
public partial class BBegrotingAlgemeneGegevensDlg:BDialog
{

    #region GetelNiveauLijst

    /// <summary>
    /// Tabel met informatie over het niveau van de begroting.
    /// </summary>
    public partial class BNiveauLijst:IFCTabel,IROTabel
    {

        #region Constructie

        /// <summary>
        /// Maak een BNiveauLijst.
        /// </summary>
        /// <param name="niveauTekens">
        /// De huidige niveautekens.
        /// </param>
        public BNiveauLijst(string niveauTekens)
        {
            // Kept from construction only. IsGewijzigd compares the current characters against it,
            // and Verversen does not reset it.
            m_NivTekensOud = niveauTekens;
            // Holds one 0/1 flag per level character, MaxNiveaus - 1 entries. The table shows one
            // row more, and that last row is always used and has no flag here.
            m_Gebruikt     = new int[ProjectConstants.MaxNiveaus - 1];
            Verversen(niveauTekens);
        }
        #endregion

        //-------------------------------------------------------------------------------------
        #region Tabel(method)

        /// <summary>
        /// Informatie over het begroting/calculatieniveau verversen. Deze methode vervangt in feite het construeren
        /// van een nieuw object (zodat de vergelijking met de originele waarde behouden blijft). 
        /// </summary>
        /// <param name="niveauTekens">
        /// De huidige niveautekens.
        /// </param>
        public void Verversen(string niveauTekens)
        {
            m_NiveauTekens = niveauTekens;
            for (int i = 0; i < (ProjectConstants.MaxNiveaus - 1); i++)
            {
                char niveauTeken = c_TradNiveauTekens[i];
                // A row counts as used when its character occurs anywhere in the string.
                // Characters that are not in c_TradNiveauTekens are ignored.
                m_Gebruikt[i]    = (m_NiveauTekens.IndexOf(niveauTeken) >= 0) ? 1 : 0;
            }
        }

        /// <summary>
        /// Maak m_NiveauTekens opnieuw op basis van m_Gebruikt.
        /// </summary>
        private void MaakNiveauTekens()
        {
            // Rebuilt in the order of c_TradNiveauTekens, whatever order the original string had.
            // Unused rows add nothing, so with no flags set the result is empty.
            m_NiveauTekens = string.Empty;
            for (int i = 0; i < (ProjectConstants.MaxNiveaus - 1); i++)
                if (m_Gebruikt[i] != 0) m_NiveauTekens += c_TradNiveauTekens[i];
        }


        /// <summary>
        /// Is het toevoegen van een rij mogelijk ?
        /// </summary>
        /// <param name="rijNr">Rijnummer.</param>
        public bool RijToevoegen(int rijNr, bool ervoor)
        {
            return false;
        }


        /// <summary>
        /// Is het toevoegen van een rij mogelijk ?
        /// </summary>
        /// <param name="rijNr">Rijnummer.</param>
        public bool RijToevoegen(int rijNr)
        {
            return false;
        }


        /// <summary>
        /// Is het verwijderen van rij mogelijk ?
        /// </summary>
        /// <param name="rijNr">Rijnummer.</param>
        public bool RijVerwijderen(int rijNr)
        {
            return false;
        }
        
        /// <summary>
        /// Voor alle (inmiddels) gewijzigde rijen een (recursieve) dialoogmethode uitvoeren.
        /// </summary>
        /// <param name="dlgte">Dialoogmethode.</param>
        /// <param name="viewVersie">Viewversie.</param>
        public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte,ref int viewVersie)
        {
            // Er zijn wijzigingen in alle rijen mogelijk.
            int rijNr = AantalRijen();
            // Walks from the last row down to row 0, so the fixed last row is passed to the
            // delegate too.
            while (--rijNr >= 0)
                dlgte(rijNr);
        }


        #endregion

        //-------------------------------------------------------------------------------------
        #region ROTable

        public bool AlleenLezen()
        {
            return false;
        }

        public bool VeldBoolean(int kolomNr,int rijNr,bool waarde)
        {
            return false;
        }

        public bool KolomWijzigbaar(int kolomNr)
        {
            // Only the used flag can be edited. Code and description are derived from the row
            // number.
            return kolomNr == c_Gebruikt;
        }

        public bool VeldDouble(int kolomNr,int rijNr,double waarde)
        {
            return false;
        }


        // Kolommen.
        private const int c_Stctk        = 0;
        private const int c_Omschrijving = 1;
        private const int c_Gebruikt     = 2;


        /// <summary>
        /// Ordinal string comparison, so the same set of characters in a different order also
        /// counts as a change.
        /// </summary>
        public bool IsGewijzigd()  {return m_NiveauTekens != m_NivTekensOud;}

        public bool VeldString(int kolomNr,int rijNr,string waarde)
        {
            return false;
        }

        public bool VeldInteger(int kolomNr,int rijNr,int waarde)
        {
            // Only the level rows can be changed. The last row has no flag, so it cannot be
            // switched off, and higher row numbers never reach the array.
            if (kolomNr == c_Gebruikt && rijNr < (ProjectConstants.MaxNiveaus - 1))
            {
                // De enige bevestigde waardes van "gebruikt" zijn 0 (ongebruikt) en 1 (gebruikt).
                if (waarde != 0) waarde = 1;
                // Returns true only on a real change. An equal value leaves m_NiveauTekens
                // untouched and returns false.
                if (waarde != m_Gebruikt[rijNr])
                {
                    // De waarde is gewijzigd; de wijziging doorvoeren.
                    m_Gebruikt[rijNr] = waarde;
                    MaakNiveauTekens();
                    return true;
                }
            }
            return false;
        }

        public bool VeldDatum(int kolomNr,int rijNr,DateTime waarde)
        {
            return false;
        }

        public string KolomNaam(int kolomNr)
        {
            return kolomNr switch
            {            
                c_Stctk        => ProjectResources.TRStuurcodeAfgekort,
                c_Omschrijving => ProjectResources.TROmschrijving,
                c_Gebruikt     => ProjectResources.TRGebruiken,
                _              => string.Empty
            };
        }

        public string TabelNaam()
        {
            return string.Empty;
        }

        public string TabelSoort()
        {
            return string.Empty;
        }


        public char[] RijSoorten()
        {
            // A single row kind, the same one RijSoort gives for every row.
            return new char[]{'n'};
        }

        public int AantalRijen()
        {
            // One row per level character plus one final row for the remaining elements.
            return ProjectConstants.MaxNiveaus;
        }

        public bool VeldBoolean(int kolomNr,int rijNr)
        {
            return false;
        }

        public double VeldDouble(int kolomNr,int rijNr,out bool geenWaarde)
        {
            geenWaarde = true;
            return 0;
        }

        public string VeldString(int kolomNr,int rijNr)
        {
            if (kolomNr == c_Stctk)
            {
                // De stuurcode is alleen van toepassing bij de eerste vier rijen, die corresponderen met de niveautekens.
                if (rijNr < (ProjectConstants.MaxNiveaus - 1))
                    return c_TradNiveauTekens[rijNr].ToString();
                // The last row numbers the levels that follow the used ones: with two characters
                // in use it shows "3,4 enz".
                if (rijNr == (ProjectConstants.MaxNiveaus - 1))
                {
                    int aantalNiveaus = m_NiveauTekens.Length;
                    return string.Format("{0},{1} enz",aantalNiveaus + 1,aantalNiveaus + 2);
                }
            }
            else if (kolomNr == c_Omschrijving)
                return rijNr switch
                {
                    0 => ProjectResources.TRHoofdstuk,
                    1 => ProjectResources.TRSubhoofdstuk,
                    2 => ProjectResources.TRParagraaf,
                    ProjectConstants.MaxNiveaus - 1 => ProjectResources.TROverigeElementen,
                    _ => string.Empty
                };
            return string.Empty;
        }

        public int VeldInteger(int kolomNr,int rijNr,out bool geenWaarde)
        {
            if (kolomNr == c_Gebruikt)
            {
                geenWaarde = false;
                // Het laatste niveau bestaat automatisch, dus is altijd "gebruikt".
                return (rijNr != (ProjectConstants.MaxNiveaus - 1)) ? m_Gebruikt[rijNr] : 1;
            }
            geenWaarde = true;
            return 0;
        }

        public string RijSoortNaam(char rijSoort)
        {
            return string.Empty;
        }

        public int KolomIndex(string kolomNaam)
        {
            // Searches from the last column down by display name, and gives -1 when no column name
            // matches.
            int kolomNr = AantalKolommen();
            while (--kolomNr >= 0)
                if (KolomNaam(kolomNr) == kolomNaam) return kolomNr;
            return -1;
        }

        public bool KolomVergelijkbaar(int kolomNr)
        {
            return false;
        }

        public int AantalKolommen()
        {
            // Must match the column constants c_Stctk, c_Omschrijving and c_Gebruikt, numbered 0
            // to 2.
            return 3;
        }

        public DateTime VeldDatum(int kolomNr,int rijNr,out bool geenWaarde)
        {
            geenWaarde = true;
            return new DateTime(0);
        }

        public SDatatype KolomDatatype(int kolomNr)
        {
            return
                kolomNr == c_Stctk ? new SDatatype(EDatatype.Tekst,8)
              : kolomNr == c_Omschrijving ? new SDatatype(EDatatype.Tekst,25)
              : kolomNr == c_Gebruikt     ? new SDatatype(EDatatype.Boolean,8)
              :                             new SDatatype(EDatatype.Onbekend);
        }

        public char RijSoort(int rijNr)
        {
            return 'n';
        }

        #endregion

    }

    #endregion

    public delegate void BgrOptieGewijzigdDlgte(EBgrOptieGewijzigd optie);

    //-----------------------------------------------------------------------------------------

    #region Attributen

    private enum ECategorie:int
    {
        Begroting = 0,
        Totalen = 1,
        Rekenmethodiek = 2,
        RAW = 3,
        Nieuwbouw = 4,
        Onderhoud = 5,
        Bim = 6,
        Projectgegevens = 7,
        RAWVoorblad = 8,
        RAWInschrijfbiljet = 9
    }


    #endregion Attributen

}
