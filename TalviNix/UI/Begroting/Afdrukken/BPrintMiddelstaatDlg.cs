/*
 * Collects the options for printing a resource statement and writes them into a BMiddelstaatOpties
 * object that the caller reads once the dialog closes. The constructor creates that object and
 * records the template source, the output kind and whether lines are selected. Load then fills the
 * reference file, template, header/footer and sort column lists, sets which controls are enabled
 * and shows the current printer. The checkbox handlers keep dependent controls enabled or
 * disabled. The sort column and the skip-without-code flag are written as soon as they change, and
 * OK copies everything else before closing.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.Afdrukken
{
    /// <summary>
    /// Dialog that collects the options for printing an estimate as a resource statement. The
    /// result is read from MiddelstaatOpties after OK; cancelling leaves those options at their
    /// defaults.
    /// </summary>
    public class BPrintMiddelstaatDlg : BOkCancelDialog
    {
        private const string c_OpmaakScheidingsTekst = "   ";    // must be kept synchronized with BPrintBegrotingDlg.c_OpmaakScheidingsTekst

        #region Attributen

        /// <summary>
        /// Template source, passed on at Load to the shared routine that fills the template list.
        /// </summary>
        private readonly IOpmaakUi OpmaakUi;
        /// <summary>
        /// Whether the caller has selected lines; it sets the initial check of the selected-lines
        /// box and whether that box can ever be enabled.
        /// </summary>
        private readonly bool HeefSelectie = false;
        /// <summary>
        /// Output kind, used by the printer button to decide whether a page range is offered.
        /// </summary>
        private readonly BPrintDoc.AfdrukType AfdrukType = BPrintDoc.AfdrukType.Printer;
        #endregion

        /// <summary>
        /// Load reads its stored names, and the handlers below write into it.
        /// </summary>
        internal BMiddelstaatOpties MiddelstaatOpties { get; private set; }

        public BPrintMiddelstaatDlg(IOpmaakUi opmaakUi, BPrintDoc.AfdrukType afdrukType, bool heefSelectie)
        {
            // Must come first, because the checkbox set below is only created here.
            InitializeComponent();
            // Created before Load, which prefills the template and header/footer names from this
            // object.
            MiddelstaatOpties = new BMiddelstaatOpties();

            OpmaakUi = opmaakUi;
            HeefSelectie = heefSelectie;
            // The box starts checked exactly when a selection exists; without one it also stays
            // disabled.
            m_ckGeselecteerdeRegels.Checked = HeefSelectie;
            AfdrukType = afdrukType;
        }

        private void BPrintMiddelstaatDlg_Load(object sender, EventArgs e)
        {
            // Pre-fills the text from the stored names before the lists are filled; the Init
            // methods below then select the matching entry by name.
            m_cbKVB.Text = MiddelstaatOpties._KopVoetBestandNaam;
            m_cbOpmaken.Text = MiddelstaatOpties._OpmaakNaam;
            InitReferentieBestand();
            InitOpmakenBgr(OpmaakUi);
            InitKopVoetBestand();
            // Runs after InitReferentieBestand, and selecting index 0 raises SelectedIndexChanged,
            // which checks Tussenkoppen and stores the first column as sort column.
            Initcombobox();
            // Runs after the lists are filled, so the enabled states follow the final check
            // states, including the Tussenkoppen check set by Initcombobox.
            ZetMiddelstaatOptiesAanUit();
            ZetPrinterNaam();
        }
        /// <summary>
        /// Fills the sort column list from a new BMiddelen and selects its first entry.
        /// </summary>
        protected void Initcombobox()
        {
            // Checking the box here also raises its CheckedChanged handler when the value changes,
            // which recomputes the enabled states.
            m_ckTussenkoppen.Checked = true;

            BMiddelen middelen = new BMiddelen();
            for (int i = 0; i < middelen.AantalKolommen(); i++)
            {
                if (middelen.KolomDatatype(i)._Datatype == EDatatype.Tekst)
                {
                    // Only these text columns may be used for sorting; the combobox index
                    // therefore differs from the column index i.
                    switch ((BMiddel.EMiddelGegeven)i)
                    {
                        // A listed column is added only when its data type is Text, so at most
                        // these five names appear.
                        case BMiddel.EMiddelGegeven.Code:
                        case BMiddel.EMiddelGegeven.Werkzaamheden:
                        case BMiddel.EMiddelGegeven.Bron:
                        case BMiddel.EMiddelGegeven.Percentage:
                        case BMiddel.EMiddelGegeven.RekenFormule:
                            string kolomNaam = middelen.KolomNaam(i);
                            m_cbKolomTbvLev.Items.Add(kolomNaam);
                            break;
                    }
                }
            }
            // Throws if none of the listed columns is of type Text, because the list is then
            // empty.
            m_cbKolomTbvLev.SelectedIndex = 0;

        }

        private void m_pbOk_Click(object sender, EventArgs e)
        {
            // Options are only ever set to true here and never reset to false, so the dialog
            // relies on a fresh options object whose flags all start false.
            if (m_ckMiddelstaat.Checked)
            {
                MiddelstaatOpties._MiddelstaatAfdrukken = true;
                // Subheadings count only when the statement itself is printed, even if the box
                // stays checked while disabled.
                if (m_ckTussenkoppen.Checked)
                {
                    MiddelstaatOpties._TussenKoppenUitReferentieBestandOphalen = true;
                    // A null selection is stored as an empty name, so the options never carry a
                    // null reference file name.
                    MiddelstaatOpties._ReferentieBestandNaam = m_cbReferentie.SelectedItem as string ?? string.Empty;
                }
                // Reached only when statement printing is on, which is also the only time this box
                // can be enabled.
                if (m_ckGeselecteerdeRegels.Checked)
                {
                    MiddelstaatOpties._AlleenGeselecteerdeRegelsAfdrukken = true;
                }
                if (m_ckMiddelenVanuitKp.Checked)
                {
                    MiddelstaatOpties._MiddelenVanuitKostenpost = true;
                }
                if (m_ckHoofdstukNieuwePagina.Checked)
                {
                    MiddelstaatOpties._HoofdstukOpNieuwePaginaAfdrukken = true;
                }
            }
            // Recapitulation and hours overview do not depend on the statement option, so either
            // can be printed on its own.
            if (m_ckRecapitulatie.Checked)
            {
                MiddelstaatOpties._RecapitulatieAfdrukken = true;
                if (m_ckRecapitulatieNieuwePagina.Checked)
                {
                    MiddelstaatOpties._RecapitulatieOpNieuwePaginaAfdrukken = true;
                }
            }
            if (m_ckUrenoverzicht.Checked)
            {
                MiddelstaatOpties._UrenoverzichtAfdrukken = true;
            }

            // The list is drop-down-only, so its text equals the selected entry, "(Geen)"
            // included.
            MiddelstaatOpties._KopVoetBestandNaam = m_cbKVB.Text;
            string opmaakNaam = m_cbOpmaken.SelectedItem as string ?? string.Empty;
            // The template combobox shows entries as name, separator, extra text. Only the part
            // before the first separator is kept. "Basis   (A4)" stores "Basis"; a name without
            // the separator, or one that starts with it (j == 0), is stored whole.
            int j = opmaakNaam.IndexOf(c_OpmaakScheidingsTekst);
            if (j > 0)
            {
                MiddelstaatOpties._OpmaakNaam = opmaakNaam.Substring(0, j);
            }
            else
            {
                MiddelstaatOpties._OpmaakNaam = opmaakNaam;
            }
            // Runs after every option has been written.
            UitvoerenOk(sender, e);
        }

        /// <summary>
        /// Each of these three handlers recomputes all the dependent enabled states, not only its
        /// own.
        /// </summary>
        private void m_ckMiddelstaat_CheckedChanged(object sender, EventArgs e)
        {
            ZetMiddelstaatOptiesAanUit();
        }

        private void m_ckTussenkoppen_CheckedChanged(object sender, EventArgs e)
        {
            ZetMiddelstaatOptiesAanUit();
        }

        private void m_ckRecapitulatie_CheckedChanged(object sender, EventArgs e)
        {
            ZetMiddelstaatOptiesAanUit();
        }

        private void InitOpmakenBgr(IOpmaakUi opmaakUi)
        {
            // Fills the list and returns the index of the stored template name, or a negative
            // value when it is not found, in which case nothing is selected.
            int idx = BPrintBegrotingDlg.OpmakenInCombobox(opmaakUi, m_cbOpmaken.Items, MiddelstaatOpties._OpmaakNaam, out List<BOpmaakSjabloon> opmaakSjablonen);

            if (idx >= 0)
            {
                m_cbOpmaken.SelectedIndex = idx;
            }
            // Must use the same separator text that OK strips off when storing the template name.
            m_cbOpmaken.SeparatorInstellen(c_OpmaakScheidingsTekst);
        }

        /// <summary>
        /// Lists the header/footer files from a directory list resolved through the IoC container
        /// for the default database type, with "(Geen)" first.
        /// </summary>
        private void InitKopVoetBestand()
        {
            m_cbKVB.Items.Add(ProjectResources.TRA0150113/*(Geen)*/);
            int select = 0;
            var lijst = DependencyConfiguration.IoC.Resolve<IKopVoetBestand>(TalviNix.Configuratie.ConfiguratieHelper.DefaultDatabaseType).MaakDirectoryLijst();
            // The list is refreshed before its count and names are read.
            lijst.Verversen();
            int aantal = lijst.Aantal();
            for (int idx = 0; idx < aantal; idx++)
            {
                string naam = lijst.Naam(idx);
                // Case-insensitive match. Index 0 is the "(Geen)" entry, so the list entry at idx
                // sits at idx + 1; with no match "(Geen)" stays selected.
                if (string.Compare(naam, MiddelstaatOpties._KopVoetBestandNaam, true) == 0)
                {
                    // When several names match case-insensitively, the last match wins because
                    // select is overwritten.
                    select = idx + 1;
                }
                m_cbKVB.Items.Add(naam);
            }
            m_cbKVB.SelectedIndex = select;
        }

        /// <summary>
        /// Lists the estimate files at the estimates location with pattern "*", with "(Geen)"
        /// first; a null location becomes an empty path.
        /// </summary>
        private void InitReferentieBestand()
        {
            m_cbReferentie.Items.Add(ProjectResources.TRA0150113/*(Geen)*/);
            int select = 0;
            BegrotingenLijst lijst = new BegrotingenLijst(_lanraVan.GetLocation(TalviNix.Configuratie.Enums.ApplicationLocation.Begrotingen) ?? string.Empty, Business.Interfaces.EMapContext.Begroting, "*");

            lijst.Verversen();
            int aantal = lijst.Aantal();
            for (int idx = 0; idx < aantal; idx++)
            {
                string naam = lijst.Naam(idx);
                // Same offset of one for the leading "(Geen)" entry as in the header/footer list.
                if (string.Compare(naam, MiddelstaatOpties._ReferentieBestandNaam, true) == 0)
                {
                    select = idx + 1;
                }
                m_cbReferentie.Items.Add(naam);
            }
            m_cbReferentie.SelectedIndex = select;
        }

        /// <summary>
        /// Sets only Enabled and never Checked, so a disabled box keeps its check, and OK filters
        /// it out through its parent option.
        /// </summary>
        private void ZetMiddelstaatOptiesAanUit()
        {
            bool once = m_ckMiddelstaat.Checked;
            m_ckMiddelenVanuitKp.Enabled = once;
            m_ckTussenkoppen.Enabled = once;
            // The reference file list is only usable when both the statement and subheadings are
            // checked.
            m_cbReferentie.Enabled = m_ckTussenkoppen.Checked & once;
            // Printing only the selected lines is offered only when the caller passed a selection.
            m_ckGeselecteerdeRegels.Enabled = (HeefSelectie & once) ? true : false;
            m_ckHoofdstukNieuwePagina.Enabled = once;

            // The same variable is reused; from here it holds the recapitulation state, which
            // alone controls its new-page box.
            once = m_ckRecapitulatie.Checked;
            m_ckRecapitulatieNieuwePagina.Enabled = once;
        }

        /// <summary>
        /// Shows the shared print dialog's printer name, with the localized default marker appended
        /// in parentheses when it is the default printer.
        /// </summary>
        private void ZetPrinterNaam()
        {
            string printerNaam = BChild._PrintDialog.PrinterSettings.PrinterName;
            if (BChild._PrintDialog.PrinterSettings.IsDefaultPrinter)
            {
                printerNaam += " (" + ProjectResources.TRStandaard + ")";
            }
            m_lblPrinterNaam.Text = printerNaam;
        }

        private void m_cbKolomTbvLev_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the position in the filtered list of columns, not the BMiddelen column index.
            MiddelstaatOpties._SorteerKolom = m_cbKolomTbvLev.SelectedIndex;
            // The shown column name is stored next to its position.
            MiddelstaatOpties._VolgensCode = m_cbKolomTbvLev.Text;
            // Choosing a sort column switches subheadings back on, which also re-enables the
            // reference file list through its CheckedChanged handler.
            m_ckTussenkoppen.Checked = true;
        }

        private void m_ckKtpZonderCodeOverslaan_CheckedChanged(object sender, EventArgs e)
        {
            // Written directly as the box changes; OK does not set this option.
            MiddelstaatOpties._KostenpostZonderCodeOverslaan = m_ckKtpZonderCodeOverslaan.Checked;
        }

        private void PrinterKiesPrinter_Click(object sender, EventArgs e)
        {
            // Interactive printing allows a page range of 1 to 9999; the range is set only on the
            // first switch so a range chosen earlier is kept.
            if (AfdrukType == BPrintDoc.AfdrukType.Printer)
            {
                if (!BChild._PrintDialog.AllowSomePages)
                {
                    BChild._PrintDialog.AllowSomePages = true;
                    // Chained assignments: the minimum page and the start page both become 1, and
                    // the maximum and end page below both become 9999.
                    BChild._PrintDialog.PrinterSettings.FromPage = BChild._PrintDialog.PrinterSettings.MinimumPage = 1;
                    BChild._PrintDialog.PrinterSettings.ToPage = BChild._PrintDialog.PrinterSettings.MaximumPage = 9999;
                }
            }
            else
            {
                // Non-interactive printing never offers a page range.
                if (BChild._PrintDialog.AllowSomePages)
                {
                    BChild._PrintDialog.AllowSomePages = false;
                }
            }
            // The label is only refreshed when the user confirms a printer.
            if (BChild._PrintDialog.ShowDialog(this) == DialogResult.OK)
            {
                ZetPrinterNaam();
            }
        }

        /// <summary>
        /// Disposes the designer container when present, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. By default it checks only the statement, recapitulation and hours
        /// overview boxes, makes the three plain lists drop-down-only and wires every handler in
        /// this class, Load included. The OK and cancel buttons carry DialogResult values, so they
        /// also close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BPrintMiddelstaatDlg));
            m_gbWat = new GroupBox();
            m_lbKolom = new Label();
            m_cbKolomTbvLev = new ComboBox();
            m_ckKtpZonderCodeOverslaan = new CheckBox();
            m_cbReferentie = new ComboBox();
            m_ckUrenoverzicht = new CheckBox();
            m_ckRecapitulatieNieuwePagina = new CheckBox();
            m_ckRecapitulatie = new CheckBox();
            m_ckTussenkoppen = new CheckBox();
            m_ckMiddelstaat = new CheckBox();
            m_ckMiddelenVanuitKp = new CheckBox();
            m_ckGeselecteerdeRegels = new CheckBox();
            m_ckHoofdstukNieuwePagina = new CheckBox();
            m_gbHoe = new GroupBox();
            m_ckUitlijnenPagina = new CheckBox();
            m_pnlVolgensOpmaak = new Panel();
            m_cbOpmaken = new BSeparatorItemComboBox();
            m_lbOpmaak = new Label();
            m_cbKVB = new ComboBox();
            m_lbKopVoetBestand = new Label();
            m_pbAnnuleren = new Button();
            m_pbOk = new Button();
            m_gbPrinter = new GroupBox();
            printerKiesPrinter = new Infragistics.Win.Misc.UltraButton();
            m_lblPrinterNaam = new Label();
            m_gbWat.SuspendLayout();
            m_gbHoe.SuspendLayout();
            m_pnlVolgensOpmaak.SuspendLayout();
            m_gbPrinter.SuspendLayout();
            SuspendLayout();
            // 
            // cm_Ok
            // 
            resources.ApplyResources(cm_Ok, "cm_Ok");
            // 
            // cm_Cancel
            // 
            resources.ApplyResources(cm_Cancel, "cm_Cancel");
            // 
            // m_gbWat
            // 
            resources.ApplyResources(m_gbWat, "m_gbWat");
            m_gbWat.Controls.Add(m_lbKolom);
            m_gbWat.Controls.Add(m_cbKolomTbvLev);
            m_gbWat.Controls.Add(m_ckKtpZonderCodeOverslaan);
            m_gbWat.Controls.Add(m_cbReferentie);
            m_gbWat.Controls.Add(m_ckUrenoverzicht);
            m_gbWat.Controls.Add(m_ckRecapitulatieNieuwePagina);
            m_gbWat.Controls.Add(m_ckRecapitulatie);
            m_gbWat.Controls.Add(m_ckTussenkoppen);
            m_gbWat.Controls.Add(m_ckMiddelstaat);
            m_gbWat.Controls.Add(m_ckMiddelenVanuitKp);
            m_gbWat.Controls.Add(m_ckGeselecteerdeRegels);
            m_gbWat.Controls.Add(m_ckHoofdstukNieuwePagina);
            m_gbWat.Name = "m_gbWat";
            m_gbWat.TabStop = false;
            // 
            // m_lbKolom
            // 
            resources.ApplyResources(m_lbKolom, "m_lbKolom");
            m_lbKolom.Name = "m_lbKolom";
            // 
            // m_cbKolomTbvLev
            // 
            resources.ApplyResources(m_cbKolomTbvLev, "m_cbKolomTbvLev");
            m_cbKolomTbvLev.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbKolomTbvLev.Name = "m_cbKolomTbvLev";
            m_cbKolomTbvLev.SelectedIndexChanged += new EventHandler(m_cbKolomTbvLev_SelectedIndexChanged);
            // 
            // m_ckKtpZonderCodeOverslaan
            // 
            resources.ApplyResources(m_ckKtpZonderCodeOverslaan, "m_ckKtpZonderCodeOverslaan");
            m_ckKtpZonderCodeOverslaan.Name = "m_ckKtpZonderCodeOverslaan";
            m_ckKtpZonderCodeOverslaan.CheckedChanged += new EventHandler(m_ckKtpZonderCodeOverslaan_CheckedChanged);
            // 
            // m_cbReferentie
            // 
            resources.ApplyResources(m_cbReferentie, "m_cbReferentie");
            m_cbReferentie.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbReferentie.Name = "m_cbReferentie";
            // 
            // m_ckUrenoverzicht
            // 
            resources.ApplyResources(m_ckUrenoverzicht, "m_ckUrenoverzicht");
            m_ckUrenoverzicht.Checked = true;
            m_ckUrenoverzicht.CheckState = CheckState.Checked;
            m_ckUrenoverzicht.Name = "m_ckUrenoverzicht";
            // 
            // m_ckRecapitulatieNieuwePagina
            // 
            resources.ApplyResources(m_ckRecapitulatieNieuwePagina, "m_ckRecapitulatieNieuwePagina");
            m_ckRecapitulatieNieuwePagina.Name = "m_ckRecapitulatieNieuwePagina";
            // 
            // m_ckRecapitulatie
            // 
            resources.ApplyResources(m_ckRecapitulatie, "m_ckRecapitulatie");
            m_ckRecapitulatie.Checked = true;
            m_ckRecapitulatie.CheckState = CheckState.Checked;
            m_ckRecapitulatie.Name = "m_ckRecapitulatie";
            m_ckRecapitulatie.CheckedChanged += new EventHandler(m_ckRecapitulatie_CheckedChanged);
            // 
            // m_ckTussenkoppen
            // 
            resources.ApplyResources(m_ckTussenkoppen, "m_ckTussenkoppen");
            m_ckTussenkoppen.Name = "m_ckTussenkoppen";
            m_ckTussenkoppen.CheckedChanged += new EventHandler(m_ckTussenkoppen_CheckedChanged);
            // 
            // m_ckMiddelstaat
            // 
            resources.ApplyResources(m_ckMiddelstaat, "m_ckMiddelstaat");
            m_ckMiddelstaat.Checked = true;
            m_ckMiddelstaat.CheckState = CheckState.Checked;
            m_ckMiddelstaat.Name = "m_ckMiddelstaat";
            m_ckMiddelstaat.CheckedChanged += new EventHandler(m_ckMiddelstaat_CheckedChanged);
            // 
            // m_ckMiddelenVanuitKp
            // 
            resources.ApplyResources(m_ckMiddelenVanuitKp, "m_ckMiddelenVanuitKp");
            m_ckMiddelenVanuitKp.Name = "m_ckMiddelenVanuitKp";
            // 
            // m_ckGeselecteerdeRegels
            // 
            resources.ApplyResources(m_ckGeselecteerdeRegels, "m_ckGeselecteerdeRegels");
            m_ckGeselecteerdeRegels.Name = "m_ckGeselecteerdeRegels";
            // 
            // m_ckHoofdstukNieuwePagina
            // 
            resources.ApplyResources(m_ckHoofdstukNieuwePagina, "m_ckHoofdstukNieuwePagina");
            m_ckHoofdstukNieuwePagina.Name = "m_ckHoofdstukNieuwePagina";
            // 
            // m_gbHoe
            // 
            resources.ApplyResources(m_gbHoe, "m_gbHoe");
            m_gbHoe.Controls.Add(m_ckUitlijnenPagina);
            m_gbHoe.Controls.Add(m_pnlVolgensOpmaak);
            m_gbHoe.Controls.Add(m_cbKVB);
            m_gbHoe.Controls.Add(m_lbKopVoetBestand);
            m_gbHoe.Name = "m_gbHoe";
            m_gbHoe.TabStop = false;
            // 
            // m_ckUitlijnenPagina
            // 
            resources.ApplyResources(m_ckUitlijnenPagina, "m_ckUitlijnenPagina");
            m_ckUitlijnenPagina.Name = "m_ckUitlijnenPagina";
            // 
            // m_pnlVolgensOpmaak
            // 
            resources.ApplyResources(m_pnlVolgensOpmaak, "m_pnlVolgensOpmaak");
            m_pnlVolgensOpmaak.Controls.Add(m_cbOpmaken);
            m_pnlVolgensOpmaak.Controls.Add(m_lbOpmaak);
            m_pnlVolgensOpmaak.Name = "m_pnlVolgensOpmaak";
            // 
            // m_cbOpmaken
            // 
            resources.ApplyResources(m_cbOpmaken, "m_cbOpmaken");
            m_cbOpmaken.DrawMode = DrawMode.OwnerDrawFixed;
            m_cbOpmaken.DropDownWidth = 500;
            m_cbOpmaken.Name = "m_cbOpmaken";
            // 
            // m_lbOpmaak
            // 
            resources.ApplyResources(m_lbOpmaak, "m_lbOpmaak");
            m_lbOpmaak.Name = "m_lbOpmaak";
            // 
            // m_cbKVB
            // 
            resources.ApplyResources(m_cbKVB, "m_cbKVB");
            m_cbKVB.DropDownStyle = ComboBoxStyle.DropDownList;
            m_cbKVB.Name = "m_cbKVB";
            // 
            // m_lbKopVoetBestand
            // 
            resources.ApplyResources(m_lbKopVoetBestand, "m_lbKopVoetBestand");
            m_lbKopVoetBestand.Name = "m_lbKopVoetBestand";
            // 
            // m_pbAnnuleren
            // 
            resources.ApplyResources(m_pbAnnuleren, "m_pbAnnuleren");
            m_pbAnnuleren.DialogResult = DialogResult.Cancel;
            m_pbAnnuleren.Name = "m_pbAnnuleren";
            // 
            // m_pbOk
            // 
            resources.ApplyResources(m_pbOk, "m_pbOk");
            m_pbOk.DialogResult = DialogResult.OK;
            m_pbOk.Name = "m_pbOk";
            m_pbOk.Click += new EventHandler(m_pbOk_Click);
            // 
            // m_gbPrinter
            // 
            resources.ApplyResources(m_gbPrinter, "m_gbPrinter");
            m_gbPrinter.Controls.Add(printerKiesPrinter);
            m_gbPrinter.Controls.Add(m_lblPrinterNaam);
            m_gbPrinter.Name = "m_gbPrinter";
            m_gbPrinter.TabStop = false;
            // 
            // printerKiesPrinter
            // 
            resources.ApplyResources(printerKiesPrinter, "printerKiesPrinter");
            printerKiesPrinter.Name = "printerKiesPrinter";
            printerKiesPrinter.Click += new EventHandler(PrinterKiesPrinter_Click);
            // 
            // m_lblPrinterNaam
            // 
            resources.ApplyResources(m_lblPrinterNaam, "m_lblPrinterNaam");
            m_lblPrinterNaam.Name = "m_lblPrinterNaam";
            // 
            // BPrintMiddelstaatDlg
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_gbPrinter);
            Controls.Add(m_pbAnnuleren);
            Controls.Add(m_pbOk);
            Controls.Add(m_gbHoe);
            Controls.Add(m_gbWat);
            Name = "BPrintMiddelstaatDlg";
            ShowIcon = false;
            Load += new EventHandler(BPrintMiddelstaatDlg_Load);
            Controls.SetChildIndex(m_gbWat, 0);
            Controls.SetChildIndex(m_gbHoe, 0);
            Controls.SetChildIndex(m_pbOk, 0);
            Controls.SetChildIndex(m_pbAnnuleren, 0);
            Controls.SetChildIndex(cm_Ok, 0);
            Controls.SetChildIndex(cm_Cancel, 0);
            Controls.SetChildIndex(m_gbPrinter, 0);
            m_gbWat.ResumeLayout(false);
            m_gbWat.PerformLayout();
            m_gbHoe.ResumeLayout(false);
            m_gbHoe.PerformLayout();
            m_pnlVolgensOpmaak.ResumeLayout(false);
            m_pnlVolgensOpmaak.PerformLayout();
            m_gbPrinter.ResumeLayout(false);
            m_gbPrinter.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private IContainer components;
        private GroupBox m_gbWat;
        private GroupBox m_gbHoe;
        /// <summary>
        /// Header/footer file list; index 0 is "(Geen)".
        /// </summary>
        private ComboBox m_cbKVB;
        private Label m_lbKopVoetBestand;
        private CheckBox m_ckTussenkoppen;
        private CheckBox m_ckMiddelstaat;
        private CheckBox m_ckMiddelenVanuitKp;
        private CheckBox m_ckGeselecteerdeRegels;
        private CheckBox m_ckHoofdstukNieuwePagina;
        private CheckBox m_ckUrenoverzicht;
        private CheckBox m_ckRecapitulatieNieuwePagina;
        private CheckBox m_ckRecapitulatie;
        /// <summary>
        /// Reference estimate list; index 0 is "(Geen)". It is enabled only when both the statement
        /// and subheadings are checked.
        /// </summary>
        private ComboBox m_cbReferentie;
        private CheckBox m_ckUitlijnenPagina;
        private Panel m_pnlVolgensOpmaak;
        private Button m_pbAnnuleren;
        private Button m_pbOk;
        /// <summary>
        /// Template list that is drawn with the separator text; entries are a name followed by that
        /// separator and extra text.
        /// </summary>
        private BSeparatorItemComboBox m_cbOpmaken;
        private Label m_lbOpmaak;
        private Label m_lbKolom;
        /// <summary>
        /// Sort column list, filtered to the allowed text columns; its index is stored as the sort
        /// column.
        /// </summary>
        private ComboBox m_cbKolomTbvLev;
        private CheckBox m_ckKtpZonderCodeOverslaan;
        private GroupBox m_gbPrinter;
        /// <summary>
        /// Opens the shared print dialog to choose a printer.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton printerKiesPrinter;
        /// <summary>
        /// Printer name label, filled by ZetPrinterNaam at Load and after a printer is confirmed.
        /// </summary>
        private Label m_lblPrinterNaam;
    }
}
