using System;
using System.Linq;

using TalviNix.BL;
using TalviNix.Interfaces;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// De uurlonen van een begroting als tabel: per uurloon de code, de omschrijving, het bedrag,
    /// het aantal uren waarvoor het in de begroting gebruikt wordt en uren maal uurloon.
    /// </summary>
    public class BUurlonenTabel : IFCTabel, IROTabel
    {
        // Kolommen.
        private const int c_Code = 0;
        private const int c_Omschrijving = 1;
        private const int c_Uurloon = 2;
        private const int c_Uren = 3;
        private const int c_UrenMaalUurloon = 4;

        private const string c_TabelSoort = "url";

        private readonly BUurloonBVzl m_Uurlonen;
        private readonly bool m_AlleenLezen;

        public BUurlonenTabel(BUurloonBVzl uurlonen, bool alleenLezen = false)
        {
            m_Uurlonen = uurlonen;
            m_AlleenLezen = alleenLezen;
        }

        /// <summary>
        /// Het venster waarin de tabel getoond wordt.
        /// </summary>
        public EViewKey _ViewNr { get; set; }

        /// <summary>
        /// Geeft aan of een uurloon in de begroting gebruikt wordt; zo'n uurloon kan niet verwijderd
        /// worden.
        /// </summary>
        public BIsUurloonInGebruikDlgte? _IsUurloonInGebruikDlgte { get; set; }

        /// <summary>
        /// Het totaal van de uren van alle uurlonen.
        /// </summary>
        public double _TotaalUren => m_Uurlonen._Vzl.Sum(u => u._TotUur);

        /// <summary>
        /// Het totaal van uren maal uurloon van alle uurlonen.
        /// </summary>
        public double _TotaalBedrag => m_Uurlonen._Vzl.Sum(u => u._TotUur * Bedrag(u));

        /// <summary>
        /// Een tabel met twee uurlonen, om een opmaak te kunnen tonen.
        /// </summary>
        public static BUurlonenTabel VoorbeeldTabel()
        {
            var uurlonen = new BUurloonBVzl();
            uurlonen._Vzl.Add(new BUurloonB("A", new BBedrag { Waarde = 45.0 }, 12.5) { _Oms = ProjectResources.TRUurloon + " A" });
            uurlonen._Vzl.Add(new BUurloonB("B", new BBedrag { Waarde = 52.5 }, 8.0) { _Oms = ProjectResources.TRUurloon + " B" });
            return new BUurlonenTabel(uurlonen, true);
        }

        private static double Bedrag(BUurloonC uurloon) => (uurloon as BUurloonB)?._Bdr.Waarde ?? 0.0;

        private BUurloonC? Uurloon(int rijNr) => rijNr >= 0 && rijNr < m_Uurlonen._Vzl.Count ? m_Uurlonen._Vzl[rijNr] : null;

        #region IROTabel

        public string TabelSoort() => c_TabelSoort;

        public string TabelNaam() => string.Empty;

        public int AantalKolommen() => 5;

        public string KolomNaam(int kolomNr)
        {
            return kolomNr switch
            {
                c_Code => ProjectResources.TRUurlooncode,
                c_Omschrijving => ProjectResources.TROmschrijving,
                c_Uurloon => ProjectResources.TRUurloon,
                c_Uren => ProjectResources.TRUren,
                c_UrenMaalUurloon => ProjectResources.TRBedrag,
                _ => string.Empty
            };
        }

        public int KolomIndex(string kolomNaam)
        {
            int kolomNr = AantalKolommen();
            while (--kolomNr >= 0)
            {
                if (KolomNaam(kolomNr) == kolomNaam) return kolomNr;
            }
            return -1;
        }

        public SDatatype KolomDatatype(int kolomNr)
        {
            return kolomNr switch
            {
                c_Code => new SDatatype(EDatatype.Tekst, 8),
                c_Omschrijving => new SDatatype(EDatatype.Tekst, 40),
                c_Uurloon or c_Uren or c_UrenMaalUurloon => new SDatatype(EDatatype.Double),
                _ => new SDatatype(EDatatype.Onbekend)
            };
        }

        public bool KolomVergelijkbaar(int kolomNr) => false;

        public int AantalRijen() => m_Uurlonen._Vzl.Count;

        public char[] RijSoorten() => new[] { 'n' };

        public char RijSoort(int rijNr) => 'n';

        public string RijSoortNaam(char rijSoort) => string.Empty;

        public string VeldString(int kolomNr, int rijNr)
        {
            BUurloonC? uurloon = Uurloon(rijNr);
            if (uurloon == null)
            {
                return string.Empty;
            }
            return kolomNr switch
            {
                c_Code => uurloon._UlnCde,
                c_Omschrijving => (uurloon as BUurloonB)?._Oms ?? string.Empty,
                c_Uurloon or c_Uren or c_UrenMaalUurloon => VeldDouble(kolomNr, rijNr, out _).ToString("N2"),
                _ => string.Empty
            };
        }

        public bool VeldBoolean(int kolomNr, int rijNr) => false;

        public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde)
        {
            double waarde = VeldDouble(kolomNr, rijNr, out geenWaarde);
            return (int)Math.Round(waarde);
        }

        public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
        {
            BUurloonC? uurloon = Uurloon(rijNr);
            geenWaarde = uurloon == null || kolomNr < c_Uurloon || kolomNr > c_UrenMaalUurloon;
            if (geenWaarde)
            {
                return 0.0;
            }
            return kolomNr switch
            {
                c_Uurloon => Bedrag(uurloon!),
                c_Uren => uurloon!._TotUur,
                _ => uurloon!._TotUur * Bedrag(uurloon)
            };
        }

        public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
        {
            geenWaarde = true;
            return DateTime.MinValue;
        }

        #endregion IROTabel

        #region IFCTabel

        public bool AlleenLezen() => m_AlleenLezen;

        /// <summary>
        /// Alleen de omschrijving en het bedrag zijn te wijzigen; de code is de sleutel waarmee
        /// kostenposten het uurloon gebruiken en de uren volgen uit de begroting.
        /// </summary>
        public bool KolomWijzigbaar(int kolomNr) => !m_AlleenLezen && (kolomNr == c_Omschrijving || kolomNr == c_Uurloon);

        public bool IsGewijzigd() => m_Uurlonen._Vzl.OfType<BUurloonB>().Any(u => u._Nieuw || u._Gewijzigd || u._Verwijderd);

        public void GewijzigdeRijen(GewijzigdeRijDlgte dlgte, ref int viewVersie)
        {
            int rijNr = AantalRijen();
            while (--rijNr >= 0)
            {
                dlgte(rijNr);
            }
        }

        /// <summary>
        /// Een uurloon wordt toegevoegd met de uurloondialoog, niet als lege rij.
        /// </summary>
        public bool RijToevoegen(int rijNr) => false;

        public bool RijToevoegen(int rijNr, bool ervoor) => false;

        /// <summary>
        /// Verwijdert het uurloon van de rij, tenzij het in de begroting gebruikt wordt.
        /// </summary>
        public bool RijVerwijderen(int rijNr)
        {
            BUurloonC? uurloon = Uurloon(rijNr);
            if (m_AlleenLezen || uurloon == null || (_IsUurloonInGebruikDlgte?.Invoke(uurloon._UlnCde) ?? false))
            {
                return false;
            }
            m_Uurlonen.VerwijderUurloon(uurloon._UlnCde);
            return true;
        }

        public bool VeldString(int kolomNr, int rijNr, string waarde)
        {
            if (kolomNr != c_Omschrijving || !KolomWijzigbaar(kolomNr) || Uurloon(rijNr) is not BUurloonB uurloon)
            {
                return false;
            }
            waarde ??= string.Empty;
            if (uurloon._Oms == waarde)
            {
                return false;
            }
            uurloon._Oms = waarde;
            uurloon._Gewijzigd = true;
            return true;
        }

        public bool VeldBoolean(int kolomNr, int rijNr, bool waarde) => false;

        public bool VeldInteger(int kolomNr, int rijNr, int waarde) => VeldDouble(kolomNr, rijNr, waarde);

        public bool VeldDouble(int kolomNr, int rijNr, double waarde)
        {
            BUurloonC? uren = Uurloon(rijNr);
            if (kolomNr != c_Uurloon || !KolomWijzigbaar(kolomNr) || uren == null)
            {
                return false;
            }
            // Uren op een code zonder uurloon: het getypte bedrag maakt er een uurloon van.
            if (uren is not BUurloonB uurloon)
            {
                uurloon = new BUurloonB(uren._UlnCde, new BBedrag(m_Uurlonen._Vlt), uren._TotUur) { _Nieuw = true };
                m_Uurlonen._Vzl[rijNr] = uurloon;
            }
            if (uurloon._Bdr.Waarde == waarde)
            {
                return false;
            }
            m_Uurlonen.WijzigUurloon(uurloon._UlnCde, waarde);
            return true;
        }

        public bool VeldDatum(int kolomNr, int rijNr, DateTime waarde) => false;

        #endregion IFCTabel
    }
}
