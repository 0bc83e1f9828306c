/*
 * Copies or pastes budget rows from a source budget window into another open, writable budget
 * window. Overnemen drives the flow: it picks the target window (asking the user when there is
 * more than one candidate) and rejects a target whose base currency differs. It then pauses the
 * target's MJOB calculation while the rows are inserted, restores it afterwards and refreshes the
 * target window. Whether UMC resources are kept or replaced is asked once per run. That answer
 * decides whether the insertion runs on the budget model directly or through the target window, or
 * whether the paste order is rebuilt.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TalviNix.BL;
using static TalviNix.BL.BBegroting;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Configuratie.Extensions;

namespace TalviNix.UI.Begroting
{
    internal class OvernemenInAndereBegroting
    {
        /// <summary>
        /// True when the action is a clipboard paste rather than a takeover; it only switches the
        /// captions and messages shown to the user.
        /// </summary>
        private readonly bool _clipboardPlakken;
        private readonly ITradClient _client;
        private readonly IFunctionsConfiguration _functionsConfiguration;

        internal OvernemenInAndereBegroting(bool clipboardPlakken)
        {
            _clipboardPlakken = clipboardPlakken;
            // Both services come from the IoC container at construction, so the container must be
            // set up before this class is created.
            _client = IoC.Resolve<ITradClient>();
            _functionsConfiguration = IoC.Resolve<IFunctionsConfiguration>();
        }

        /// <summary>
        /// Voert kopieren naar de doelbegroting uit.
        /// </summary>
        /// <param name="bronBegrotingChild"></param>
        /// <param name="opdracht"></param>
        internal void Overnemen(BTradRefChild bronBegrotingChild, BOpdracht opdracht)
        {
            // Returns null when no other writable budget is open or the user cancels the choice,
            // and the method then leaves without changing anything.
            BTradBegrChild doelBegrotingChild = ZoekDoelbegrotingChild(bronBegrotingChild);

            // Als het overnemen toch wordt afgebroken, gebeurt er niets
            if (doelBegrotingChild == null)
                return;

            IBegroting bronBegroting = bronBegrotingChild.GeefBegroting();
            IBegroting doelBegroting = doelBegrotingChild.GeefBegroting();

            // Budgets are compared by their base currency code; on a mismatch an error is shown
            // and no rows are copied.
            if (doelBegroting._BasisValuta._Aanduiding != bronBegroting._BasisValuta._Aanduiding)
            {
                string wel = ProjectResources.TRA0037 + ". " + ProjectResources.TRA0038 + ".";
                _client.ToonMelding(wel, EMessageBoxIcon.Error);
                return;
            }

            // The target's MJOB setting is switched off while the rows go in and restored in the
            // finally block, even if insertion throws. The calculation below then runs once,
            // afterwards.
            bool eerderMjobActiefBerekenen = doelBegroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen;

            if (eerderMjobActiefBerekenen)
                doelBegroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = false;
            try
            {
                PlakOfKopieerInDoelbegroting(opdracht, doelBegrotingChild, doelBegroting);
            }
            finally
            {
                doelBegroting._BrinkKostenbestandEigenschappenOnderhoud._MJOBActiefBerekenen = eerderMjobActiefBerekenen;
            }

            // If MJOB was active it is recalculated now. Otherwise the present value is only
            // marked out of date.
            if (eerderMjobActiefBerekenen)
                //saldi alle hoofdstukken berekenen; bij overig wordt MJOB bijgewerkt
                doelBegroting.RekenenMjobContanteWaardeInvestering();
            else
                doelBegroting._MjobContanteWaardeIsActueel = false;

            doelBegrotingChild.Verversen(ETeVerversen.Alles);
        }

        /// <summary>
        /// Zoekt de MDI child waarheen gekopieerd moet worden. Dit kan de daarvoor actieve MDI-child zijn, 
        /// of een andere als die meer dan 1 andere MDI child actief is.
        /// </summary>
        /// <param name="bronBegrotingChild"></param>
        /// <returns>GeselecteerdeChild</returns>
        private BTradBegrChild ZoekDoelbegrotingChild(BChild bronBegrotingChild)
        {
            // Filled only when a second candidate appears, so a null list means there is exactly
            // one target or none.
            List<BChild> childDoelen = null;
            BTradBegrChild doelBegrotingChild = null;

            var mdiChildren = _client.MdiChildren;
            // Walks the MDI children from last to first. The first read-only-free budget window
            // other than the source becomes the default target.
            for (int i = mdiChildren.Length - 1; i >= 0; i--)
            {
                var btc = mdiChildren[i] as BTradBegrChild;
                if (btc != null)
                    if (btc != bronBegrotingChild && btc._BegrotingUi._AlleenLezen == false)
                        if (doelBegrotingChild == null)
                        {
                            doelBegrotingChild = btc;
                        }
                        else
                        {
                            if (childDoelen == null)
                            {
                                var bChild = doelBegrotingChild;
                                // The first candidate is put into the list as well, so the choice
                                // dialog offers every candidate.
                                childDoelen = [bChild];
                            }
                            childDoelen.Add(btc);
                        }
            }

            // Geeft melding als er niet kan worden gekopieerd
            if (doelBegrotingChild == null)
            {
                string caption = _clipboardPlakken ? ProjectResources.PlakkenInAndereBegroting : ProjectResources.OvernemenInAndereBegroting;
                string melding = _clipboardPlakken ? ProjectResources.GeenAndereBegrotingVoorPlakken : ProjectResources.GeenAndereBegrotingVoorOvernemen;
                // Shown with the source window as owner. The null result then makes Overnemen stop
                // quietly.
                MessageBox.Show(bronBegrotingChild, melding, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return doelBegrotingChild;
            }
            if (childDoelen != null)
            {
                // With two or more candidates the user chooses. Cancelling the dialog gives null,
                // which also aborts the copy.
                doelBegrotingChild = KiesChildDoel(bronBegrotingChild, childDoelen);
            }
            return doelBegrotingChild;
        }

        private BTradBegrChild KiesChildDoel(System.Windows.Forms.IWin32Window owner, 
            IList<BChild> childDoelen)
        {
            using (var kiesChildDlg = new KiesChildDlg(_clipboardPlakken ? ProjectResources.PlakkenInWelkeBegroting : ProjectResources.OvernemenInWelkeBegroting, childDoelen))
            {

                var result = kiesChildDlg.ShowDialog(owner);
                if (result != System.Windows.Forms.DialogResult.OK)
                    return null;

                // Gives null if the chosen child is not a budget window.
                return kiesChildDlg.GeefGekozenChild() as BTradBegrChild;
            }
        }

        /// <summary>
        /// Inserts at the target's active grid row, turned into a Stu index. Orders of any other
        /// type than the two handled here are ignored.
        /// </summary>
        private void PlakOfKopieerInDoelbegroting(BOpdracht opdracht, BTradBegrChild doelBegrotingChild, IBegroting doelBegroting)
        {
            // indices ophalen
            int indexDoel = doelBegrotingChild._ActieveGrid.BGetActiveRowIndex();
            var ingeladenBegrotingsTabel = doelBegrotingChild.GeefBegrotingTabel();
            // Stu index
            int stuIndexDoel = ingeladenBegrotingsTabel.StuIndex(indexDoel);

            // Omzetten tussens UMC-en-nietUMC-begrotingen
            bool umcMiddelenVervangen = UmcMiddelenVervangen(doelBegroting);

            // geselecteerde items, inclusief kolommen, achterwaarts kopieren om een ontstane verschuiving van de rijnummers te voorkomen.
            if (opdracht is BKopieerBgrRegelsUMCRefAltF kopieerAchterwaartsOpdracht)
            {
                // When resources are replaced, the copy runs on the budget model with an explicit
                // Stu target index and is followed by a full recalculation. Otherwise the target
                // window performs the copy itself, and no StuIndexDoel is set here.
                if (umcMiddelenVervangen)
                {
                    kopieerAchterwaartsOpdracht.StuIndexDoel = stuIndexDoel;
                    doelBegroting.KopieerBegrotingsRegels(kopieerAchterwaartsOpdracht);
                    doelBegroting.Rekenen(ERekendiepte.Alles);
                }
                else
                {
                    doelBegrotingChild.BegrotingKopieer(kopieerAchterwaartsOpdracht);
                }
            }
            else if (opdracht is BPlakBgrRegelsUMCRef pastetOpdracht)
            {
                // Stu index
                pastetOpdracht.StuIndexDoel = stuIndexDoel;

                if (umcMiddelenVervangen)
                {
                    // The original paste order, including its UMC references, is passed on with
                    // the target index set above.
                    doelBegroting.PlakBegrotingsRegels(pastetOpdracht);
                }
                else
                {
                    // Rebuilds the paste as a plain order over the same selection and target
                    // index, so the UMC-specific part of the original order is not used.
                    var pastetOpdrachtUmcToen = new BPlakBgrRegels(pastetOpdracht.BegrotingSelectie) 
                    { 
                        StuIndexDoel = stuIndexDoel 
                    };
                    doelBegroting.PlakBegrotingsRegels(pastetOpdrachtUmcToen);
                }
            }
        }

        /// <summary>
        /// Bij omzetting tussen UMC en niet UMC begrotingen wordt nadat de gebruiker
        /// dat eerst moet accepteren de aard van de kopieeractie omgezet in overschrijven.
        /// </summary>
        /// <param name="doelBegroting"></param>
        /// <returns></returns>
        private bool UmcMiddelenVervangen(IBegroting doelBegroting)
        {
            // A non-UMC target never asks the user and never replaces resources.
            if (!doelBegroting._Umc)
                return false;

            // The user's answer maps as follows: null or false gives true (replace), true gives
            // false. For example, closing the question without an answer counts as replacing.
            bool? vervangen = _functionsConfiguration.VraagMiddelOptie(null);
            return vervangen == null || !(bool)vervangen;
        }
    }
}
