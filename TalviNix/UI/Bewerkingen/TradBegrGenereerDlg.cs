/*
 * A modal dialog that collects the options for generating from a reference budget into a table.
 * Construction fills the level and code-column lists, then loads saved defaults and tries to find
 * or open the reference budget. OK refuses to close until a reference budget is set. It then saves
 * the control states back to configuration and copies them into the flag and level arrays, which
 * the caller reads through the getters and properties after a DialogResult.OK. Unchecking the
 * overwrite box clears and locks the three options that depend on it.
 */
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Programma.Services;
using Microsoft.Extensions.Logging;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Bewerkingen;

public class TradBegrGenereerDlg : BDialog
{
    private const string c_Genereer = "genereer";
    private CheckBox ChkUurloon;
    private Button ButAnnuleren;
    private Button ButOk;
    private Label label3;
    private TextBox TxtMasker;
    private Label LabMasker;
    private CheckBox ChkNegeer;
    private Button BtnRefBegr;
    private TextBox TxtRefBgr;
    private CheckBox ChkOverschr;
    private Label label1;
    private ComboBox ComNivo;
    private Label LabCodekolom;
    private ComboBox ComCodekolom;
    private CheckBox ChkLegeEl;
    private CheckBox ChkElHoev;
    private CheckBox ChkUitslgese;
    private CheckBox m_chkMeetstatenKopieren;
    /// <summary>
    /// Holds only the last pick from BtnRefBegr_Click, which is kept even when it is marked
    /// outdated and therefore not adopted.
    /// </summary>
    private IBegrotingDb m_NwRefBgr;
    protected IFCTabel m_Tabel;
    private string m_Masker;
    private readonly int m_HoogsteElNiv;
    private readonly IBegroting m_Bgr;
    private readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
    private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
    private readonly ILogger<TradBegrGenereerDlg> _logger = IoC.ResolveLogger<TradBegrGenereerDlg>();
    private readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();
    public string _Masker { get { return m_Masker; } }
    /// <summary>
    /// Stays null until a reference budget is found at startup or picked by the user, and
    /// ButOk_Click refuses to close while it is null.
    /// </summary>
    private IBegrotingDb m_RefBgr;
    public IBegrotingDb _RefBgr { get { return m_RefBgr; } }
    private bool m_AlleenSelectie;
    public bool _AlleenSelectie { get { return m_AlleenSelectie; } }
    /// <summary>
    /// Indexed flag slots: 3 add missing sub-elements, 4 ignore case, 5 overwrite existing, 7
    /// replace hourly wage, 8 replace element amounts, 9 copy measurement sheets. The remaining
    /// slots are never written here and stay false. Slot 9 is written only when the measurement
    /// module is licensed.
    /// </summary>
    private readonly bool[] m_DlgInstellingen = new bool[10];
    /// <summary>
    /// Slot 0 holds the chosen element level and slot 1 holds the table column index of the code
    /// column, not its combo index.
    /// </summary>
    private readonly int[] m_DlgNivInstellingen = new int[2];
    private IContainer components;

    public TradBegrGenereerDlg(IFCTabel tabel, IBegroting begr, bool selAan)
    {
        m_Tabel = tabel;
        m_Bgr = begr;
        // Read before InitializeComponent because Init uses it to size the level list.
        m_HoogsteElNiv = m_Bgr.GeefHoogsteElNiveau();

        InitializeComponent();
        // The only-selection option is available only when the caller reports an active selection.
        ChkUitslgese.Enabled = selAan;
        Init();
    }

    public bool[] GeefDlgInstellingen()
    { return m_DlgInstellingen; }

    public int[] GeefDlgNivInstellingen()
    { return m_DlgNivInstellingen; }

    protected void VulNivcombobox()
    {
        // Adds levels 1 through the highest. With a highest level of 0 the list stays empty and
        // the selection is set to -1, which means no selection.
        for (int i = 1; i <= m_HoogsteElNiv; i++)
        {
            string v_txt;
            switch (i)
            {
                case 1:
                    v_txt = ProjectResources.TRA015075;
                    break;
                case 2:
                    v_txt = ProjectResources.TRA015076;
                    break;
                case 3:
                    v_txt = ProjectResources.TRA015077;
                    break;
                default:
                    v_txt = i.ToString();
                    break;
            }
            ComNivo.Items.Add(v_txt);
        }
        // Preselects the deepest level; with a highest level of 4 that is index 3, whose text is
        // "4".
        ComNivo.SelectedIndex = m_HoogsteElNiv - 1;
    }

