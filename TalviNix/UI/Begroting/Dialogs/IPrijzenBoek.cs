/*
 * Settable price book state (begroting objects, file name, ZoekboomMode, Kolommen, NodeGegevens,
 * RegKeyToon) plus KolomWaarde, which returns the text for one column title on one structure row.
 */
using System.Collections.Generic;
using TalviNix.BL;

namespace TalviNix.UI.Begroting.Dialogs
{
    internal interface IPrijzenBoek
    {
        BBegrotingUi BegrotingUi { get; set; }

        string Bestandsnaam { get; set; }

        BTradBegrChild TradBegrChild { get; set; }

        BPrijzenBoek.EZoekboomMode ZoekboomMode { get; set; }

        List<IPrijzenBoekKolom> Kolommen { get; set; }

        int NodeGegevens { get; set; }

        string RegKeyToon { get; set; }

        string KolomWaarde(string kolomTitel, BStructuurRegel stuRegel);
    }
}
