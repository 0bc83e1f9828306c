/*
 * Holds the cleanup, the interface event wiring, a row test and the nested types of the budget
 * grid window class. Dispose releases the designer container before the base form. The
 * IDockableForm closing event is routed to the form's own event. The lh helper checks a single
 * budget row. A UTF-8 string writer and the enums for views, change status, drawing state and
 * status bar flags are defined alongside.
 */
#region Directives

using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.IO.Pipes;

using Microsoft.Win32;

using TalviNix.BL;

using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.BL.Brink.Beveiliging;
using TalviNix.UI.LicenseModule;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Modulen.Onderhoud;
using TalviNix.Data.MSSQL;
using TalviNix.Interfaces;
using System.Data.Common;
using Ixtavo.IBArtikelenService.Business.IBDomain;
using Ixtavo.IBArtikelenService.Interfaces;
using Ixtavo.IBArtikelenService.Business;
using LanraVan.Interfaces;
using MediatR;
using static TalviNix.UI.Begroting.BTradRefChild;


using Infragistics.Win.UltraWinEditors;
using System.Security.Cryptography;
#endregion
namespace TalviNix.UI.Begroting
{
    public partial class BTradRefChild : Brink.BGridChild, IBTradRefChild, TalviNix.BL.Brink.IUserInterface, IMetingenContainer, TalviNix.BL.MetenInBim.IBimKoppelingProvider, ITradModule, IDockableForm, IOpdrachtGewijzigdHandler, IBegrotingBerekendHandler
    {
        // ----  Destructor  -------------------------------------------------------------------------------------------------------------------
        #region Public Methods

        /// <summary>
        /// Opruimen gebruikte resources.
        /// </summary>
        /// <param name="disposing">TRUE wanneer het object vrijgegeven moet worden.</param>

        #region Overridden Methods

        protected override void Dispose(bool disposing)
        {
            // The container is only created when designer components exist, so it may be null and
            // is checked before it is released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Called after the own cleanup so that the base form still exists while components are
            // disposed.
            base.Dispose(disposing);
        }

        #endregion

        #endregion

        /// <summary>
        /// Subscribers that only hold the IDockableForm interface are attached directly to the
        /// form's own FormClosing event, so they are raised at the same moment as ordinary form
        /// handlers.
        /// </summary>
        event FormClosingEventHandler IDockableForm.FormClosing
        {
            add
            {
                base.FormClosing += value;
            }
            remove
            {
                base.FormClosing -= value;
            }
        }

        /// <summary>
        /// A row counts only when both fields are filled: Advertentie "  " gives false because of
        /// the Trim, "X" with commission 0 gives false, and "X" with commission 2.5 gives true.
        /// </summary>
        internal static bool lh(IBegrotingsRegel item)
        {
            if (string.IsNullOrEmpty(item.GeefString(BBegrotingsRegel.EGegeven.Advertentie, false).Trim()))
                return false;

            // The out flag from GeefDouble is not read; only the returned amount decides.
            bool cancel;

            if (item.GeefDouble(BBegrotingsRegel.EGegeven.OVGCommissie, out cancel) == 0d)
                return false;

            return true;
        }

        #region auxilary class

        /// <summary>
        /// A plain StringWriter reports UTF-16. Overriding Encoding makes writers that ask for it,
        /// such as an XmlWriter, declare utf-8 in their output, while the buffer itself stays a
        /// .NET string.
        /// </summary>
        public class StringWriterUtf8 : StringWriter
        {
            public StringWriterUtf8(StringBuilder sb) : base(sb) { }
            public override Encoding Encoding
            {
                get
                {
                    return Encoding.UTF8;
                }
            }
        }

        #endregion

        #region types

        public enum EBIMTekening
        {
            Geen,
            Geactualiseerd,
            RevisieNummerNietOvereen,
            AlOpgenomen,
            Overschreden
        }

        [Flags]
        protected enum EWijzigStatus
        {
            /// <summary>
            /// These values are 0 to 7 in steps of one rather than separate bits, so combining
            /// members with | can give the value of another member, for example Begroting |
            /// Begrotingblad equals Faktor.
            /// </summary>
            Geen = 0,
            Begroting = 1,
            Begrotingblad = 2,
            Faktor = 3,
            Algemeen = 4,
            Model = 5,
            Opmaak = 6,
            Meetstaat = 7
        }

        protected enum EBegrTitel
        {
            Nieuw = 0,
            Werkbegroting = 1,
            Admicodes = 2,
            AdmicodesSorted = 3,
            AdmicodesCompr = 4
        }

        public enum EBegrViewItem
        {
            Klassiek = 0,
            Verkenner = 1,
            Middel = 2,
            Algemeen = 3,
            Uurloon = 4,
            Valuta = 5,
            Begrotingblad = 6,
            Logboek = 7,
            /// <summary>
            /// Modellen and Meetstaten reuse 0 and 1, so they compare equal to Klassiek and
            /// Verkenner and a switch cannot tell them apart.
            /// </summary>
            Modellen = 0,
            Meetstaten = 1
        }
        public enum EBegrBarItem
        {
            Begroting = 0,
            Meetstaten = 1
        }
        public enum EWeergave
        {
            Logboek,
            Onbekend,
            MdiChild,
            Klassiek,
            Verkenner_OBSOLETE_QM,
            Middel,
            Algemeen,
            Uurloon,
            Valuta,
            Begrotingblad,
            ModelBeheer,
            MeetstaatBeheer,
            MeetstaatView
        }

        internal enum EOpenMeetstaat
        {
            Geen,
            Intern,
            Bim,
            IxtavoMeten,
        }

        /// <summary>
        /// Opmaakdeclaraties voor de statusbar
        /// </summary>
        private enum TBDEStatusbarVlag
        {
            /// <summary>
            /// Every flag is its own bit, so any set of status bar parts can be combined into one
            /// value.
            /// </summary>
            Bewaren = 1,
            Langtekst = 2,
            Hyperlink = 4,
            Meetstaat = 8,
            Factor = 16,
            AfwijkendUurloon = 32,
            Valuta = 64,
            UurloonBedrag = 128,
            TotaalOud = 256,
            TotaalActueel = 512,
            Middelenbestand = 1024,
            Functietoetsen = 2048,
            RijInfo = 4096,
            SelInfo = 8192,
            Veldnaam = 16384,
            Positie = 32768,
            OpmaakOmschrijving = 65536,

            /// <summary>
            /// Includes every flag except Hyperlink, Meetstaat and OpmaakOmschrijving: 131071 minus
            /// 4, 8 and 65536 gives 65523.
            /// </summary>
            Trad6Default = Bewaren | Langtekst | Factor | AfwijkendUurloon | Valuta | UurloonBedrag | TotaalOud |
                           TotaalActueel | Middelenbestand | Functietoetsen | RijInfo | SelInfo | Veldnaam | Positie,
        }

        #endregion
    }
}