    protected void Vulcombobox()
    {
        for (int i = 0; i < m_Tabel.AantalKolommen(); i++)
        {
            // alleen tekst toevoegen
            if (m_Tabel.KolomDatatype(i)._Datatype == EDatatype.Tekst)
            {
                // Only text columns are offered, minus a fixed set of column indices. Because the
                // combo is sorted, its item order does not follow the table's column order.
                if (m_Tabel.KolomDatatype(i)._Datatype == EDatatype.Tekst
                    && i != 7 && i != 6 && i != 13
                    && i != 1 && i != 44 && i != 17
                    && i != 47)
                {
                    string v_txt = m_Tabel.KolomNaam(i);
                    ComCodekolom.Items.Add(v_txt);
                }
            }
        }
    }

    private void Init()
    {
        // The lists must be filled before loading defaults, since FindString and Items.Count
        // depend on them.
        VulNivcombobox();
        Vulcombobox();

        GetDefaultsFromConfiguration();
        // Assigning a value a checkbox already has raises no CheckedChanged, so the dependent
        // boxes are locked here explicitly when overwriting stays off.
        if (ChkOverschr.Checked == false)
        {
            ChkLegeEl.Enabled = false;
            ChkLegeEl.Checked = false;

            ChkElHoev.Enabled = false;
            ChkElHoev.Checked = false;

            m_chkMeetstatenKopieren.Enabled = false;
            m_chkMeetstatenKopieren.Checked = false;
        }
    }

    private void BewaarInstellingen()
    {
        m_DlgInstellingen[3] = ChkLegeEl.Checked;
        m_DlgInstellingen[4] = ChkNegeer.Checked;
        m_DlgInstellingen[5] = ChkOverschr.Checked;
        m_DlgInstellingen[7] = ChkUurloon.Checked;
        m_DlgInstellingen[8] = ChkElHoev.Checked;

        if (_licenseProvider.HeeftModuleMeten())
        {
            m_DlgInstellingen[9] = m_chkMeetstatenKopieren.Checked;
        }

        // The level is read from the first character of the combo text, so only items "1".."9" or
        // resource texts starting with a digit parse; a tenth level "10" would yield 1, and a text
        // not starting with a digit throws FormatException, which ButOk_Click catches and reports.
        // An empty level or code column selection raises ArgumentException, which ButOk_Click
        // catches and reports.
        if (ComNivo.SelectedItem == null || ComCodekolom.SelectedItem == null)
        {
            throw new ArgumentException();
        }
        // The level is read from the item text's first character. An empty text makes Substring
        // throw ArgumentOutOfRangeException, which the ArgumentException handler in ButOk_Click
        // also catches.
        m_DlgNivInstellingen[0] = int.Parse(ComNivo.SelectedItem.ToString().Substring(0, 1));
        // The code column is resolved by name, because the sorted combo's index is not a table
        // column index.
        m_DlgNivInstellingen[1] = m_Tabel.KolomIndex(ComCodekolom.SelectedItem.ToString());
    }

