/*
 * Edits the print options of a BPrintRawInschrijfstaat object. The constructor copies the object's
 * flags and three header lines into the controls, and the OK handler writes them back. If either
 * file check on the object fails, a red message replaces the options group caption and OK is
 * disabled. The printer label is filled on load and again after a printer is chosen through
 * BChild._PrintDialog, whose page-range option depends on the print type passed in.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.Business;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;

namespace TalviNix.UI.Begroting.Afdrukken
{
    public partial class BPrintRawInschrijfstaatDlg : BDialog
    {
        /// <summary>
        /// Object that the dialog edits. It is assigned only when the constructor gets a non-null
        /// argument, and the OK handler writes into it.
        /// </summary>
        private readonly BPrintRawInschrijfstaat m_PrintRawInschrijfstaat;
        /// <summary>
        /// Read only by the printer button, to decide whether page-range selection is offered.
        /// </summary>
        private readonly BPrintDoc.AfdrukType m_AfdrukType;

        //-------------------------------------------------------------------------------------------
        public BPrintRawInschrijfstaatDlg(BPrintRawInschrijfstaat printRawInschrijfstaat, BPrintDoc.AfdrukType afdrukType)
        {
            // Must run first so the controls exist before the object's values are copied into
            // them.
            this.InitializeComponent();

            // With a null argument the controls keep their designer values and no file check runs.
            if (printRawInschrijfstaat != null)
            {
                m_PrintRawInschrijfstaat = printRawInschrijfstaat;

                m_chkBlancoStaartblad.Checked = m_PrintRawInschrijfstaat.BlancoStaartblad;
                m_chkVoorblad.Checked = m_PrintRawInschrijfstaat.Voorblad;
                m_chkInschrijfbiljet.Checked = m_PrintRawInschrijfstaat.Inschrijfbiljet;

                m_tbxKopregel1.Text = m_PrintRawInschrijfstaat.Kopregel1;
                m_tbxKopregel2.Text = m_PrintRawInschrijfstaat.Kopregel2;
                m_tbxKopregel3.Text = m_PrintRawInschrijfstaat.Kopregel3;

                // opmaakbestand en bestand Kop-/Voetregels aanwezig?
                string bericht = null;
                // The checks run in order and only the first failure is shown; if both fail, the
                // TRA0150117 message appears.
                if (m_PrintRawInschrijfstaat.OpmaakAanwezig() == false)
                    bericht = ProjectResources.TRA0150117;
                else if (m_PrintRawInschrijfstaat.KopVoetBestandAanwezig() == false)
                    bericht = ProjectResources.TRA0150118;

                if (bericht != null)
                {
                    // gekleurde melding tonen en ok-button disabelen
                    m_gpbInclusief.Text = bericht;
                    // OK is disabled, so the object is never updated; Cancel still closes the
                    // dialog.
                    m_gpbInclusief.ForeColor = Color.Red;

                    m_btnOk.Enabled = false;
                }
            }

            m_AfdrukType = afdrukType;
        }

        //----------------------------------------------------------------------------------------
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Wanneer in de Designer de control wordt geladen wordt bovenstaande methode afgevuurd,
            //   wanneer de BaseObject is gebruikt (zoals base.ImportSingleton)..
            if (this.IsInDesignMode() == true)
                // dan komen we in stackoverflow-exceptions.
                return;

            // Runs only at run time, after the base load.
            ZetPrinterNaam();
        }

        //----------------------------------------------------------------------------------------
        private void m_btnOk_Click(object sender, EventArgs e)
        {
            // The long-text checkbox is written back here, but the constructor does not fill it
            // from the object, so it starts at its designer value.
            m_PrintRawInschrijfstaat.PrintInclLangtekst = m_ckInclLangtekst.Checked;
            m_PrintRawInschrijfstaat.BlancoStaartblad = m_chkBlancoStaartblad.Checked;
            m_PrintRawInschrijfstaat.Voorblad = m_chkVoorblad.Checked;
            m_PrintRawInschrijfstaat.Inschrijfbiljet = m_chkInschrijfbiljet.Checked;

            m_PrintRawInschrijfstaat.Kopregel1 = m_tbxKopregel1.Text;
            m_PrintRawInschrijfstaat.Kopregel2 = m_tbxKopregel2.Text;
            m_PrintRawInschrijfstaat.Kopregel3 = m_tbxKopregel3.Text;
            // Called after all three header lines are assigned, so it works on the newly entered
            // text.
            m_PrintRawInschrijfstaat.KopregelsOrdenen();

            // Called after all values are copied, so the caller sees the updated object when the
            // dialog closes.
            base.Cm_Ok_Click(sender, e);
        }

        //----------------------------------------------------------------------------------------
        private void m_btnAnnuleren_Click(object sender, EventArgs e)
        {
            base.Cm_Cancel_Click(sender, e);
        }

        //---------------------------------------------------------------------------------------------
        private void printerKiesPrinter_Click(object sender, EventArgs e)
        {
            // PrintDialog aanroepen.
            // Indien nodig pagina-nummering aanzetten.
            if (m_AfdrukType == BPrintDoc.AfdrukType.Printer)
            {
                // The range is only set when page selection was off, so a range already in place
                // is kept on later clicks.
                if (BChild._PrintDialog.AllowSomePages == false)
                {
                    BChild._PrintDialog.AllowSomePages = true;
                    // Chained assignments: FromPage and MinimumPage both become 1, and ToPage and
                    // MaximumPage both become 9999.
                    BChild._PrintDialog.PrinterSettings.FromPage = BChild._PrintDialog.PrinterSettings.MinimumPage = 1;
                    BChild._PrintDialog.PrinterSettings.ToPage = BChild._PrintDialog.PrinterSettings.MaximumPage = 9999;
                }
            }
            else
            {
                // Any other print type turns page selection off.
                if (BChild._PrintDialog.AllowSomePages == true)
                    BChild._PrintDialog.AllowSomePages = false;
            }

            // Printer selecteren
            if (BChild._PrintDialog.ShowDialog(this) == DialogResult.OK)
            {
                // Only on OK; after a cancel the label keeps the previous printer name.
                ZetPrinterNaam();
            }
        }

        //---------------------------------------------------------------------------------------------
        private void ZetPrinterNaam()
        {
            string naam = BChild._PrintDialog.PrinterSettings.PrinterName;
            // For a default printer named "P", the label shows "P (" followed by TRStandaard and
            // ")".
            if (BChild._PrintDialog.PrinterSettings.IsDefaultPrinter == true)
                naam += " (" + ProjectResources.TRStandaard + ")";
            m_lblPrinterNaam.Text = naam;
        }
    }
}
