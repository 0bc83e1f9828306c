using System;
using System.Collections.Generic;
using TalviNix.BL;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// A reference estimate shown as book in a pane of the estimate window (BPrijzenDlg): the
    /// elements, the prices or the supplier time norms of that estimate, with the columns the pane
    /// shows. KolomWaarde gives the text of a column for a line of the reference estimate.
    /// </summary>
    internal class BPrijzenBoek : IPrijzenBoek
    {
        /// <summary>Which book the pane shows.</summary>
        public enum EZoekboomMode
        {
            Elementen,
            Prijzen,
            LeverancierPrijzen
        }

        public static readonly string CodeTekst = "Code";
        public static readonly string OmschrijvingTekst = "Omschrijving";
        public static readonly string EenheidTekst = "Eenheid";
        public static readonly string PrijsTekst = "Prijs";
        public static readonly string GtinArtikelcodeTekst = "GTIN artikelcode";
        public static readonly string LeveranciernaamTekst = "Leveranciernaam";
        public static readonly string LeverancierArtikelcodeTekst = "Leverancier artikelcode";

        /// <summary>The time-norm columns of a supplier book and the line datum each shows.</summary>
        private static readonly Dictionary<string, BBegrotingsRegel.EGegeven> s_TijdnormKolommen = new()
        {
            ["NE"] = BBegrotingsRegel.EGegeven.TijdnormNE,
            ["NR"] = BBegrotingsRegel.EGegeven.TijdnormNR,
            ["BB"] = BBegrotingsRegel.EGegeven.TijdnormBB,
            ["BL"] = BBegrotingsRegel.EGegeven.TijdnormBL,
        };

        public BBegrotingUi BegrotingUi { get; set; }

        public string Bestandsnaam { get; set; }

        public BTradBegrChild TradBegrChild { get; set; }

        public EZoekboomMode ZoekboomMode { get; set; }

        public List<IPrijzenBoekKolom> Kolommen { get; set; } = new();

        /// <summary>Bits of the columns shown (1 code, 2 description, 4 price, 8 GTIN, 16 supplier name, 32 supplier article code, 64 unit).</summary>
        public int NodeGegevens { get; set; }

        /// <summary>Settings key under which the pane keeps NodeGegevens (empty: not kept).</summary>
        public string RegKeyToon { get; set; }

        public string KolomWaarde(string kolomTitel, BStructuurRegel stuRegel)
        {
            IBegrotingsRegel regel = stuRegel?._Regel;
            if (regel == null) return string.Empty;
            BBegrotingsRegel.EGegeven gegeven;
            if (kolomTitel == CodeTekst) gegeven = BBegrotingsRegel.EGegeven.CclCde;
            else if (kolomTitel == OmschrijvingTekst) gegeven = BBegrotingsRegel.EGegeven.Omschrijving;
            else if (kolomTitel == EenheidTekst) gegeven = BBegrotingsRegel.EGegeven.Eenheid;
            else if (kolomTitel == PrijsTekst) gegeven = BBegrotingsRegel.EGegeven.Prijs;
            else if (kolomTitel == GtinArtikelcodeTekst) gegeven = BBegrotingsRegel.EGegeven.EanCde;
            else if (kolomTitel == LeveranciernaamTekst) gegeven = BBegrotingsRegel.EGegeven.Leverancier;
            else if (kolomTitel == LeverancierArtikelcodeTekst) gegeven = BBegrotingsRegel.EGegeven.LeverancierArtikelcode;
            else if (kolomTitel == null || !s_TijdnormKolommen.TryGetValue(kolomTitel, out gegeven)) return string.Empty;
            return regel.GeefString(gegeven, false);
        }
    }
}