    private void GetDefaultsFromConfiguration()
    {
        // Points the base dialog's settings key at this dialog before any values are read.
        _RegSubKey = c_Genereer;

        // Every boolean option defaults to checked when nothing is stored.
        ChkLegeEl.Checked = _lanraVan.Dialog.GenerateDialog.AddMissingSubElements.Value.GetValueOrDefault(true);
        ChkNegeer.Checked = _lanraVan.Dialog.GenerateDialog.IgnoreCase.Value.GetValueOrDefault(true);
        ChkOverschr.Checked = _lanraVan.Dialog.GenerateDialog.OverrideExisting.Value.GetValueOrDefault(true);
        ChkUurloon.Checked = _lanraVan.Dialog.GenerateDialog.ReplaceExistingUurloon.Value.GetValueOrDefault(true);
        if (_licenseProvider.HeeftModuleMeten())
        {
            m_chkMeetstatenKopieren.Checked = _lanraVan.Dialog.GenerateDialog.CopyMeetstaten.Value.GetValueOrDefault(true);
        }
        ChkElHoev.Checked = _lanraVan.Dialog.GenerateDialog.ReplaceElementAmounts.Value.GetValueOrDefault(true);

        int index = ComCodekolom.FindString(BBegrotingsRegel.GeefKolomNaam(0));
        // A stored column index wins over the looked-up default; a stored index outside the item
        // count falls back to the default, and if FindString returned -1 and nothing is stored
        // there is no selection.
        int codeColumn = _lanraVan.Dialog.GenerateDialog.CodeColumn.Value.GetValueOrDefault(index);
        if (codeColumn < -1 || codeColumn >= ComCodekolom.Items.Count) { codeColumn = index; }
        ComCodekolom.SelectedIndex = codeColumn;
        TxtMasker.Text = _lanraVan.Dialog.GenerateDialog.Mask.Value ?? string.Empty;

        // The stored reference-budget location comes from the budget itself; an empty name or a
        // failed load leaves m_RefBgr null.
        string v_refBestand = m_Bgr._ElementenBoekNaam;
        IBegrotingDb v_refBgr = null;
        if (!string.IsNullOrEmpty(v_refBestand))
        {
            v_refBgr = _begrotingFactory.GeefBegrotingNoException(v_refBestand, true, out string foutmeldingTxt);
        }
        if (v_refBgr != null)
        {
            // If the reference budget is already open in a child window, that window's instance is
            // reused. Otherwise it is opened read-only, and it is adopted only when that open
            // succeeds.
            BTradRefChild v_child = _client.ZoekBegrChild(v_refBgr);
            m_RefBgr = null;
            TxtRefBgr.Text = string.Empty;
            if (v_child != null)
            {
                BBegrotingUi uilijn = v_child._BegrotingUi;
                m_RefBgr = uilijn._BegrotingDb;
                TxtRefBgr.Text = m_RefBgr._Begroting._Naam;
            }
            else if (_openBestandService.OpenTradBegroting(ref v_refBgr, BGridChild.EBestandMode.AlleenLezen, false))
            {
                TxtRefBgr.Text = v_refBgr._Begroting._Naam;
                m_RefBgr = v_refBgr;
            }
        }
    }

