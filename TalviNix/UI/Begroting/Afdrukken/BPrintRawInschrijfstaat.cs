/*
 * Prints a budget as a RAW tender statement by specialising BPrintBegroting. It fixes the layout
 * and header/footer names to "RAW", cuts first-column text to six characters, and adds up to three
 * user header lines to the page header. The constructor loads the print options and header lines
 * from the _lanraVan.Print settings, using the budget description when the first line is empty,
 * then compacts the lines with KopregelsOrdenen. BewaarPrintOpties writes these settings back.
 * When printing begins, BijBeginPrint hooks up BijGeefSectieData, which appends the header lines
 * as rows of the page header table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using LanraVan;

namespace TalviNix.UI.Begroting.Afdrukken
{
    public class BPrintRawInschrijfstaat : BPrintBegroting
    {
        private const string c_OpmaakNaamRaw = @"RAW";
        private const string c_KopvoetBestandsnaamRaw = @"RAW";
        private const int c_MaxAantalKopregels = 3;
        /// <summary>
        /// Always holds three entries (c_MaxAantalKopregels). After construction none of them is
        /// null, which KopregelsOrdenen and BijGeefSectieData rely on when they read Length or test
        /// for an empty line.
        /// </summary>
        private readonly string[] m_Kopregel;

        #region Properties

        public bool BlancoStaartblad { get; set; }

        /// <summary>
        /// Voorblad and Inschrijfbiljet are single bits in the inherited m_PrintOpties, so setting
        /// one of them leaves all other bits unchanged.
        /// </summary>
        public bool Voorblad
        {
            get { return 0 != (m_PrintOpties & c_PrintRawVoorblad); }
            set
            {
                if (value)
                    m_PrintOpties |= c_PrintRawVoorblad;
                else
                    m_PrintOpties &= ~c_PrintRawVoorblad;
            }
        }

        public bool Inschrijfbiljet
        {
            get { return 0 != (m_PrintOpties & c_PrintRawInschrijfbiljet); }
            set
            {
                if (value)
                    m_PrintOpties |= c_PrintRawInschrijfbiljet;
                else
                    m_PrintOpties &= ~c_PrintRawInschrijfbiljet;
            }
        }

        protected override bool HeeftBlancoStaartblad => BlancoStaartblad;

        private BRawInfo RawInfo => m_Begroting?._RawInfo;

        /// <summary>
        /// When there is no budget or no RAW info, each of these percentages and maxima reads as 0.
        /// </summary>
        public double RawPerc => RawInfo == null ? 0 : RawInfo._RawPercentage;

        public double RawMax => RawInfo == null ? 0 : RawInfo._RawBijdrageMax;

        public double FcowPerc => RawInfo == null ? 0 : RawInfo._FcoPercentage;

        public double FcowMax => RawInfo == null ? 0 : RawInfo._FcoBijdrageMax;

        public double VisiPerc => RawInfo == null ? 0 : RawInfo._VsiPercentage;

        public double VisiMax => RawInfo == null ? 0 : RawInfo._VsiBijdrageMax;

        public string Kopregel1
        {
            get => m_Kopregel[0];
            // A null value is ignored and the previous line is kept; any other value is stored
            // trimmed, so "  A  " becomes "A".
            set
            {
                if (value != null)
                    m_Kopregel[0] = value.Trim();
            }
        }

        public string Kopregel2
        {
            get => m_Kopregel[1];
            set
            {
                if (value != null)
                    m_Kopregel[1] = value.Trim();
            }
        }

        public string Kopregel3
        {
            get => m_Kopregel[2];
            set
            {
                if (value != null)
                    m_Kopregel[2] = value.Trim();
            }
        }

        protected override bool _VerplichteOpmaakNaam => true;
        #endregion

        public BPrintRawInschrijfstaat(IBegroting begroting, BBegrotingTabel begrotingTabel, string documentLocatie, IWin32Window owner)
            : base(begroting, begrotingTabel, documentLocatie, owner, false)
        {
            _OpmaakNaam = OpmaakBgrNaam = c_OpmaakNaamRaw;
            // m_PrintOpties is set as a whole first. The Voorblad and Inschrijfbiljet assignments
            // below then set or clear only their own bits from the saved settings, so swapping
            // these steps would lose those bits.
            m_PrintOpties = 10;

            PrintAndereOpmaak = true;

            PrintRawInschrijfstaat = true;

            _KopVoetBestandNaam = c_KopvoetBestandsnaamRaw;
            _Kader = true;

            BlancoStaartblad = _lanraVan.Print.RAWBlancoStaartblad.Value.GetValueOrDefault();
            Voorblad = _lanraVan.Print.RAWVoorblad.Value.GetValueOrDefault();
            Inschrijfbiljet = _lanraVan.Print.RAWInschrijfbiljet.Value.GetValueOrDefault();

            // The array must exist before the first Kopregel setter runs, because the setters
            // write into it.
            m_Kopregel = new string[c_MaxAantalKopregels];
            Kopregel1 = _lanraVan.Print.RAWHeaderRow1.Value ?? string.Empty;

            // An empty or missing saved first line falls back to the budget's _Oms, when the
            // budget has one.
            if (string.IsNullOrEmpty(Kopregel1))
            {
                if (m_Begroting?._Oms != null)
                    Kopregel1 = m_Begroting._Oms;
            }

            Kopregel2 = (_lanraVan.Print.RAWHeaderRow2.Value ?? string.Empty);
            Kopregel3 = (_lanraVan.Print.RAWHeaderRow3.Value ?? string.Empty);
            KopregelsOrdenen();
        }

        /// <summary>
        /// Moves non-empty header lines up so the blanks end up last. ["", "B", "C"] becomes ["B",
        /// "", "C"] after the first step and ["B", "C", ""] after the second; ["", "", "C"] becomes
        /// ["C", "", ""], and ["A", "", "C"] becomes ["A", "C", ""].
        /// </summary>
        public void KopregelsOrdenen()
        {
            if (m_Kopregel[0].Length == 0)
            {
                if (m_Kopregel[1].Length != 0)
                {
                    m_Kopregel[0] = m_Kopregel[1];
                    m_Kopregel[1] = String.Empty;
                }
                else
                {
                    m_Kopregel[0] = m_Kopregel[2];
                    m_Kopregel[2] = String.Empty;
                }
            }

            if (m_Kopregel[1].Length == 0)
            {
                m_Kopregel[1] = m_Kopregel[2];
                m_Kopregel[2] = String.Empty;
            }
        }

        public bool KopVoetBestandAanwezig()
        {
            return (KopVoetAanwezig());
        }

        public bool OpmaakAanwezig()
        {
            var opmaakUi = OpmaakUi;
            var tabel = m_BegrotingTabel;
            // Reads the RAW layout of the budget table into OpmaakUi and returns true only when
            // the result is not the standard layout. It also returns false when either OpmaakUi or
            // the table is missing.
            if (opmaakUi != null && tabel != null)
            {
                opmaakUi.Inlezen(tabel, c_OpmaakNaamRaw, true);
                if (!opmaakUi._IsStandaardOpmaak) return (true);
            }
            return (false);
        }

        public override void BewaarPrintOpties()
        {
            _lanraVan.Print.RAWBlancoStaartblad.SetValue(BlancoStaartblad, "User");
            _lanraVan.Print.RAWVoorblad.SetValue(Voorblad, "User");
            _lanraVan.Print.RAWInschrijfbiljet.SetValue(Inschrijfbiljet, "User");

            var kopregel1Value = Kopregel1;
            // A first line equal to the budget description (compared ordinally, so case counts) is
            // saved as empty. The constructor's fallback then fills in whichever budget is open
            // next time, instead of storing this budget's description.
            if (m_Begroting?._Oms != null && string.Compare(m_Begroting._Oms, kopregel1Value, StringComparison.Ordinal) == 0)
                kopregel1Value = String.Empty;

            _lanraVan.Print.RAWHeaderRow1.SetValue(kopregel1Value, "User");
            _lanraVan.Print.RAWHeaderRow2.SetValue(Kopregel2, "User");
            _lanraVan.Print.RAWHeaderRow3.SetValue(Kopregel3, "User");
        }

        protected override IROTabel GeefTabel(out string opmaakNaam)
        {
            string _;
            // Keeps the table from the base class but drops its layout name, so the reported
            // layout is always RAW.
            var tabel = base.GeefTabel(out _);
            opmaakNaam = c_OpmaakNaamRaw;
            return tabel;
        }

        protected override string GeefTekst(int tabelKolomNr, int rijNr)
        {
            string tekst = base.GeefTekst(tabelKolomNr, rijNr);
            // Tekst in de 1e kolom verkort tot 6 posities
            if (0 < tekst.Length)
            {
                // Only column 0 is cut: "1234567890" becomes "123456". Other columns, and texts of
                // six characters or fewer, pass through unchanged.
                if (6 < tekst.Length && (0 == tabelKolomNr))
                {
                    tekst = tekst.Substring(0, 6);
                }
            }
            return (tekst);
        }

        internal static double BepaalElementHoeveelheid(double waarde)
        {
            return (BConvVanRaw.BepaalElementHoeveelheid(waarde));
        }

        public override void BijBeginPrint(object sender, CancelEventArgs pea)
        {
            // The base handler runs first, and the callback is attached only if m_PrintKopVoet is
            // non-null after it.
            base.BijBeginPrint(sender, pea);
            if (m_PrintKopVoet != null)
            {
                m_PrintKopVoet.BijGeefSectieData = new BijGeefSectieDataDlgte(BijGeefSectieData);
            }
        }

        private void BijGeefSectieData(Sectie sectie, BKopVoetTabel tabel)
        {
            // Lines are added only to the KopPaginax section, and only when its table exists and
            // is not marked as changed (_IsGewijzigd).
            if (Sectie.KopPaginax == sectie && null != tabel && !tabel._IsGewijzigd)
            {
                int aantalKopregels = 0;
                // Counts the leading non-empty lines and stops at the first empty one, which is
                // why KopregelsOrdenen moves blanks to the end.
                foreach (String regel in m_Kopregel)
                {
                    if (String.IsNullOrEmpty(regel))
                        break;
                    aantalKopregels++;
                }
                if (0 != aantalKopregels)
                {
                    // Lines are appended after the existing rows, in order. A table with 2 rows
                    // and the lines "A" and "B" gets "A" at row 2 and "B" at row 3.
                    int rijNr = tabel.AantalRijen();
                    for (int k = 0; k < aantalKopregels; k++)
                    {
                        tabel.RijInvoegen(rijNr++, m_Kopregel[k]);
                    }
                }
            }
        }
    }
}
