/*
 * Lets the user set up an update (actualiseren) of a table from a reference budget. The user
 * chooses which budget supplies the values, which text columns match rows, which columns get
 * updated, and a set of option flags. One constructor serves a child editor, where the reference
 * comes from the budget's price-book name or the browse button. The other serves a central editor,
 * where the reference comes from a combobox of open budgets or, through the outside radio button,
 * from a file. Both call Init, which fills the lists and then restores the last choices from the
 * LanraVan settings. On OK the choices are written back to those settings and exposed through the
 * public properties, the GeefDlgInstellingen array and the two index lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.BActualiseren;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Business.Interfaces;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma.Services;
using LanraVan;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Bewerkingen;

public class TradBegrActualiseerDlg : BDialog
{
    private readonly ILogger<TradBegrActualiseerDlg> _logger = IoC.ResolveLogger<TradBegrActualiseerDlg>();
    private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
    private readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();
    private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();

    private const string c_Actualiseer = "actualiseer";
    /// <summary>
    /// Put in VergelijkingsKolomIndexes when the extra combobox shows its second fixed entry. The
    /// other fixed entry is stored as -1.
    /// </summary>
    private const int c_AlleAdmiCodesIndex = -2;

    /// <summary>
    /// Tracks whether the last press of BtnAanUit ticked all columns. It starts false whatever the
    /// ticked states loaded from the settings are, so the first press ticks everything.
    /// </summary>
    private bool m_AllesAan;
    private RadioButton m_rbBuiten;
    private RadioButton m_rbBinnen;
    private Panel panel3;
    private ComboBox m_cbProjectBegrotingen;
    private Label m_lblRefBgr;
    private Button ButOk;
    private TextBox TxtMasker;
    private Label LabMasker;
    private TextBox TxtRefBgr;
    private Button BtnRefBegr;
    private CheckBox Chkuitslgese;
    private CheckBox ChkNegeer;
    private Label LabCodekolom;
    private ComboBox m_cbxVergelijkingscode;
    private Label label3;
    private CheckBox ChkUurloon;
    private CheckBox ChkKostenPost;
    private bool m_AlleenSelectie;
    private CheckedListBox m_clbActualiseerKolommen;
    private CheckBox ChkStuurcode;
    private Button BtnAanUit;
    private readonly TalviNix.BL.IBegroting m_Begroting;
    /// <summary>
    /// Filled by BewaarInstellingen: 0 ChkNegeer, 1 Chkuitslgese, 2 ChkStuurcode, 3 ChkUurloon, 4
    /// ChkKostenPost, 5 m_cbxActHoeveelheden, 6 m_cbxActualiseerLevBrutoPrijs.
    /// </summary>
    private readonly bool[] m_DlgInstellingen = new bool[7];
    protected IFCTabel m_Tabel;
    private Panel panel1;
    /// <summary>
    /// Holds the reference budget of whichever source is not active. RbBuiten_CheckedChanged swaps
    /// it with ReferentieBegroting, so switching back restores the earlier choice.
    /// </summary>
    private IBegrotingDb m_RefBgrAlt;
    private Label label2;
    private Panel panel2;
    private Label label4;
    private Button ButAnnuleren;
    private IEnumerable<ActualiseerbareKolom> ActualiseerbareKolommen;
    private Label label1;
    private ComboBox m_cbxVergelijkingscodeExtra;
    private CheckBox m_cbxActHoeveelheden;
    private CheckBox m_cbxActualiseerLevBrutoPrijs;

    /// <summary>
    /// Name of table column 17. List items whose display name occurs in it decide whether
    /// ChkUurloon may be ticked.
    /// </summary>
    private string m_UurloonCodeKolomNaam;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// Indien true dan is het aangevinkt bepalen welke artikelen bijgewerkt worden
    /// </summary>
    public bool AlleenSelectie
    {
        get => m_AlleenSelectie;
        set => m_AlleenSelectie = value;
    }

    /// <summary>
    /// De begroting waarmee actualiseerd gaat worden
    /// </summary>
    public IBegrotingDb ReferentieBegroting { get; private set; }

    /// <summary>
    /// De tags die niet geactualiseerd mogen worden
    /// </summary>
    public string Masker { get; private set; }

    /// <summary>
    /// Nummer van de kolom waarop de referentie begroting gesorteerd is
    /// </summary>
    public int SorteerKolom { get; private set; }

    /// <summary>
    /// Lijst met kolomindexes waarmee actualiseerd wordt.
    /// </summary>
    public List<int> VergelijkingsKolomIndexes { get; } = new List<int>();
    
    /// <summary>
    /// Lijst met kolomindexen die geactualiseerd kunnen worden
    /// </summary>
    public List<int> ActualiseerKolomIndexes { get; } = new List<int>();


    /// <summary>A default constructor.</summary>
    public TradBegrActualiseerDlg()
    {
        InitializeComponent();
    }

    /// <summary>Constructor for a local (child) editor/browser.</summary>
    /// <param name="begroting"></param>
    /// <param name="tabel"></param>
    /// <param name="selAan"></param>
    public TradBegrActualiseerDlg(TalviNix.BL.IBegroting begroting, IFCTabel tabel, bool selAan)
    {
        InitializeComponent();
        m_Begroting = begroting;
        m_Tabel = tabel;
        // The selection option can be ticked only when the caller passes selAan true; otherwise it
        // stays unticked and disabled.
        Chkuitslgese.Checked = selAan;
        (Chkuitslgese).Enabled = selAan;
        // With the source radio buttons hidden, neither is checked, so
        // GetDefaultsFromConfiguration writes the price-book budget straight into
        // ReferentieBegroting.
        m_rbBinnen.Visible = false;
        m_rbBuiten.Visible = false;
        m_cbProjectBegrotingen.Visible = false;
        m_lblRefBgr.Visible = false;
        Init();
    }

    /// <summary>Constructor for a central editor/browser.</summary>
    /// <param name="tabel">Het actieve Tabel-object waarop geactualiseerd gaat worden.</param>
    /// <param name="bgrDBlijst">De lijst met openstaande begrotingen/progressen/ruimtestaten waaruit de referentiebegroting gekozen mag worden.</param>
    public TradBegrActualiseerDlg(IFCTabel tabel, IList<IBegrotingDb> bgrDBlijst)
    {
        InitializeComponent();
        m_Tabel = tabel;
        (Chkuitslgese).Enabled = (Chkuitslgese).Visible = false;
        // The hidden selection checkbox leaves its spot free, so ChkStuurcode moves into it.
        ChkStuurcode.Location = Chkuitslgese.Location;
        // Inside mode is the start state. It makes GetDefaultsFromConfiguration store the
        // price-book budget in m_RefBgrAlt instead of ReferentieBegroting.
        m_rbBinnen.Checked = true;
        BtnRefBegr.Enabled = false;
        TxtRefBgr.Visible = false;
        IBegrotingDb begrotingTmp = null;
        // Only BegrotingDb instances are listed. Assigning a data source with items selects one
        // and raises SelectedIndexChanged, so CbProjectBegrotingen_SelectedIndexChanged can
        // already set ReferentieBegroting here.
        m_cbProjectBegrotingen.DataSource = bgrDBlijst.OfType<BegrotingDb>().ToList();
        m_cbProjectBegrotingen.DisplayMember = "_Naam";

        // When several budgets have _TotaalIndicatie 1, the last one wins for both m_Begroting and
        // the preselected item. If none has it, m_Begroting stays null and no price-book reference
        // is loaded later.
        foreach (var bgr in bgrDBlijst)
        {
            if (bgr._Begroting._TotaalIndicatie == 1)
            {
                m_Begroting = bgr._Begroting;
                begrotingTmp = bgr;
            }
        }

        if (m_cbProjectBegrotingen.Items.Count > 0)
        {
            if (begrotingTmp == null)
            {
                m_cbProjectBegrotingen.SelectedIndex = 0;
            }
            else
            {
                m_cbProjectBegrotingen.SelectedItem = begrotingTmp;
            }
        }

        Init();
    }


    /// <summary>
    /// Verkrijg de instellingen van de opties van de tradbegractualiseerdlg
    /// </summary>
    /// <returns>een array boolean met de opties</returns>
    public bool[] GeefDlgInstellingen()
    {
        // Returns the array itself, not a copy. It is filled only once OK reaches
        // BewaarInstellingen; before that all seven entries are false.
        return m_DlgInstellingen;
    }

    private void Init()
    {
        // Order matters: the column 17 name and the updatable columns must exist before
        // VulComboboxen. The comboboxes must be filled before GetDefaultsFromConfiguration selects
        // saved indexes in them.
        m_UurloonCodeKolomNaam = m_Tabel.KolomNaam(17);
        ActualiseerbareKolommen = ActualiseerbareKolom.GeefKolommen(m_Tabel);
        VulComboboxen(Get_lanraVan());
        GetDefaultsFromConfiguration();
    }

    protected ILanraVan Get_lanraVan()
    {
        return _lanraVan;
    }

    protected void VulComboboxen(ILanraVan _lanraVan)
    {
        // The extra combobox gets two fixed entries, one prefixed with an underscore.
        // BewaarInstellingen recognises them by exact text, so the prefix must match there too.
        m_cbxVergelijkingscode.Items.Add(ProjectResources.TRE7135);
        m_cbxVergelijkingscodeExtra.Items.Add("_" + ProjectResources.TRE7134);
        m_cbxVergelijkingscodeExtra.Items.Add(ProjectResources.TRE7135);

        for (int i = 0; i < m_Tabel.AantalKolommen(); i++)
        {
            // Only text columns qualify, and column 17 is left out of both lists.
            if (m_Tabel.KolomDatatype(i)._Datatype == EDatatype.Tekst && !i.Equals(17))
            {
                var item = m_Tabel.KolomNaam(i);
                m_cbxVergelijkingscode.Items.Add(item);
                m_cbxVergelijkingscodeExtra.Items.Add(item);
            }
        }

        foreach (var kolom in ActualiseerbareKolommen)
        {
            int index = m_clbActualiseerKolommen.Items.Add(kolom.DisplayNaam);
            // A column not yet present in the settings starts unticked.
            bool aangevinkt = _lanraVan.Dialog.UpdateDialog.CheckUpdateColumns.Values.GetValue(kolom.InstellingenNaam, false);
            m_clbActualiseerKolommen.SetItemChecked(index, aangevinkt);
            // When this display name occurs in the column 17 name, its ticked state decides
            // whether ChkUurloon is enabled.
            if (m_UurloonCodeKolomNaam.Occurs(kolom.DisplayNaam) > 0)
                ZetCheckBoxUurloon(aangevinkt);
        }
    }

    /// <summary>
    /// Enabled follows check. Disabling also clears the box, so the uurloon option cannot stay
    /// ticked once its column is unticked here.
    /// </summary>
    private void ZetCheckBoxUurloon(bool check)
    {
        ChkUurloon.Enabled = check;
        if (!check)
            ChkUurloon.Checked = false;
    }

    /// <summary>
    /// Sla de keuzes van de ActualiseerDialoog op in de configuratie
    /// </summary>
    private void SaveDefaultsToConfiguration()
    {
        // _RegSubKey gets the same value as in GetDefaultsFromConfiguration before any setting is
        // written.
        _RegSubKey = c_Actualiseer;

        // 1.1 Sla de keuzes op :
        _lanraVan.Dialog.UpdateDialog.CodeColumn.SetValue(m_cbxVergelijkingscode.SelectedIndex, "User");
        _lanraVan.Dialog.UpdateDialog.CodeColumnExtra.SetValue(m_cbxVergelijkingscodeExtra.SelectedIndex, "User");

        // 1.2 De te actualiseren kolommen
        foreach (var colItem in m_clbActualiseerKolommen.Items)
        {
            // Items are matched back to their ActualiseerbareKolom by display text, and an item
            // without a match is skipped. The setting is keyed by InstellingenNaam, not by list
            // position.
            string displayNaam = m_clbActualiseerKolommen.GetItemText(colItem);
            ActualiseerbareKolom kolom = ActualiseerbareKolommen.FirstOrDefault(k => k.DisplayNaam == displayNaam);
            if (kolom == null)
                continue;
            // IndexOf finds the first equal item, so two items with the same text would both
            // report the first one's checked state.
            int index = m_clbActualiseerKolommen.Items.IndexOf(colItem);
            bool aangevinkt = m_clbActualiseerKolommen.GetItemChecked(index);
            _lanraVan.Dialog.UpdateDialog.CheckUpdateColumns.AddOrUpdate(kolom.InstellingenNaam, aangevinkt, "User");
        }

        _lanraVan.Dialog.UpdateDialog.UpdateAmounts.SetValue(m_cbxActHoeveelheden.Checked, "User");
        _lanraVan.Dialog.UpdateDialog.Mask.SetValue(TxtMasker.Text, "User");
        _lanraVan.Dialog.UpdateDialog.IgnoreCase.SetValue(ChkNegeer.Checked, "User");
        _lanraVan.Dialog.UpdateDialog.UpdateUurloon.SetValue(ChkUurloon.Checked, "User");
        _lanraVan.Dialog.UpdateDialog.UpdateKostenpost.SetValue(ChkKostenPost.Checked, "User");
        _lanraVan.Dialog.UpdateDialog.UpdateStuurcode.SetValue(ChkStuurcode.Checked, "User");
        _lanraVan.Dialog.UpdateDialog.UpdateSupplierBrutoPrijs.SetValue(m_cbxActualiseerLevBrutoPrijs.Checked, "User");
    }


    /// <summary>
    /// Haal de ActualisatieDialogInstellingen op uit de configuratie
    /// </summary>
    private void GetDefaultsFromConfiguration()
    {
        _RegSubKey = c_Actualiseer;
        // The default match column is the combobox position of the name of column 0 from
        // BBegrotingsRegel.GeefKolomNaam. FindString matches the first item that starts with that
        // text.
        int indexDefault = m_cbxVergelijkingscode.FindString(TalviNix.BL.BBegrotingsRegel.GeefKolomNaam(0));
        const int indexExtraDefault = 0; // default voor "----"

        // init de dialog met de opgeslagen waarden
        int index = _lanraVan.Dialog.UpdateDialog.CodeColumn.Value.GetValueOrDefault(indexDefault);
        int indexExtra = _lanraVan.Dialog.UpdateDialog.CodeColumnExtra.Value.GetValueOrDefault(indexExtraDefault);

        // The saved value is an index, not a name, so it only points at the same column while the
        // sorted combobox holds the same items in the same order; an index outside the list falls
        // back to the default.
        if (index < 0 || index >= m_cbxVergelijkingscode.Items.Count)
            index = indexDefault;
        if (indexExtra < 0 || indexExtra >= m_cbxVergelijkingscodeExtra.Items.Count)
            indexExtra = indexExtraDefault;
        m_cbxVergelijkingscode.SelectedItem = m_cbxVergelijkingscode.Items[index];
        m_cbxVergelijkingscodeExtra.SelectedItem = m_cbxVergelijkingscodeExtra.Items[indexExtra];

        // A missing mask becomes an empty text.
        TxtMasker.Text = _lanraVan.Dialog.UpdateDialog.Mask.Value ?? string.Empty;

        // Probeer de referentiebegroting te openen
        string naamReferentieBegroting = string.Empty;
        // The starting reference is the budget named by the current budget's _PrijzenBoekNaam.
        // With no current budget or an empty name, nothing is opened.
        if (m_Begroting != null)
            naamReferentieBegroting = m_Begroting._PrijzenBoekNaam;

        IBegrotingDb refBesteksDb = null;
        if (!string.IsNullOrEmpty(naamReferentieBegroting))
        {
            refBesteksDb = _begrotingFactory.GeefBegrotingNoException(naamReferentieBegroting, true, out _);
        }

        if (refBesteksDb != null)
        {
            // Used only when the budget is not already open in an editor child.
            var refBesteksEBestandMode = BGridChild.EBestandMode.Normaal | BGridChild.EBestandMode.AlleenLezen;
            // An editor child that already shows this budget is reused instead of opening the file
            // again. In both paths the result goes to ReferentieBegroting when inside mode is off
            // and to m_RefBgrAlt when it is on.
            var refBesteksChild = _client.ZoekBegrChild(refBesteksDb);
            if (refBesteksChild != null)
            {
                var gridUi = refBesteksChild._BegrotingUi;
                if (m_rbBinnen.Checked == false)
                    ReferentieBegroting = gridUi._BegrotingDb;
                else
                    m_RefBgrAlt = gridUi._BegrotingDb;
                TxtRefBgr.Text = gridUi._BegrotingDb._Begroting._Naam;
            }
            else if (_openBestandService.OpenTradBegroting(ref refBesteksDb, refBesteksEBestandMode, laatZien: false))
            {
                TxtRefBgr.Text = refBesteksDb._Begroting._Naam;
                if (m_rbBinnen.Checked == false)
                {
                    this.ReferentieBegroting = refBesteksDb;
                }
                else
                {
                    m_RefBgrAlt = refBesteksDb;
                }
            }
        }

        // Absent settings default to off for quantities, uurloon and supplier gross price. They
        // default to on for ignore-case, cost item and stuurcode.
        m_cbxActHoeveelheden.Checked = _lanraVan.Dialog.UpdateDialog.UpdateAmounts.Value.GetValueOrDefault();
        ChkNegeer.Checked = _lanraVan.Dialog.UpdateDialog.IgnoreCase.Value.GetValueOrDefault(true);
        ChkUurloon.Checked = _lanraVan.Dialog.UpdateDialog.UpdateUurloon.Value.GetValueOrDefault();
        ChkKostenPost.Checked = _lanraVan.Dialog.UpdateDialog.UpdateKostenpost.Value.GetValueOrDefault(true);
        ChkStuurcode.Checked = _lanraVan.Dialog.UpdateDialog.UpdateStuurcode.Value.GetValueOrDefault(true);
        m_cbxActualiseerLevBrutoPrijs.Checked = _lanraVan.Dialog.UpdateDialog.UpdateSupplierBrutoPrijs.Value.GetValueOrDefault();
    }

    /// <summary>
    /// Bewaar de instellingen van de tradactualiseerdialog
    /// </summary>
    private void BewaarInstellingen()
    {
        m_DlgInstellingen[2] = ChkStuurcode.Checked;
        m_DlgInstellingen[0] = ChkNegeer.Checked;
        m_DlgInstellingen[4] = ChkKostenPost.Checked;
        m_DlgInstellingen[3] = ChkUurloon.Checked;
        m_DlgInstellingen[1] = Chkuitslgese.Checked;
        m_DlgInstellingen[5] = m_cbxActHoeveelheden.Checked;
        m_DlgInstellingen[6] = m_cbxActualiseerLevBrutoPrijs.Checked;

        // 'Alle admincodes' 'Geen admincodes' kan door gebruiker geselecteerd worden.
        string naam = m_cbxVergelijkingscodeExtra.Text;
        int index;
        if (naam == "_" + ProjectResources.TRE7134)
            index = -1; // Geen Admincode ----
        else if (naam == ProjectResources.TRE7135)
            index = c_AlleAdmiCodesIndex; // Alle Admincodes
        else
            index = m_Tabel.KolomIndex(naam);

        VergelijkingsKolomIndexes.Add(index);

        // Only ticked items count, and each is translated to its GegevenNr through the
        // display-text match.
        foreach (var displayObj in m_clbActualiseerKolommen.CheckedItems)
        {
            naam = m_clbActualiseerKolommen.GetItemText(displayObj);
            var kolom = ActualiseerbareKolommen.FirstOrDefault(k => k.DisplayNaam == naam);
            if (kolom == null)
                continue;
            // A column with GegevenNr -82 adds 83 just before -82 itself. For example, ticking
            // only that column yields the list [83, -82].
            if (kolom.GegevenNr == -82)
                ActualiseerKolomIndexes.Add(83);
            ActualiseerKolomIndexes.Add(kolom.GegevenNr);
        }
    }

    #region Event handlers

    private void ButtonOk_Click(object sender, EventArgs e)
    {
        try
        {
            // Without a reference budget a message is shown and the dialog stays open.
            if (ReferentieBegroting == null)
            {
                ToonMeldingStr(ProjectResources.TRA015012252);
                return;
            }

            // Settings are saved first, then the outputs are filled. An overflow, format or
            // argument error in any of these steps is logged and reported, and the dialog stays
            // open without result OK.
            SaveDefaultsToConfiguration();

            BewaarInstellingen();

            Masker = TxtMasker.Text;
            // SorteerKolom is the table index of the name chosen in the match combobox.
            SorteerKolom = m_Tabel.KolomIndex(m_cbxVergelijkingscode.SelectedItem.ToString());
            // Copies the checkbox into the AlleenSelectie property for the caller.
            m_AlleenSelectie = Chkuitslgese.Checked;

            DialogResult = DialogResult.OK;
            Close();
        }
        catch (OverflowException ex)
        {
            _logger.LogError(ex, "{melding}", ex.Message);
            ToonMeldingStr(ProjectResources.TREOverflow);
        }
        catch (FormatException ex)
        {
            _logger.LogError(ex, "{melding}", ex.Message);
            ToonMeldingStr(ProjectResources.TREFormat2);
        }
        catch (ArgumentException ex)
        {
            _logger.LogError(ex, "{melding}", ex.Message);
            ToonMeldingStr(ProjectResources.TREArgument);
        }
    }

    /// <summary>
    /// Handler code voor het opzoeken van de referentiebegroting.
    /// </summary>
    private void ButtonReferentieBegroting_Click(object sender, EventArgs e)
    {
        // Toon de dialog om een begroting die op schijf staat te openen
        IBegrotingDb besteksDb = _openBestandService.OpenReferentieBegroting(false, true);
        // A cancelled pick (null) or a budget with _Verouderd set leaves the current reference
        // unchanged.
        if (besteksDb != null && !besteksDb._Verouderd)
        {
            ReferentieBegroting = besteksDb;
            TxtRefBgr.Text = ReferentieBegroting._Begroting._Naam;
        }
        // Brings the dialog back to the front after the file dialog closes.
        Activate();
    }

    private void ButtonAnnuleren_Click(object sender, EventArgs e)
    {
        // ButAnnuleren has DialogResult Cancel, so the caller sees Cancel when this closes the
        // form.
        Close();
    }

    private void ButtonAanUit_Click(object sender, EventArgs e)
    {
        // The first branch ticks every item and enables ChkUurloon. Each tick raises ItemCheck, so
        // CorrigeerChkUurloon runs for every item as well.
        if (!m_AllesAan)
        {
            int count = m_clbActualiseerKolommen.Items.Count;
            for (int i = 0; i < count; i++)
            {
                m_clbActualiseerKolommen.SetItemChecked(i, true);
            }

            m_AllesAan = true;
            BtnAanUit.Text = ProjectResources.TRA015073;
            ChkUurloon.Enabled = true;

            return;
        }

        // The second branch unticks the ticked items, then clears and disables ChkUurloon
        // regardless of what ItemCheck set.
        var items = m_clbActualiseerKolommen.CheckedIndices;

        foreach (int index in items)
        {
            m_clbActualiseerKolommen.SetItemChecked(index, false);
        }

        m_AllesAan = false;
        BtnAanUit.Text = ProjectResources.TRA015074;
        ChkUurloon.Checked = false;
        ChkUurloon.Enabled = false;
    }

    /// <summary>
    /// ItemCheck is raised before the new state is applied. GetItemChecked therefore returns the
    /// old state, and its negation is the state the item is about to take.
    /// </summary>
    private void CorrigeerChkUurloon(object sender, ItemCheckEventArgs e)
    {
        // The item being toggled is e.Index (it need not be the selected one).
        object selectie = m_clbActualiseerKolommen.Items[e.Index];
        string naam = m_clbActualiseerKolommen.GetItemText(selectie);

        if (m_UurloonCodeKolomNaam.Occurs(naam) > 0)
        {
            bool check = m_clbActualiseerKolommen.GetItemChecked(e.Index);
            ZetCheckBoxUurloon(!check);
        }
    }

    /// <summary>
    /// CheckedChanged fires both when m_rbBuiten becomes ticked and when it becomes unticked, which
    /// happens when m_rbBinnen is ticked. Each branch swaps the active and stored references.
    /// </summary>
    private void RbBuiten_CheckedChanged(object sender, EventArgs e)
    {
        try
        {
            if (m_rbBuiten.Checked)
            {
                BtnRefBegr.Enabled = true;
                m_cbProjectBegrotingen.Visible = false;
                TxtRefBgr.Visible = true;
                ReferentieBegroting = m_RefBgrAlt;
                return;
            }

            BtnRefBegr.Enabled = false;
            TxtRefBgr.Visible = false;
            m_cbProjectBegrotingen.Visible = true;
            // Keeps the outside choice in m_RefBgrAlt, then takes the combobox budget and reads it
            // in when its _Stu is still null.
            m_RefBgrAlt = ReferentieBegroting;
            using (new BZandloper())
            {
                _bucStatusbar.StatusbarMsg(ProjectResources.TRA015012253);
                ReferentieBegroting = m_cbProjectBegrotingen.SelectedItem as BegrotingDb;

                if (ReferentieBegroting?._Begroting._Stu == null)
                    ReferentieBegroting?.Inlezen();
            }
        }
        catch (Exception exception)
        {
            _logger.LogError(exception, "{melding}", exception.Message);
            _client.ToonMenuExceptionMelding(sender, exception);
        }
        finally
        {
            // The status message set above is cleared on every path, also after an error.
            _bucStatusbar.StatusbarMsg(string.Empty);
        }
    }

    private void CbProjectBegrotingen_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Reloads the chosen budget from its location through the factory. If that yields null,
        // the earlier reference stays.
        var refBesteksDb = m_cbProjectBegrotingen.SelectedItem as IBegrotingDb;
        refBesteksDb = _begrotingFactory.GeefBegrotingNoException(refBesteksDb.GeefLocatie(), true, out _);
        if (refBesteksDb == null)
            return;

        // Probeer de referentiebegroting te openen
        ReferentieBegroting = null;
        var refBesteksChild = _client.ZoekBegrChild(refBesteksDb);
        if (refBesteksChild != null)
        {
            var gridUi = refBesteksChild._BegrotingUi;
            this.ReferentieBegroting = gridUi._BegrotingDb;
        }
        else if (_openBestandService.OpenTradBegroting(ref refBesteksDb, BGridChild.EBestandMode.AlleenLezen, laatZien: false))
        {
            this.ReferentieBegroting = refBesteksDb;
        }
    }

    #endregion Event handlers

    #region Windows Form Designer generated code

    /// <summary>
    /// Disposes the designer container only during managed disposal, then lets the base form
    /// dispose itself.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(TradBegrActualiseerDlg));
      this.ButOk = new Button();
      this.TxtMasker = new TextBox();
      this.LabMasker = new Label();
      this.TxtRefBgr = new TextBox();
      this.BtnRefBegr = new Button();
      this.Chkuitslgese = new CheckBox();
      this.ChkNegeer = new CheckBox();
      this.LabCodekolom = new Label();
      this.m_cbxVergelijkingscode = new ComboBox();
      this.m_clbActualiseerKolommen = new CheckedListBox();
      this.ChkUurloon = new CheckBox();
      this.label3 = new Label();
      this.ChkKostenPost = new CheckBox();
      this.ChkStuurcode = new CheckBox();
      this.BtnAanUit = new Button();
      this.panel1 = new Panel();
      this.label1 = new Label();
      this.m_cbxVergelijkingscodeExtra = new ComboBox();
      this.label2 = new Label();
      this.panel2 = new Panel();
      this.m_cbxActualiseerLevBrutoPrijs = new CheckBox();
      this.m_cbxActHoeveelheden = new CheckBox();
      this.label4 = new Label();
      this.ButAnnuleren = new Button();
      this.m_rbBinnen = new RadioButton();
      this.m_rbBuiten = new RadioButton();
      this.panel3 = new Panel();
      this.m_lblRefBgr = new Label();
      this.m_cbProjectBegrotingen = new ComboBox();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();

      resources.ApplyResources(this.ButOk, "ButOk");
      this.ButOk.Name = "ButOk";
      this.ButOk.Click += (this.ButtonOk_Click);

      resources.ApplyResources(this.TxtMasker, "TxtMasker");
      this.TxtMasker.Name = "TxtMasker";

      resources.ApplyResources(this.LabMasker, "LabMasker");
      this.LabMasker.Name = "LabMasker";

      resources.ApplyResources(this.TxtRefBgr, "TxtRefBgr");
      this.TxtRefBgr.Name = "TxtRefBgr";
      this.TxtRefBgr.ReadOnly = true;

      resources.ApplyResources(this.BtnRefBegr, "BtnRefBegr");
      this.BtnRefBegr.Name = "BtnRefBegr";
      this.BtnRefBegr.Click += (this.ButtonReferentieBegroting_Click);

      resources.ApplyResources(this.Chkuitslgese, "Chkuitslgese");
      this.Chkuitslgese.Name = "Chkuitslgese";

      resources.ApplyResources(this.ChkNegeer, "ChkNegeer");
      this.ChkNegeer.Name = "ChkNegeer";

      resources.ApplyResources(this.LabCodekolom, "LabCodekolom");
      this.LabCodekolom.Name = "LabCodekolom";

      resources.ApplyResources(this.m_cbxVergelijkingscode, "m_cbxVergelijkingscode");
      this.m_cbxVergelijkingscode.DropDownStyle = ComboBoxStyle.DropDownList;
      this.m_cbxVergelijkingscode.Name = "m_cbxVergelijkingscode";
      this.m_cbxVergelijkingscode.Sorted = true;

      resources.ApplyResources(this.m_clbActualiseerKolommen, "m_clbActualiseerKolommen");
      this.m_clbActualiseerKolommen.CheckOnClick = true;
      this.m_clbActualiseerKolommen.Name = "m_clbActualiseerKolommen";
      this.m_clbActualiseerKolommen.Sorted = true;
      this.m_clbActualiseerKolommen.ItemCheck += this.CorrigeerChkUurloon;

      resources.ApplyResources(this.ChkUurloon, "ChkUurloon");
      this.ChkUurloon.Name = "ChkUurloon";

      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";

      resources.ApplyResources(this.ChkKostenPost, "ChkKostenPost");
      this.ChkKostenPost.Name = "ChkKostenPost";

      resources.ApplyResources(this.ChkStuurcode, "ChkStuurcode");
      this.ChkStuurcode.Name = "ChkStuurcode";

      resources.ApplyResources(this.BtnAanUit, "BtnAanUit");
      this.BtnAanUit.Name = "BtnAanUit";
      this.BtnAanUit.Click += (this.ButtonAanUit_Click);

      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.m_cbxVergelijkingscodeExtra);
      this.panel1.Controls.Add(this.ChkNegeer);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.m_cbxVergelijkingscode);
      this.panel1.Controls.Add(this.TxtMasker);
      this.panel1.Controls.Add(this.LabCodekolom);
      this.panel1.Controls.Add(this.LabMasker);
      this.panel1.Name = "panel1";

      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";

      resources.ApplyResources(this.m_cbxVergelijkingscodeExtra, "m_cbxVergelijkingscodeExtra");
      this.m_cbxVergelijkingscodeExtra.DropDownStyle = ComboBoxStyle.DropDownList;
      this.m_cbxVergelijkingscodeExtra.Name = "m_cbxVergelijkingscodeExtra";
      this.m_cbxVergelijkingscodeExtra.Sorted = true;

      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";

      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Controls.Add(this.m_cbxActualiseerLevBrutoPrijs);
      this.panel2.Controls.Add(this.m_cbxActHoeveelheden);
      this.panel2.Controls.Add(this.m_clbActualiseerKolommen);
      this.panel2.Controls.Add(this.label4);
      this.panel2.Controls.Add(this.BtnAanUit);
      this.panel2.Controls.Add(this.ChkStuurcode);
      this.panel2.Controls.Add(this.ChkKostenPost);
      this.panel2.Controls.Add(this.Chkuitslgese);
      this.panel2.Controls.Add(this.ChkUurloon);
      this.panel2.Name = "panel2";

      resources.ApplyResources(this.m_cbxActualiseerLevBrutoPrijs, "m_cbxActualiseerLevBrutoPrijs");
      this.m_cbxActualiseerLevBrutoPrijs.Name = "m_cbxActualiseerLevBrutoPrijs";

      resources.ApplyResources(this.m_cbxActHoeveelheden, "m_cbxActHoeveelheden");
      this.m_cbxActHoeveelheden.Name = "m_cbxActHoeveelheden";

      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";

      resources.ApplyResources(this.ButAnnuleren, "ButAnnuleren");
      this.ButAnnuleren.DialogResult = DialogResult.Cancel;
      this.ButAnnuleren.Name = "ButAnnuleren";

      resources.ApplyResources(this.m_rbBinnen, "m_rbBinnen");
      this.m_rbBinnen.Name = "m_rbBinnen";
      this.m_rbBinnen.TabStop = true;
      this.m_rbBinnen.UseVisualStyleBackColor = true;

      resources.ApplyResources(this.m_rbBuiten, "m_rbBuiten");
      this.m_rbBuiten.Name = "m_rbBuiten";
      this.m_rbBuiten.TabStop = true;
      this.m_rbBuiten.UseVisualStyleBackColor = true;
      this.m_rbBuiten.CheckedChanged += new EventHandler(this.RbBuiten_CheckedChanged);

      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Controls.Add(this.m_lblRefBgr);
      this.panel3.Controls.Add(this.m_cbProjectBegrotingen);
      this.panel3.Controls.Add(this.BtnRefBegr);
      this.panel3.Controls.Add(this.m_rbBuiten);
      this.panel3.Controls.Add(this.TxtRefBgr);
      this.panel3.Controls.Add(this.m_rbBinnen);
      this.panel3.Name = "panel3";

      resources.ApplyResources(this.m_lblRefBgr, "m_lblRefBgr");
      this.m_lblRefBgr.Name = "m_lblRefBgr";

      resources.ApplyResources(this.m_cbProjectBegrotingen, "m_cbProjectBegrotingen");
      this.m_cbProjectBegrotingen.DropDownStyle = ComboBoxStyle.DropDownList;
      this.m_cbProjectBegrotingen.FormattingEnabled = true;
      this.m_cbProjectBegrotingen.Name = "m_cbProjectBegrotingen";
      this.m_cbProjectBegrotingen.SelectedIndexChanged += new EventHandler(this.CbProjectBegrotingen_SelectedIndexChanged);

      this.AcceptButton = this.ButOk;
      resources.ApplyResources(this, "$this");
      this.CancelButton = this.ButAnnuleren;
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.ButAnnuleren);
      this.Controls.Add(this.ButOk);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.panel2);
      this.FormBorderStyle = FormBorderStyle.FixedSingle;
      this.Name = "TradBegrActualiseerDlg";
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    #endregion
}