    private void SaveDefaultsToConfiguration()
    {
        _RegSubKey = c_Genereer;

        _lanraVan.Dialog.GenerateDialog.AddMissingSubElements.SetValue(ChkLegeEl.Checked);
        _lanraVan.Dialog.GenerateDialog.IgnoreCase.SetValue(ChkNegeer.Checked);
        _lanraVan.Dialog.GenerateDialog.OverrideExisting.SetValue(ChkOverschr.Checked);
        _lanraVan.Dialog.GenerateDialog.ReplaceExistingUurloon.SetValue(ChkUurloon.Checked);
        // Saved even without the measurement module, where OnLoad has unchecked the box, so false
        // is stored.
        _lanraVan.Dialog.GenerateDialog.CopyMeetstaten.SetValue(m_chkMeetstatenKopieren.Checked);
        _lanraVan.Dialog.GenerateDialog.ReplaceElementAmounts.SetValue(ChkElHoev.Checked);

        _lanraVan.Dialog.GenerateDialog.Mask.SetValue(TxtMasker.Text);
        // Stores the combo position, which GetDefaultsFromConfiguration range-checks and restores
        // as SelectedIndex.
        _lanraVan.Dialog.GenerateDialog.CodeColumn.SetValue(ComCodekolom.SelectedIndex);
    }

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);

        if (this.IsInDesignMode())
        {
            return;
        }

        // Runs after Init, so this overrides any stored value for copying measurement sheets when
        // the module is not licensed.
        if (!_licenseProvider.HeeftModuleMeten())
        {
            m_chkMeetstatenKopieren.Checked = false;
            m_chkMeetstatenKopieren.Enabled = false;
        }
    }

    private void ButOk_Click(object sender, EventArgs e)
    {
        try
        {
            if (m_RefBgr == null)
            {
                ToonMeldingStr(ProjectResources.TRA015078);
                return;
            }
            m_Masker = TxtMasker.Text;
            // Defaults are saved before BewaarInstellingen validates the selections, so they
            // persist even when that step throws and the dialog stays open.
            SaveDefaultsToConfiguration();
            BewaarInstellingen();
            // DialogResult is set only after every step succeeded, so on any caught exception the
            // dialog remains open and the caller sees no OK.
            m_AlleenSelectie = ChkUitslgese.Checked;
            DialogResult = DialogResult.OK;
            Close();
        }

        catch (OverflowException error)
        {
            _logger.LogError(error, "{melding}", error.Message);
            ToonMeldingStr(ProjectResources.TREOverflow);
            return;
        }
        catch (FormatException error)
        {
            _logger.LogError(error, "{melding}", error.Message);
            ToonMeldingStr(ProjectResources.TREFormat2);
            return;
        }
        catch (ArgumentException error)
        {
            _logger.LogError(error, "{melding}", error.Message);
            ToonMeldingStr(ProjectResources.TREArgument);
            return;
        }
    }

    private void BtnRefBegr_Click(object sender, EventArgs e)
    {
        // A null result or an outdated budget is ignored and the current reference is kept.
        m_NwRefBgr = _openBestandService.OpenReferentieBegroting(false, true);
        if (m_NwRefBgr != null && !m_NwRefBgr._Verouderd)
        {
            m_RefBgr = m_NwRefBgr;
            TxtRefBgr.Text = m_RefBgr._Begroting._Naam;
            // Writing the location back to the budget lets the next opening of this dialog find
            // the same reference budget.
            m_Bgr._ElementenBoekNaam = m_RefBgr.GeefLocatie();
        }
        // Brings the dialog back to the front after the open service returns.
        Activate();
    }

    private void ChkOverschr_CheckedChanged(object sender, EventArgs e)
    {
        if (!ChkOverschr.Checked)
        {
            ChkLegeEl.Enabled = false;
            ChkLegeEl.Checked = false;
            ChkElHoev.Enabled = false;
            ChkElHoev.Checked = false;
            m_chkMeetstatenKopieren.Enabled = false;
            m_chkMeetstatenKopieren.Checked = false;
        }
        else
        {
            // Re-checking overwrite only re-enables the dependent boxes; their earlier checked
            // states are not restored.
            ChkLegeEl.Enabled = true;
            ChkElHoev.Enabled = true;
            m_chkMeetstatenKopieren.Enabled = true;
        }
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
    /// Creates the controls, applies localized resources and wires three handlers: OK, the
    /// reference button and the overwrite checkbox. Cancel closes via its DialogResult alone, and
    /// the code-column list is sorted.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradBegrGenereerDlg));
        ChkUurloon = new System.Windows.Forms.CheckBox();
        ChkUitslgese = new System.Windows.Forms.CheckBox();
        ButAnnuleren = new System.Windows.Forms.Button();
        ButOk = new System.Windows.Forms.Button();
        label3 = new System.Windows.Forms.Label();
        TxtMasker = new System.Windows.Forms.TextBox();
        LabMasker = new System.Windows.Forms.Label();
        ChkNegeer = new System.Windows.Forms.CheckBox();
        BtnRefBegr = new System.Windows.Forms.Button();
        TxtRefBgr = new System.Windows.Forms.TextBox();
        ChkLegeEl = new System.Windows.Forms.CheckBox();
        ChkOverschr = new System.Windows.Forms.CheckBox();
        label1 = new System.Windows.Forms.Label();
        ComNivo = new System.Windows.Forms.ComboBox();
        LabCodekolom = new System.Windows.Forms.Label();
        ComCodekolom = new System.Windows.Forms.ComboBox();
        ChkElHoev = new System.Windows.Forms.CheckBox();
        m_chkMeetstatenKopieren = new System.Windows.Forms.CheckBox();
        SuspendLayout();
        // 
        // ChkUurloon
        // 
        resources.ApplyResources(ChkUurloon, "ChkUurloon");
        ChkUurloon.Name = "ChkUurloon";
        // 
        // ChkUitslgese
        // 
        resources.ApplyResources(ChkUitslgese, "ChkUitslgese");
        ChkUitslgese.Name = "ChkUitslgese";
        ChkUitslgese.TabStop = false;
        // 
        // ButAnnuleren
        // 
        resources.ApplyResources(ButAnnuleren, "ButAnnuleren");
        ButAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        ButAnnuleren.Name = "ButAnnuleren";
        // 
        // ButOk
        // 
        resources.ApplyResources(ButOk, "ButOk");
        ButOk.Name = "ButOk";
        ButOk.Click += new System.EventHandler(ButOk_Click);
        // 
        // label3
        // 
        resources.ApplyResources(label3, "label3");
        label3.Name = "label3";
        // 
        // TxtMasker
        // 
        resources.ApplyResources(TxtMasker, "TxtMasker");
        TxtMasker.Name = "TxtMasker";
        // 
        // LabMasker
        // 
        resources.ApplyResources(LabMasker, "LabMasker");
        LabMasker.Name = "LabMasker";
        // 
        // ChkNegeer
        // 
        resources.ApplyResources(ChkNegeer, "ChkNegeer");
        ChkNegeer.Name = "ChkNegeer";
        // 
        // BtnRefBegr
        // 
        resources.ApplyResources(BtnRefBegr, "BtnRefBegr");
        BtnRefBegr.Name = "BtnRefBegr";
        BtnRefBegr.Click += new System.EventHandler(BtnRefBegr_Click);
        // 
        // TxtRefBgr
        // 
        resources.ApplyResources(TxtRefBgr, "TxtRefBgr");
        TxtRefBgr.Name = "TxtRefBgr";
        TxtRefBgr.ReadOnly = true;
        // 
        // ChkLegeEl
        // 
        resources.ApplyResources(ChkLegeEl, "ChkLegeEl");
        ChkLegeEl.Name = "ChkLegeEl";
        // 
        // ChkOverschr
        // 
        resources.ApplyResources(ChkOverschr, "ChkOverschr");
        ChkOverschr.Name = "ChkOverschr";
        ChkOverschr.CheckedChanged += new System.EventHandler(ChkOverschr_CheckedChanged);
        // 
        // label1
        // 
        resources.ApplyResources(label1, "label1");
        label1.Name = "label1";
        // 
        // ComNivo
        // 
        ComNivo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(ComNivo, "ComNivo");
        ComNivo.Name = "ComNivo";
        // 
        // LabCodekolom
        // 
        resources.ApplyResources(LabCodekolom, "LabCodekolom");
        LabCodekolom.Name = "LabCodekolom";
        // 
        // ComCodekolom
        // 
        ComCodekolom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        resources.ApplyResources(ComCodekolom, "ComCodekolom");
        ComCodekolom.Name = "ComCodekolom";
        ComCodekolom.Sorted = true;
        // 
        // ChkElHoev
        // 
        resources.ApplyResources(ChkElHoev, "ChkElHoev");
        ChkElHoev.Name = "ChkElHoev";
        // 
        // m_chkMeetstatenKopieren
        // 
        resources.ApplyResources(m_chkMeetstatenKopieren, "m_chkMeetstatenKopieren");
        m_chkMeetstatenKopieren.Name = "m_chkMeetstatenKopieren";
        // 
        // TradBegrGenereerDlg
        // 
        resources.ApplyResources(this, "$this");
        Controls.Add(m_chkMeetstatenKopieren);
        Controls.Add(ChkElHoev);
        Controls.Add(label1);
        Controls.Add(ComNivo);
        Controls.Add(LabCodekolom);
        Controls.Add(ComCodekolom);
        Controls.Add(ChkOverschr);
        Controls.Add(ChkLegeEl);
        Controls.Add(BtnRefBegr);
        Controls.Add(TxtRefBgr);
        Controls.Add(ChkNegeer);
        Controls.Add(label3);
        Controls.Add(TxtMasker);
        Controls.Add(LabMasker);
        Controls.Add(ButAnnuleren);
        Controls.Add(ButOk);
        Controls.Add(ChkUurloon);
        Controls.Add(ChkUitslgese);
        Name = "TradBegrGenereerDlg";
        ResumeLayout(false);
        PerformLayout();

    }
}
