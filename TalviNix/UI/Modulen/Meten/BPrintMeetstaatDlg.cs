/*
 * A Windows Forms dialog that collects the options for printing meetstaten and writes them into
 * the BPrintMeetstaat passed to the constructor. The constructor restores the orientation from a
 * configuration setting and the alignment from that object. The Load handler fills the other
 * controls from it and builds the layout and header/footer combos. The begroting-line radio
 * handlers keep those choices apart and swap two overlapping panels. UitvoerenOk copies every
 * control back, stores the orientation in configuration and only then runs the base OK handling,
 * while printer choice goes through the shared BChild._PrintDialog.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting.Afdrukken;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Meten;

[SuppressMessage("ReSharper", "LocalizableElement")]
public class BPrintMeetstaatDlg : Brink.BOkCancelDialog
{
    /// <summary>
    /// Marks where the layout name ends in a combo item: UitvoerenOk keeps only the text before it,
    /// so an item "A   B" yields "A". InitOpmakenBgr also hands it to the combo.
    /// </summary>
    private const string c_OpmaakScheidingsTekst = "   ";

    private GroupBox m_gbVolgorde;
    private GroupBox m_gbWat;
    private Label m_lbWatBegrotingsregels;
    private Label m_lbWatMeetstaten;
    private RadioButton m_rbWatMstHuidige;
    private RadioButton m_rbWatMstAllen;
    private RadioButton m_rbWatBgrRglAllen;
    private RadioButton m_rbWatBgrRglMetMeetstaat;
    private CheckBox m_cbHoeVet;
    private RadioButton m_rbVlgBegroting;
    private RadioButton m_rbVlgGroeperen;
    private GroupBox m_gbHoe;
    private RadioButton m_rbWatMstSelectie;
    private Label m_lbBegroting;
    private ComboBox m_cbKVB;
    private Label m_lbKopVoetBestand;
    private Brink.BSeparatorItemComboBox m_cbOpmaken;
    /// <summary>
    /// Read to fill the controls on Load and written only in UitvoerenOk.
    /// </summary>
    private readonly BPrintMeetstaat m_PrintMeetstaat;
    private readonly Brink.IOpmaakUi m_OpmaakUi;
    private Panel panel1;
    private RadioButton m_rbWatBgrRglGeen;
    private RadioButton m_rbtPrinter;
    private Label m_lblMtstPrintOptie;
    private RadioButton m_rbtLiggend;
    private RadioButton m_rbtStaand;
    private Panel m_pnlMeetstaatOrientatie;
    private Panel m_pnlVolgensOpmaak;
    private Label m_lblUitlijnen;
    private RadioButton m_rbUitlijnenVersmallen;
    private RadioButton m_rbUitlijnenVerschalen;
    private GroupBox m_gbPrinter;
    private Infragistics.Win.Misc.UltraButton printerKiesPrinter;
    private Label m_lblPrinterNaam;
    /// <summary>
    /// Printer turns on page-range selection in the printer dialog, and Voorbeeld changes the
    /// title.
    /// </summary>
    private readonly BPrintDoc.AfdrukType m_AfdrukType;
    private IContainer components;

    public BPrintMeetstaatDlg(BPrintMeetstaat printmeetstaat, BPrintDoc.AfdrukType afdrukType, Brink.IOpmaakUi opmaakUi)
    {
        InitializeComponent();

        m_PrintMeetstaat = printmeetstaat;
        m_AfdrukType = afdrukType;
        m_OpmaakUi = opmaakUi;
        if (afdrukType == BPrintDoc.AfdrukType.Voorbeeld)
        {
            Text = ProjectResources.TRA015109;
        }

        //Checken of Meetstaat Opties wel of niet zichtbaar moeten zijn
        var printMode = ((BPrintDoc.EPrintOrienatie?)_lanraVan.Dialog.PrintMeetstaat.PrintMode.Value) ?? default;
        switch (printMode)
        {
            case BPrintDoc.EPrintOrienatie.Staand:
                m_rbtStaand.Checked = true;
                break;
            case BPrintDoc.EPrintOrienatie.Liggend:
                m_rbtLiggend.Checked = true;
                break;
            case BPrintDoc.EPrintOrienatie.VolgensPrinter:
                m_rbtPrinter.Checked = true;
                break;
        }

        // This runs before Load applies _BgrRegelsAfdrukken, so it sees the designer state. When
        // Load checks a begroting-line button, that button's CheckedChanged handler sets the
        // panels again.
        if (!m_rbWatBgrRglGeen.Checked)
        {
            SetMeetstaatOptieVisible(true);
        }
        else
        {
            SetMeetstaatOptieVisible(false);
        }

        //m_pnlMeetstaatOrientatie toevoegen aan GroupBox m_gbHoe, omdat panel een andere groupBox laat verdwijnen
        m_gbHoe.Controls.Add(m_pnlMeetstaatOrientatie);
        // The designer adds this panel to the form itself. After it moves into m_gbHoe, the same
        // coordinates place it exactly over m_pnlVolgensOpmaak, so only one of the two is visible
        // there.
        m_pnlMeetstaatOrientatie.Location = new Point(m_pnlVolgensOpmaak.Location.X, m_pnlVolgensOpmaak.Location.Y);
        m_pnlMeetstaatOrientatie.Width = m_pnlVolgensOpmaak.Width;

        if (m_PrintMeetstaat._PrintUitlijnenVersmallen)
        {
            m_rbUitlijnenVersmallen.Checked = true;
        }
        else
        {
            m_rbUitlijnenVerschalen.Checked = true;
        }
    }

    private void PrintMeetstaatDlg_Load(object sender, EventArgs e)
    {
        switch (m_PrintMeetstaat.VoorstelMeetstaatAfdrukken())
        {
            case BPrintMeetstaat.EMeetstaatAfdrukken.SelectieBgr:
                m_rbWatMstSelectie.Checked = true;
                break;
            case BPrintMeetstaat.EMeetstaatAfdrukken.SelectieMst:
                m_rbWatMstHuidige.Checked = true;
                break;
            default:
                m_rbWatMstAllen.Checked = true;
                break;
        }

        // The proposal is applied first and the unavailable choices are disabled afterwards, so
        // the order of these steps decides what the user sees.
        if (!m_PrintMeetstaat.SelectieAanwezig(BPrintMeetstaat.EMeetstaatAfdrukken.SelectieBgr))
        {
            m_rbWatMstSelectie.Enabled = false;
        }

        if (!m_PrintMeetstaat.SelectieAanwezig(BPrintMeetstaat.EMeetstaatAfdrukken.SelectieMst))
        {
            m_rbWatMstHuidige.Enabled = false;
        }
        else if (m_PrintMeetstaat._MeerdereMstGeselecteerd)
        {
            // With more than one meetstaat selected, the button gets a different caption.
            m_rbWatMstHuidige.Text = ProjectResources.TRA015110;
        }


        // Checking a button here fires its CheckedChanged handler, which swaps the panels and
        // unchecks the other two.
        switch (m_PrintMeetstaat._BgrRegelsAfdrukken)
        {
            case BPrintMeetstaat.EBgrRegelsAfdrukken.Alle:
                m_rbWatBgrRglAllen.Checked = true;
                break;
            case BPrintMeetstaat.EBgrRegelsAfdrukken.Meetstaat:
                m_rbWatBgrRglMetMeetstaat.Checked = true;
                break;
            case BPrintMeetstaat.EBgrRegelsAfdrukken.Geen:
                m_rbWatBgrRglGeen.Checked = true;
                break;
        }

        if (m_PrintMeetstaat._GroepeerBgrRegels)
        {
            m_rbVlgGroeperen.Checked = true;
        }
        else
        {
            m_rbVlgBegroting.Checked = true;
        }

        // The MetMeetstaat handler has already run before _GroepeerBgrRegels was applied. This
        // call is needed again so that, without MetMeetstaat, the order is forced back to
        // begroting even if the code above chose Groeperen.
        VolgordeBeperking();

        m_cbHoeVet.Checked = m_PrintMeetstaat._HoeveelheidVetAfdrukken;

        // KopVoetBestand en OpmaakNaam
        m_cbKVB.Text = m_PrintMeetstaat._KopVoetBestandNaam;
        m_cbOpmaken.Text = m_PrintMeetstaat._OpmaakNaam;

        // Both Init calls set SelectedIndex, which overrides the Text assigned just above whenever
        // a match is found.
        InitOpmakenBgr(m_OpmaakUi);
        InitKopVoetBestand();

        // Printer
        ZetPrinterNaam();
    }

    //**   Printer **
    private void PrinterKiesPrinter_Click(object sender, EventArgs e)
    {
        // The print dialog is shared, so its page-range flag survives between uses. A real print
        // turns it on with a range of 1 to 9999, and a preview turns it off again.
        if (m_AfdrukType == BPrintDoc.AfdrukType.Printer)
        {
            if (!BChild._PrintDialog.AllowSomePages)
            {
                BChild._PrintDialog.AllowSomePages = true;
                BChild._PrintDialog.PrinterSettings.FromPage = BChild._PrintDialog.PrinterSettings.MinimumPage = 1;
                BChild._PrintDialog.PrinterSettings.ToPage = BChild._PrintDialog.PrinterSettings.MaximumPage = 9999;
            }
        }
        else
        {
            if (BChild._PrintDialog.AllowSomePages)
            {
                BChild._PrintDialog.AllowSomePages = false;
            }
        }

        // The label changes only when the user confirms another printer.
        if (BChild._PrintDialog.ShowDialog() == DialogResult.OK)
        {
            ZetPrinterNaam();
        }
    }

    protected override void UitvoerenOk(object sender, EventArgs e)
    {
        // If none of the three buttons is checked, _MeetstaatAfdrukken keeps its earlier value.
        if (m_rbWatMstAllen.Checked)
        {
            m_PrintMeetstaat._MeetstaatAfdrukken = BPrintMeetstaat.EMeetstaatAfdrukken.Alle;
        }
        else if (m_rbWatMstHuidige.Checked)
        {
            m_PrintMeetstaat._MeetstaatAfdrukken = BPrintMeetstaat.EMeetstaatAfdrukken.SelectieMst;
        }
        else if (m_rbWatMstSelectie.Checked)
        {
            m_PrintMeetstaat._MeetstaatAfdrukken = BPrintMeetstaat.EMeetstaatAfdrukken.SelectieBgr;
        }

        if (m_rbWatBgrRglAllen.Checked)
        {
            m_PrintMeetstaat._BgrRegelsAfdrukken = BPrintMeetstaat.EBgrRegelsAfdrukken.Alle;
        }
        else if (m_rbWatBgrRglMetMeetstaat.Checked)
        {
            m_PrintMeetstaat._BgrRegelsAfdrukken = BPrintMeetstaat.EBgrRegelsAfdrukken.Meetstaat;
        }
        else
        {
            m_PrintMeetstaat._BgrRegelsAfdrukken = BPrintMeetstaat.EBgrRegelsAfdrukken.Geen;
        }

        m_PrintMeetstaat._GroepeerBgrRegels = m_rbVlgGroeperen.Checked;
        m_PrintMeetstaat._HoeveelheidVetAfdrukken = m_cbHoeVet.Checked;

        m_PrintMeetstaat._KopVoetBestandNaam = m_cbKVB.Text;
        //bestandsnaam uit combo halen, moet tot string casten om het werkend te krijgen
        // Without a stored layout the combo is empty: the empty name reads the standard layout,
        // as the estimate's print dialog does.
        var _combotext = m_cbOpmaken.SelectedItem as string ?? string.Empty;
        // A result of -1 (no separator) and a result of 0 both keep the whole text. For example,
        // "Std   x" has index 3 and gives "Std".
        var index = _combotext.IndexOf(c_OpmaakScheidingsTekst);
        if (index > 0)
        {
            m_PrintMeetstaat._OpmaakNaam = _combotext.Substring(0, index);
        }
        else
        {
            m_PrintMeetstaat._OpmaakNaam = _combotext; //index==0 ofwel geen SeparatorItemText
        }

        //Opmaakopties voor meetstaat in configuratie zetten
        BPrintDoc.EPrintOrienatie _printMode = BPrintDoc.EPrintOrienatie.Staand;
        // Staand is kept when neither of the other two buttons is checked.
        if (m_rbtLiggend.Checked)
        {
            _printMode = BPrintDoc.EPrintOrienatie.Liggend;
        }
        else if (m_rbtPrinter.Checked)
        {
            _printMode = BPrintDoc.EPrintOrienatie.VolgensPrinter;
        }

        m_PrintMeetstaat._MtstAfdrukOptie = _printMode;
        // Stored at the "User" level, which the constructor reads back the next time the dialog
        // opens.
        _lanraVan.Dialog.PrintMeetstaat.PrintMode.SetValue((int)_printMode, "User");

        m_PrintMeetstaat._PrintUitlijnenVersmallen = m_rbUitlijnenVersmallen.Checked;

        // This comes last so the print object is complete before the base class finishes the OK.
        base.UitvoerenOk(sender, e);
    }

    private void InitOpmakenBgr(Brink.IOpmaakUi opmaakUi)
    {
        //checken of begrotingsopmaak is ingegeven
        var aantal = BPrintBegrotingDlg.OpmakenInCombobox(opmaakUi, m_cbOpmaken.Items, m_PrintMeetstaat._OpmaakNaam, out var sjablonen);
        if (aantal >= 0)
        {
            m_cbOpmaken.SelectedIndex = aantal;
        }

        // Applied after the items are added.
        m_cbOpmaken.SeparatorInstellen(c_OpmaakScheidingsTekst);
    }

    private void InitKopVoetBestand()
    {
        // This fixed first entry sits at index 0, so list entry i appears at combo index i+1. A
        // match at i=2 selects index 3, and no match selects the fixed entry.
        m_cbKVB.Items.Add(ProjectResources.TRA0150113);
        var geselecteerd = 0;

        var oKveLijst = IoC.Resolve<IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType).MaakDirectoryLijst();
        // Refreshed before Aantal is read, so the loop counts the current directory contents.
        oKveLijst.Verversen();
        for (int i = 0, aantal = oKveLijst.Aantal(); i < aantal; i++)
        {
            var s = oKveLijst.Naam(i);
            // The match ignores case. If names repeat, the last match wins.
            if (string.Compare(s, m_PrintMeetstaat._KopVoetBestandNaam, true) == 0)
            {
                geselecteerd = i + 1;
            }

            m_cbKVB.Items.Add(s);
        }

        m_cbKVB.SelectedIndex = geselecteerd;
    }

    private void m_rbWatBgrRglMetMeetstaat_CheckedChanged(object sender, EventArgs e)
    {
        // This runs on both check and uncheck, so the order buttons are enabled exactly while
        // MetMeetstaat is checked.
        VolgordeBeperking();

        if (m_rbWatBgrRglMetMeetstaat.Checked)
        {
            SetMeetstaatOptieVisible(false);
            m_rbWatBgrRglGeen.Checked = false;
            m_rbWatBgrRglAllen.Checked = false;
        }
    }

    /// <summary>
    /// Grouping is only possible together with MetMeetstaat. Otherwise the order is forced to
    /// begroting and both buttons are locked, so UitvoerenOk then stores false for
    /// _GroepeerBgrRegels.
    /// </summary>
    private void VolgordeBeperking()
    {
        var wel = m_rbWatBgrRglMetMeetstaat.Checked;
        if (!wel)
        {
            m_rbVlgBegroting.Checked = true;
        }

        m_rbVlgBegroting.Enabled = wel;
        m_rbVlgGroeperen.Enabled = wel;
    }

    private void m_rbWatBgrRglAllen_CheckedChanged(object sender, EventArgs e)
    {
        if (m_rbWatBgrRglAllen.Checked)
        {
            SetMeetstaatOptieVisible(false);
            m_rbWatBgrRglGeen.Checked = false;
            m_rbWatBgrRglMetMeetstaat.Checked = false;
        }
    }

    private void m_rbWatBgrRglGeen_CheckedChanged(object sender, EventArgs e)
    {
        if (m_rbWatBgrRglGeen.Checked)
        {
            SetMeetstaatOptieVisible(true);
            m_rbWatBgrRglAllen.Checked = false;
            m_rbWatBgrRglMetMeetstaat.Checked = false;
        }
    }

    /// <summary>
    /// True shows the orientation panel and false shows the layout panel. Both sit in the same
    /// spot, and Enabled follows Visible so the hidden panel cannot take focus.
    /// </summary>
    private void SetMeetstaatOptieVisible(bool wel)
    {
        m_pnlVolgensOpmaak.Visible = !wel;
        m_pnlVolgensOpmaak.Enabled = !wel;
        m_pnlMeetstaatOrientatie.Visible = wel;
        m_pnlMeetstaatOrientatie.Enabled = wel;
    }

    private void ZetPrinterNaam()
    {
        // Shows the printer currently set in the shared dialog and adds the default marker when it
        // is the system default.
        var printer = BChild._PrintDialog.PrinterSettings.PrinterName;
        if (BChild._PrintDialog.PrinterSettings.IsDefaultPrinter)
        {
            printer += $" ({ProjectResources.TRStandaard})";
        }

        m_lblPrinterNaam.Text = printer;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Each SetChildIndex(…, 0) call brings that control to the front, so m_gbPrinter, moved last,
    /// ends up on top of the others.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(BPrintMeetstaatDlg));
        m_gbWat = new GroupBox();
        panel1 = new Panel();
        m_rbWatBgrRglAllen = new RadioButton();
        m_rbWatBgrRglMetMeetstaat = new RadioButton();
        m_lbWatBegrotingsregels = new Label();
        m_rbWatBgrRglGeen = new RadioButton();
        m_lbWatMeetstaten = new Label();
        m_rbWatMstSelectie = new RadioButton();
        m_rbWatMstHuidige = new RadioButton();
        m_rbWatMstAllen = new RadioButton();
        m_cbHoeVet = new CheckBox();
        m_gbVolgorde = new GroupBox();
        m_rbVlgBegroting = new RadioButton();
        m_rbVlgGroeperen = new RadioButton();
        m_gbHoe = new GroupBox();
        m_rbUitlijnenVersmallen = new RadioButton();
        m_rbUitlijnenVerschalen = new RadioButton();
        m_pnlVolgensOpmaak = new Panel();
        m_cbOpmaken = new Brink.BSeparatorItemComboBox();
        m_lbBegroting = new Label();
        m_cbKVB = new ComboBox();
        m_lblUitlijnen = new Label();
        m_lbKopVoetBestand = new Label();
        m_rbtLiggend = new RadioButton();
        m_rbtStaand = new RadioButton();
        m_lblMtstPrintOptie = new Label();
        m_rbtPrinter = new RadioButton();
        m_pnlMeetstaatOrientatie = new Panel();
        m_gbPrinter = new GroupBox();
        printerKiesPrinter = new Infragistics.Win.Misc.UltraButton();
        m_lblPrinterNaam = new Label();
        m_gbWat.SuspendLayout();
        panel1.SuspendLayout();
        m_gbVolgorde.SuspendLayout();
        m_gbHoe.SuspendLayout();
        m_pnlVolgensOpmaak.SuspendLayout();
        m_pnlMeetstaatOrientatie.SuspendLayout();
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
        m_gbWat.Controls.Add(panel1);
        m_gbWat.Controls.Add(m_lbWatMeetstaten);
        m_gbWat.Controls.Add(m_rbWatMstSelectie);
        m_gbWat.Controls.Add(m_rbWatMstHuidige);
        m_gbWat.Controls.Add(m_rbWatMstAllen);
        m_gbWat.Name = "m_gbWat";
        m_gbWat.TabStop = false;
        //
        // panel1
        //
        panel1.Controls.Add(m_rbWatBgrRglAllen);
        panel1.Controls.Add(m_rbWatBgrRglMetMeetstaat);
        panel1.Controls.Add(m_lbWatBegrotingsregels);
        panel1.Controls.Add(m_rbWatBgrRglGeen);
        resources.ApplyResources(panel1, "panel1");
        panel1.Name = "panel1";
        //
        // m_rbWatBgrRglAllen
        //
        resources.ApplyResources(m_rbWatBgrRglAllen, "m_rbWatBgrRglAllen");
        m_rbWatBgrRglAllen.Name = "m_rbWatBgrRglAllen";
        m_rbWatBgrRglAllen.CheckedChanged += m_rbWatBgrRglAllen_CheckedChanged;
        //
        // m_rbWatBgrRglMetMeetstaat
        //
        resources.ApplyResources(m_rbWatBgrRglMetMeetstaat, "m_rbWatBgrRglMetMeetstaat");
        m_rbWatBgrRglMetMeetstaat.Name = "m_rbWatBgrRglMetMeetstaat";
        m_rbWatBgrRglMetMeetstaat.CheckedChanged += m_rbWatBgrRglMetMeetstaat_CheckedChanged;
        //
        // m_lbWatBegrotingsregels
        //
        resources.ApplyResources(m_lbWatBegrotingsregels, "m_lbWatBegrotingsregels");
        m_lbWatBegrotingsregels.Name = "m_lbWatBegrotingsregels";
        //
        // m_rbWatBgrRglGeen
        //
        resources.ApplyResources(m_rbWatBgrRglGeen, "m_rbWatBgrRglGeen");
        m_rbWatBgrRglGeen.Name = "m_rbWatBgrRglGeen";
        m_rbWatBgrRglGeen.CheckedChanged += m_rbWatBgrRglGeen_CheckedChanged;
        //
        // m_lbWatMeetstaten
        //
        resources.ApplyResources(m_lbWatMeetstaten, "m_lbWatMeetstaten");
        m_lbWatMeetstaten.Name = "m_lbWatMeetstaten";
        //
        // m_rbWatMstSelectie
        //
        resources.ApplyResources(m_rbWatMstSelectie, "m_rbWatMstSelectie");
        m_rbWatMstSelectie.Name = "m_rbWatMstSelectie";
        //
        // m_rbWatMstHuidige
        //
        resources.ApplyResources(m_rbWatMstHuidige, "m_rbWatMstHuidige");
        m_rbWatMstHuidige.Name = "m_rbWatMstHuidige";
        //
        // m_rbWatMstAllen
        //
        m_rbWatMstAllen.Checked = true;
        resources.ApplyResources(m_rbWatMstAllen, "m_rbWatMstAllen");
        m_rbWatMstAllen.Name = "m_rbWatMstAllen";
        m_rbWatMstAllen.TabStop = true;
        //
        // m_cbHoeVet
        //
        resources.ApplyResources(m_cbHoeVet, "m_cbHoeVet");
        m_cbHoeVet.Checked = true;
        m_cbHoeVet.CheckState = CheckState.Checked;
        m_cbHoeVet.Name = "m_cbHoeVet";
        //
        // m_gbVolgorde
        //
        resources.ApplyResources(m_gbVolgorde, "m_gbVolgorde");
        m_gbVolgorde.Controls.Add(m_rbVlgBegroting);
        m_gbVolgorde.Controls.Add(m_rbVlgGroeperen);
        m_gbVolgorde.Name = "m_gbVolgorde";
        m_gbVolgorde.TabStop = false;
        //
        // m_rbVlgBegroting
        //
        resources.ApplyResources(m_rbVlgBegroting, "m_rbVlgBegroting");
        m_rbVlgBegroting.Name = "m_rbVlgBegroting";
        //
        // m_rbVlgGroeperen
        //
        resources.ApplyResources(m_rbVlgGroeperen, "m_rbVlgGroeperen");
        m_rbVlgGroeperen.Checked = true;
        m_rbVlgGroeperen.Name = "m_rbVlgGroeperen";
        m_rbVlgGroeperen.TabStop = true;
        //
        // m_gbHoe
        //
        resources.ApplyResources(m_gbHoe, "m_gbHoe");
        m_gbHoe.Controls.Add(m_rbUitlijnenVersmallen);
        m_gbHoe.Controls.Add(m_rbUitlijnenVerschalen);
        m_gbHoe.Controls.Add(m_pnlVolgensOpmaak);
        m_gbHoe.Controls.Add(m_cbKVB);
        m_gbHoe.Controls.Add(m_lblUitlijnen);
        m_gbHoe.Controls.Add(m_lbKopVoetBestand);
        m_gbHoe.Controls.Add(m_cbHoeVet);
        m_gbHoe.Name = "m_gbHoe";
        m_gbHoe.TabStop = false;
        //
        // m_rbUitlijnenVersmallen
        //
        resources.ApplyResources(m_rbUitlijnenVersmallen, "m_rbUitlijnenVersmallen");
        m_rbUitlijnenVersmallen.Name = "m_rbUitlijnenVersmallen";
        //
        // m_rbUitlijnenVerschalen
        //
        resources.ApplyResources(m_rbUitlijnenVerschalen, "m_rbUitlijnenVerschalen");
        m_rbUitlijnenVerschalen.Name = "m_rbUitlijnenVerschalen";
        //
        // m_pnlVolgensOpmaak
        //
        resources.ApplyResources(m_pnlVolgensOpmaak, "m_pnlVolgensOpmaak");
        m_pnlVolgensOpmaak.Controls.Add(m_cbOpmaken);
        m_pnlVolgensOpmaak.Controls.Add(m_lbBegroting);
        m_pnlVolgensOpmaak.Name = "m_pnlVolgensOpmaak";
        //
        // m_cbOpmaken
        //
        resources.ApplyResources(m_cbOpmaken, "m_cbOpmaken");
        m_cbOpmaken.DrawMode = DrawMode.OwnerDrawFixed;
        m_cbOpmaken.DropDownWidth = 500;
        m_cbOpmaken.Name = "m_cbOpmaken";
        //
        // m_lbBegroting
        //
        resources.ApplyResources(m_lbBegroting, "m_lbBegroting");
        m_lbBegroting.Name = "m_lbBegroting";
        //
        // m_cbKVB
        //
        resources.ApplyResources(m_cbKVB, "m_cbKVB");
        m_cbKVB.DropDownStyle = ComboBoxStyle.DropDownList;
        m_cbKVB.Name = "m_cbKVB";
        //
        // m_lblUitlijnen
        //
        resources.ApplyResources(m_lblUitlijnen, "m_lblUitlijnen");
        m_lblUitlijnen.Name = "m_lblUitlijnen";
        //
        // m_lbKopVoetBestand
        //
        resources.ApplyResources(m_lbKopVoetBestand, "m_lbKopVoetBestand");
        m_lbKopVoetBestand.Name = "m_lbKopVoetBestand";
        //
        // m_rbtLiggend
        //
        resources.ApplyResources(m_rbtLiggend, "m_rbtLiggend");
        m_rbtLiggend.Name = "m_rbtLiggend";
        m_rbtLiggend.TabStop = true;
        m_rbtLiggend.UseVisualStyleBackColor = true;
        //
        // m_rbtStaand
        //
        resources.ApplyResources(m_rbtStaand, "m_rbtStaand");
        m_rbtStaand.Name = "m_rbtStaand";
        m_rbtStaand.TabStop = true;
        m_rbtStaand.UseVisualStyleBackColor = true;
        //
        // m_lblMtstPrintOptie
        //
        resources.ApplyResources(m_lblMtstPrintOptie, "m_lblMtstPrintOptie");
        m_lblMtstPrintOptie.Name = "m_lblMtstPrintOptie";
        //
        // m_rbtPrinter
        //
        resources.ApplyResources(m_rbtPrinter, "m_rbtPrinter");
        m_rbtPrinter.Name = "m_rbtPrinter";
        m_rbtPrinter.TabStop = true;
        m_rbtPrinter.UseVisualStyleBackColor = true;
        //
        // m_pnlMeetstaatOrientatie
        //
        resources.ApplyResources(m_pnlMeetstaatOrientatie, "m_pnlMeetstaatOrientatie");
        m_pnlMeetstaatOrientatie.Controls.Add(m_rbtLiggend);
        m_pnlMeetstaatOrientatie.Controls.Add(m_lblMtstPrintOptie);
        m_pnlMeetstaatOrientatie.Controls.Add(m_rbtPrinter);
        m_pnlMeetstaatOrientatie.Controls.Add(m_rbtStaand);
        m_pnlMeetstaatOrientatie.Name = "m_pnlMeetstaatOrientatie";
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
        printerKiesPrinter.Click += PrinterKiesPrinter_Click;
        //
        // m_lblPrinterNaam
        //
        resources.ApplyResources(m_lblPrinterNaam, "m_lblPrinterNaam");
        m_lblPrinterNaam.Name = "m_lblPrinterNaam";
        //
        // BPrintMeetstaatDlg
        //
        resources.ApplyResources(this, "$this");
        Controls.Add(m_gbPrinter);
        Controls.Add(m_pnlMeetstaatOrientatie);
        Controls.Add(m_gbHoe);
        Controls.Add(m_gbWat);
        Controls.Add(m_gbVolgorde);
        Name = "BPrintMeetstaatDlg";
        Load += PrintMeetstaatDlg_Load;
        Controls.SetChildIndex(m_gbVolgorde, 0);
        Controls.SetChildIndex(m_gbWat, 0);
        Controls.SetChildIndex(cm_Cancel, 0);
        Controls.SetChildIndex(cm_Ok, 0);
        Controls.SetChildIndex(m_gbHoe, 0);
        Controls.SetChildIndex(m_pnlMeetstaatOrientatie, 0);
        Controls.SetChildIndex(m_gbPrinter, 0);
        m_gbWat.ResumeLayout(false);
        m_gbWat.PerformLayout();
        panel1.ResumeLayout(false);
        panel1.PerformLayout();
        m_gbVolgorde.ResumeLayout(false);
        m_gbVolgorde.PerformLayout();
        m_gbHoe.ResumeLayout(false);
        m_gbHoe.PerformLayout();
        m_pnlVolgensOpmaak.ResumeLayout(false);
        m_pnlVolgensOpmaak.PerformLayout();
        m_pnlMeetstaatOrientatie.ResumeLayout(false);
        m_pnlMeetstaatOrientatie.PerformLayout();
        m_gbPrinter.ResumeLayout(false);
        m_gbPrinter.PerformLayout();
        ResumeLayout(false);
    }
}
