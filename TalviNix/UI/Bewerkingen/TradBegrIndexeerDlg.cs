/*
 * Dialog that loads index settings from the `_lanraVan.Dialog.Index` configuration entries, lets
 * the user change them, and writes them back when OK is pressed. The constructor builds the
 * code-column list, binds it to the combo box and then loads the stored values. Choosing a column
 * stores its number in `m_EnNum` and shows or hides the mask controls. On Load, the selection-only
 * checkbox and the material radio buttons set which percentage editors are enabled.
 * `BewaarAllesInRegistry` later writes every control's value back as a "User" value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using LanraVan;
using Microsoft.Extensions.Logging;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.Runtime.Versioning;

namespace TalviNix.UI.Bewerkingen;

[SupportedOSPlatform("windows")]
public partial class TradBegrIndexeerDlg : BDialog
{
    /// <summary>
    /// Immutable combo entry holding a column number, its display name and its position in the list
    /// when it was added.
    /// </summary>
    public struct SComboitems(int num, string oms, int cindex)
    {
        #region Properties

        private readonly int m_Nummer = num;
        public int _Nummer => m_Nummer;

        private readonly string m_Omschrijving = oms;
        public string _Omschrijving => m_Omschrijving;

        private readonly int m_ComboIndex = cindex;
        public int _ComboIndex => m_ComboIndex;

        #endregion
    }
    #region Privé-velden
        
    private readonly ILogger<TradBegrIndexeerDlg> _logger = IoC.ResolveLogger<TradBegrIndexeerDlg>();

    /// <nodoc />
    public bool _AlleenSelectie { get => m_AlleenSelectie; set => m_AlleenSelectie = value; }

    private bool m_AlleenSelectie;
    /// <summary>
    /// Number of the chosen code column, saved as `FieldNumber`; 99 means the "not applicable"
    /// entry.
    /// </summary>
    private int m_EnNum;
    /// <summary>
    /// Backing list bound as the combo's `DataSource`; it is cleared and refilled by
    /// `VulIndexArray`.
    /// </summary>
    private readonly List<SComboitems> m_IndexArray = [];

    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="TradBegrIndexeerDlg"/> class.
    /// </summary>
    /// <param name="alleenLezen">Wijzigen van deze dialoog wel of niet toestaan.</param>
    public TradBegrIndexeerDlg(bool alleenLezen)
    {
        InitializeComponent();
        VulCombobox();

        // Must follow `VulCombobox`: the stored code-column index is checked against the combo's
        // item count, which exists only after binding.
        HaalAllesUitdeRegistry();

        if (alleenLezen)
        {
            // In read-only mode nothing can be saved, because OK is disabled; cancel still closes
            // the dialog.
            ButOk.Enabled = false;
        }
    }

    #region Methoden

    private void VulCombobox()
    {
        ComCodekolom.Items.Clear();

        // The list is filled before binding, so the combo sees all entries when `DataSource` is
        // set.
        VulIndexArray();

        ComCodekolom.DataSource = m_IndexArray;
        // These strings must match the `SComboitems` property names; renaming the properties
        // breaks the display and value binding without a compile error.
        ComCodekolom.DisplayMember = "_Omschrijving";
        ComCodekolom.ValueMember = "_Nummer";
        // Preselects the name of column 0; `HaalAllesUitdeRegistry` then sets the final
        // `SelectedIndex`.
        ComCodekolom.Text = BL.BBegrotingsRegel.GeefKolomNaam(0);
    }

    private void BepaalMaskerVisibilteit(int ennum)
    {
        // 99 is the number of the "not applicable" entry; with it selected, the mask, its label
        // and the case option are hidden.
        TxtMasker.Visible = ennum != 99;
        LabMasker.Visible = ennum != 99;
        ChkNegeer.Visible = ennum != 99;
    }

    /// <summary>
    /// Index vullen met begrotingskolommen + niet van toepassing.
    /// </summary>
    public void VulIndexArray()
    {
        m_IndexArray.Clear();

        var telId = 0;
        // `telId++` hands out positions 0, 1, 2… in insertion order, so this entry gets 0. The
        // full list ends with 24 entries.
        m_IndexArray.Add(new SComboitems(99, ProjectResources.TR_Niet_van_toepassing_, telId++));

        ToevoegenComboItem(m_IndexArray, 20, telId++);
        ToevoegenComboItem(m_IndexArray, 19, telId++);
        ToevoegenComboItem(m_IndexArray, 24, telId++);
        ToevoegenComboItem(m_IndexArray, 25, telId++);
        ToevoegenComboItem(m_IndexArray, 26, telId++);
        ToevoegenComboItem(m_IndexArray, 27, telId++);

        ToevoegenComboItem(m_IndexArray, 0, telId++);
        ToevoegenComboItem(m_IndexArray, 21, telId++);
        ToevoegenComboItem(m_IndexArray, 87, telId++);
        ToevoegenComboItem(m_IndexArray, 6, telId++);
        ToevoegenComboItem(m_IndexArray, 4, telId++);
        ToevoegenComboItem(m_IndexArray, 1, telId++);
        ToevoegenComboItem(m_IndexArray, 17, telId++);
        ToevoegenComboItem(m_IndexArray, 53, telId++);
        ToevoegenComboItem(m_IndexArray, 23, telId++);
        ToevoegenComboItem(m_IndexArray, 22, telId++);
        ToevoegenComboItem(m_IndexArray, 66, telId++);
        ToevoegenComboItem(m_IndexArray, 62, telId++);
        ToevoegenComboItem(m_IndexArray, 60, telId++);
        ToevoegenComboItem(m_IndexArray, 61, telId++);
        ToevoegenComboItem(m_IndexArray, 67, telId++);
        ToevoegenComboItem(m_IndexArray, 82, telId++);
        ToevoegenComboItem(m_IndexArray, 83, telId++);
    }

    private void ToevoegenComboItem(IList<SComboitems> comboList, int gegeven, int volgnummer)
    {
        // The display text comes from `BBegrotingsRegel.GeefKolomNaam` for the given column
        // number.
        comboList.Add(new SComboitems(gegeven, BL.BBegrotingsRegel.GeefKolomNaam(gegeven), volgnummer));
    }

    /// <summary>
    /// Verwerken verandering.
    /// </summary>
    private void BewaarAllesInRegistry()
    {
        // Bewaar regelkolom
        _lanraVan.Dialog.Index.FieldNumber.SetValue(m_EnNum, "User");

        // Codekolom
        _lanraVan.Dialog.Index.CodeColumn.SetValue(ComCodekolom.SelectedIndex, "User");

        // Masker
        _lanraVan.Dialog.Index.Mask.SetValue(TxtMasker.Text, "User");

        // Negeren hoofd/kleine letters
        _lanraVan.Dialog.Index.IgnoreCasing.SetValue(ChkNegeer.Checked, "User");

        // Alleen afschrijfbare kostenposten
        _lanraVan.Dialog.Index.KostenpostOnly.SetValue(ChkAlleenKp.Checked, "User");

        // Masker na vullen.
        _lanraVan.Dialog.Index.MaskNa.SetValue(!TxtMasker.Visible, "User");

        // Hoeveelheid.
        _lanraVan.Dialog.Index.Amount.SetValue((double)unePctHoeveelheid.Value, "User");

        // Materiaal bruto.
        _lanraVan.Dialog.Index.MateriaalBruto.SetValue((double)unePctMateriaalBruto.Value, "User");

        // Materiaal.
        _lanraVan.Dialog.Index.Materiaal.SetValue((double)unePctMateriaalNetto.Value, "User");

        // Materieel.
        _lanraVan.Dialog.Index.Materieel.SetValue((double)unePctMaterieel.Value, "User");

        // Norm.
        _lanraVan.Dialog.Index.Norm.SetValue((double)unePctNorm.Value, "User");

        // Onderaannemer.
        _lanraVan.Dialog.Index.Onderaannemer.SetValue((double)unePctOnderaannemer.Value, "User");

        // Uurloon
        _lanraVan.Dialog.Index.Uurloon.SetValue((double)unePctUurloon.Value, "User");

        // The rounding control saves its rule and its decimals into two configuration entries;
        // `HaalAllesUitdeRegistry` reads back the same pair.
        bucAfronden.SaveAllToConfiguration(_lanraVan.Dialog.Index.RoundRule, _lanraVan.Dialog.Index.RoundDecimals);
    }

    private void HaalAllesUitdeRegistry()
    {
        _RegSubKey = "Indexeer";

        // Masker negeren
        ChkNegeer.Checked = _lanraVan.Dialog.Index.IgnoreCasing.Value ?? true;

        // Alleen afschrijfbare kostenposten
        ChkAlleenKp.Checked = _lanraVan.Dialog.Index.KostenpostOnly.Value ?? false;

        // Masker
        TxtMasker.Text = _lanraVan.Dialog.Index.Mask.Value ?? string.Empty;

        var cindex = ComCodekolom.FindString(BL.BBegrotingsRegel.GeefKolomNaam(0));
        if (cindex < 0)
        {
            cindex = 0;
        }
        // A stored index wins; otherwise the position of column 0's name is used, or 0 if that
        // name is not found.
        int codekolomIndex = _lanraVan.Dialog.Index.CodeColumn.Value ?? cindex;

        // Clamps out-of-range stored values. For example, a stored 30 with 24 items becomes 0.
        if (codekolomIndex < 0 || codekolomIndex >= ComCodekolom.Items.Count)
        {
            codekolomIndex = 0;
        }

        // Setting the index raises `SelectedIndexChanged`, which updates `m_EnNum` and the mask
        // visibility.
        ComCodekolom.SelectedIndex = codekolomIndex;

        // Despite its name, this holds a count of decimals. The default of 2 keeps the designer's
        // "##0.00#", and negative values are ignored.
        var decimalSeparator = _lanraVan.Dialog.Index.PercentageDecimals.Value ?? 2;
        if (decimalSeparator != 2 && decimalSeparator >= 0)
        {
            // For 3 decimals this gives "##0.000#". Only the display format changes; `MaskInput`
            // keeps "{LOC}-nnn.nn".
            string mask = "##0." + new string('0', decimalSeparator) + "#";
            unePctHoeveelheid.FormatString = mask;
            unePctMateriaalNetto.FormatString = mask;
            unePctMateriaalBruto.FormatString = mask;
            unePctMaterieel.FormatString = mask;
            unePctNorm.FormatString = mask;
            unePctOnderaannemer.FormatString = mask;
            unePctUurloon.FormatString = mask;
        }

        bucAfronden.GetAllFromConfiguration(_lanraVan.Dialog.Index.RoundRule, _lanraVan.Dialog.Index.RoundDecimals);
    }

    /// <summary>
    /// Enables only the material editor whose radio button is checked and zeroes the other one, so
    /// at most one of the two carries a value when saved.
    /// </summary>
    private void ZetMateriaalBrutoNetto()
    {
        unePctMateriaalNetto.Enabled = rbMatNetto.Checked;
        unePctMateriaalBruto.Enabled = rbMatBruto.Checked;
        if (rbMatNetto.Checked) unePctMateriaalBruto.Value = 0.0;
        if (rbMatBruto.Checked) unePctMateriaalNetto.Value = 0.0;
    }

    private void TradBegrIndexeer_Load(object sender, EventArgs e)
    {
        Chkuitslgese.Checked = m_AlleenSelectie;
        // The checkbox is usable only when the caller set `_AlleenSelectie` to true before showing
        // the dialog.
        Chkuitslgese.Enabled = m_AlleenSelectie ? true : false;
        ZetUurloonStatus();
        ZetMateriaalBrutoNetto();
    }

    /// <summary>
    /// Oke geklikt.
    /// </summary>
    private void ButOk_Click(object sender, EventArgs e)
    {
        // On the three caught exception types, the error is logged, a message is shown and the
        // dialog stays open; any other exception propagates.
        try
        {
            BewaarAllesInRegistry();

            // The OK result is set before `Close()` so the caller's `ShowDialog` returns OK.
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
    /// Codekolom gekozen, zet zichtbaarheid van masker.
    /// </summary>
    private void ComCodekolom_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Guards against a null selection or an item that is not an `SComboitems`.
        if (ComCodekolom.SelectedItem is not SComboitems comboItem) return;
        m_EnNum = comboItem._Nummer;
        BepaalMaskerVisibilteit(m_EnNum);
    }

    /// <summary>
    /// Annuleren geklikt.
    /// </summary>
    private void ButAnnuleren_Click(object sender, EventArgs e) => Close();

    private void EventStelChkNegeerIn(object sender, EventArgs e)
    {
        ChkNegeer.Enabled = TxtMasker.TextLength >= 0;
    }

    private void Chkuitslgese_CheckedChanged(object sender, EventArgs e)
    {
        // Keeps the field in step with the checkbox so that `ZetUurloonStatus` sees the new state.
        m_AlleenSelectie = Chkuitslgese.Checked ? true : false;
        ZetUurloonStatus();
    }

    private void ZetUurloonStatus()
    {
        if (m_AlleenSelectie)
        {
            // In selection-only mode the wage percentage is forced to 0 and locked. Unchecking the
            // box later re-enables it but leaves it at 0.
            unePctUurloon.Value = 0.0;
            unePctUurloon.Enabled = false;
            LabUurloon.Enabled = false;
            return;
        }

        unePctUurloon.Enabled = true;
        LabUurloon.Enabled = true;
    }

    private void rbMateriaal_CheckedChanged(object sender, EventArgs e)
    {
        // Both radio buttons share this handler, so one switch fires it twice (once for the
        // unchecked button, once for the checked one). This has no extra effect, because the
        // method only mirrors the current state.
        ZetMateriaalBrutoNetto();
    }

    #endregion
}
