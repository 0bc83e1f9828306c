/*
 * A status bar control that wraps a third-party status bar and docks a progress bar on its right.
 * Text goes into panels by index, and the last panel is the default target; on resize, that last
 * panel is set to spring so it takes the free width. Panels are inserted at runtime with automatic
 * or fixed width. Which panels are hidden is stored as a comma-separated string that starts with
 * the application version: SchrijfStatus writes it to a shared setting and LeesStatus reads it
 * back. Most public methods do nothing when IsActief is false.
 */
using LanraVan;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Extensions;
using Infragistics.Win.UltraWinProgressBar;
using Infragistics.Win.UltraWinStatusBar;

namespace TalviNix.UI.Brink;

public class BucStatusbar : BUserControl, IBucStatusbar
{
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private readonly ILogger<BucStatusbar> _logger = IoC.ResolveLogger<BucStatusbar>();
    private ImageList m_ImageList;
    private UltraStatusBar m_StatusBar;

    /// <summary>
    /// Used by SetPanelLengte to turn a width in characters into pixels, so 12 characters gives 120
    /// pixels.
    /// </summary>
    public new const int c_PixelsPerKarakter = 10;

    private System.ComponentModel.Container components;

    public BucStatusbar()
    {
        InitializeComponent();

        Init();
    }

    /// <summary>
    /// Checked at each call, not once. An object initializer that sets it to false runs only after
    /// the constructor, so Init still runs.
    /// </summary>
    public bool IsActief { get; set; } = true;

    /// <summary>
    /// Evaluated once, when the type is first used, and shared by every instance: true when the
    /// primary screen is wider than 1500 pixels.
    /// </summary>
    [Browsable(false)]
    public static bool _FormatLang { get; set; } = Screen.PrimaryScreen!.Bounds.Width > 1500;

    /// <summary>
    /// This is the panel count, one past the highest panel index, so Msg ignores a panel number
    /// this high.
    /// </summary>
    [Browsable(false)] public int _DefPanel => _AantalPanels;
    [Browsable(false)] public int _AantalPanels => m_StatusBar.Panels.Count;

    [Browsable(false)]
    public bool HasProgress
    {
        get => UltraProgressBar.Enabled;
        // Enabled and Visible are switched together, so the getter, which reads only Enabled, also
        // reflects visibility. The setter is ignored while inactive.
        set
        {
            if (!IsActief)
            {
                return;
            }

            UltraProgressBar.Enabled = value;
            UltraProgressBar.Visible = value;
        }
    }

    [Browsable(false)] public UltraProgressBar UltraProgressBar { get; private set; }
    [Browsable(false)] public UltraStatusBar _StatusBar => m_StatusBar;

    [Browsable(false)]
    public ImageList _ImageList
    {
        get => m_ImageList;
        set => m_ImageList = value;
    }

    private void Init()
    {
        if (!IsActief)
        {
            return;
        }

        ToolTip toolTips = new();
        toolTips.SetToolTip(UltraProgressBar, ProjectResources.BRVoortgangsbalk);

        UltraProgressBar.Style = ProgressBarStyle.Continuous;
        // UpdateValue multiplies Step by the percentage, so with Step 1 the bar's Value equals the
        // percentage.
        UltraProgressBar.Step = 1;

        m_StatusBar.ResizeStyle = Infragistics.Win.UltraWinStatusBar.ResizeStyle.Visible;

        TabStop = false; // mag nooit focus hebben
    }

    /// <summary>
    /// Has no IsActief or range check; the index goes straight to the panel collection.
    /// </summary>
    public void UpdatePanelVisibility(int panel, bool isVisible)
    {
        m_StatusBar.Panels[panel].Visible = isVisible;
    }

    /// <summary>
    /// The cast truncates toward zero, so 37.9 becomes 37, and -1.0 becomes -1, which clears the
    /// bar.
    /// </summary>
    public void UpdateValue(double perc)
    {
        UpdateValue((int) perc);
    }

    public void UpdateValue(int gedaan, int totaal)
    {
        // Integer percentage rounded down, e.g. 3 of 8 gives 300 / 8 = 37. A totaal of zero resets
        // the bar, and a gedaan above about 21 million overflows the product.
        UpdateValue(totaal == 0 ? 0 : (gedaan * 100) / totaal);
    }

    /// <summary>
    /// Has no IsActief check; VoortgangPerc adds one. A value of 0 resets the value, background and
    /// text colour, and hides the text. A value of -1 clears the value and hides the text but
    /// leaves the background. Any other value shows the text and sets Value to Step times perc.
    /// </summary>
    public void UpdateValue(int perc)
    {
        if (perc == 0)
        {
            UltraProgressBar.BackColor = Color.FromArgb(64, 95, 92);
            UltraProgressBar.Value = 0;
            UltraProgressBar.Appearance.ForeColor = Color.White;

            UltraProgressBar.TextVisible = false;

            return;
        }

        if (perc == -1)
        {
            UltraProgressBar.Value = 0;
            UltraProgressBar.TextVisible = false;

            UltraProgressBar.Appearance.ForeColor = Color.White;

            return;
        }

        UltraProgressBar.TextVisible = true;

        // Only assigns when the colour is not already white, so repeated calls above 50 do not
        // touch the appearance again.
        if (perc > 50 && UltraProgressBar.Appearance.ForeColor != Color.White)
        {
            UltraProgressBar.Appearance.ForeColor = Color.White;
        }

        UltraProgressBar.Value = UltraProgressBar.Step * perc;
        // Forces an immediate repaint, so the bar visibly advances even while the UI thread is
        // busy with the work being measured.
        UltraProgressBar.Update();
    }

    public void VoortgangPerc(int perc)
    {
        if (!IsActief)
        {
            return;
        }

        UpdateValue(perc);
    }

    /// <summary>
    /// Writes to the last panel but, unlike the two-argument overload, does not switch to the UI
    /// thread.
    /// </summary>
    public void StatusbarMsg(string msg)
    {
        if (!IsActief)
        {
            return;
        }

        Msg(msg, _AantalPanels - 1);
    }

    public void StatusbarMsg(string msg, int panel)
    {
        if (!IsActief)
        {
            return;
        }

        // Re-runs this method on the UI thread through the synchronous Invoke, so the text is set
        // before the caller continues.
        if (InvokeRequired)
        {
            Invoke(new Action(() => StatusbarMsg(msg,panel)));
        }
        else
        {
            Msg(msg,panel);
        }
    }

    /// <summary>
    /// Behaves like Msg but discards the previous text and does not marshal to the UI thread.
    /// </summary>
    public void DigitizerMess(string msg, int panel)
    {
        if (!IsActief)
        {
            return;
        }

        Msg(msg, panel);
    }

    public string Msg(string msgText)
    {
        return Msg(msgText, _AantalPanels - 1);
    }

    /// <summary>
    /// Returns the panel's previous text so a caller can restore it later. An inactive control, or
    /// an index outside 0 to count minus 1, changes nothing and returns an empty string; with 3
    /// panels, indexes 3 and -1 are both ignored.
    /// </summary>
    public string Msg(string msgText, int panel)
    {
        if (!IsActief)
        {
            return string.Empty;
        }

        string oude = string.Empty;

        if (panel < _AantalPanels && _AantalPanels > 0 && panel >= 0)
        {
            oude = m_StatusBar.Panels[panel].Text;
            m_StatusBar.Panels[panel].Text = msgText;
            m_StatusBar.Update();
        }

        return oude;
    }

    public void Msg(int msgText, int panel)
    {
        Msg(msgText.ToString(), panel);
    }

    /// <summary>
    /// Insertion shifts later panels up. Inserting at the current count makes the new panel the
    /// last one, which then receives messages sent without a panel index and springs on resize.
    /// </summary>
    public void MaakPanel(int index)
    {
        if (!IsActief)
        {
            return;
        }

        UltraStatusPanel panel = MaakStandaardPanel(index);
        panel.SizingMode = PanelSizingMode.Automatic;
    }

    /// <summary>
    /// MinWidth is set to the same value, so the fixed width cannot be shrunk below it.
    /// </summary>
    public void MaakPanel(int index, int width)
    {
        if (!IsActief)
        {
            return;
        }

        UltraStatusPanel panel = MaakStandaardPanel(index);
        panel.Width = width;
        panel.MinWidth = width;
        panel.SizingMode = PanelSizingMode.Fixed;
    }

    /// <summary>
    /// Returns null when inactive, but both callers check IsActief first, so they never get null.
    /// </summary>
    private UltraStatusPanel MaakStandaardPanel(int index)
    {
        if (!IsActief)
        {
            return null;
        }

        UltraStatusPanel panel = new UltraStatusPanel();

        panel.MinWidth = 0;
        panel.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;

        panel.WrapText = Infragistics.Win.DefaultableBoolean.False;

        m_StatusBar.Panels.Insert(index, panel);

        panel.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;

        return panel;
    }

    /// <summary>
    /// m_ImageList is only set through _ImageList, so it must be assigned before a call with aan
    /// set to true.
    /// </summary>
    public void ToonImage(int panelIndex, int imageIndex, bool aan)
    {
        if (!IsActief)
        {
            return;
        }

        if (aan)
        {
            m_StatusBar.Panels[panelIndex].Appearance.Image = m_ImageList.Images[imageIndex];
        }
        else
        {
            m_StatusBar.Panels[panelIndex].Appearance.Image = null;
        }
    }

    public void SetPanelInfo(int index, int breed, string tooltip)
    {
        if (!IsActief)
        {
            return;
        }

        // An index at or past the panel count is ignored.
        if (m_StatusBar.Panels.Count > index)
        {
            m_StatusBar.Panels[index].ToolTipText = tooltip;
        }
    }

    public void SetPanelLengte(int index, int breed)
    {
        if (!IsActief)
        {
            return;
        }

        // breed arrives in characters. A panel 80 pixels wide set to 12 characters becomes 120
        // pixels, a difference of 40.
        breed *= c_PixelsPerKarakter;

        if (m_StatusBar.Panels.Count > index)
        {
            int verschil = breed - m_StatusBar.Panels[index].Width;
            m_StatusBar.Panels[index].Width = breed;

            // Only growth moves the progress bar right by the difference; shrinking a panel leaves
            // the bar where it is.
            if (verschil > 0)
            {
                UltraProgressBar.Left += verschil;
            }
        }
    }

    protected override void OnLoad(EventArgs e)
    {
        // In the designer, base.OnLoad is skipped, so Load handlers do not run there.
        if (this.IsInDesignMode())
        {
            return;
        }

        base.OnLoad(e);
    }

    protected override void OnSizeChanged(EventArgs e)
    {
        base.OnSizeChanged(e);
        try
        {
            // Before the handle exists, the panels are left alone.
            if (!Created)
            {
                return;
            }

            // With no panels the index is -1; any exception in this block is logged rather than
            // passed on.
            UltraStatusPanel panelMaster = m_StatusBar.Panels[_AantalPanels - 1];

            if (panelMaster != null)
            {
                int breedteUitbreidbareStatuspanels = 0;

                // Tel alle panelen die zichtbaar blijven bewaren, exclusief panelMaster
                foreach (UltraStatusPanel p in m_StatusBar.Panels)
                {
                    if (p != panelMaster)
                    {
                        breedteUitbreidbareStatuspanels += p.Width;
                    }
                }

                panelMaster.SizingMode = PanelSizingMode.Spring;
                m_StatusBar.Refresh();
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
        }
    }

    /// <summary>
    /// The stored string holds the version, then one flag per panel. The element at position i maps
    /// to panel i minus 1, so with version 5.2, "5.2,1,0,1" hides panel 1 and marks
    /// statusBarInfo[1] as not visible. Only "0" hides a panel, and nothing here makes a panel
    /// visible.
    /// </summary>
    public void LeesStatus(List<BStatusBarInfo> statusBarInfo, string applicatieVersie)
    {
        if (!IsActief)
        {
            return;
        }

        // Without a dialog or stored setting there is nothing to read, so the panels keep their
        // current visibility.
        if (_lanraVan.Dialog?.StatusBarInfo == null)
        {
            return;
        }

        try
        {
            string statusbarInfo = _lanraVan.Dialog.StatusBarInfo.Value!;
            if (!string.IsNullOrEmpty(statusbarInfo))
            {
                string[] strArray = statusbarInfo.Split(',');

                if (strArray.Length > 1)
                {
                    // A string saved under another version is ignored entirely.
                    if (strArray[0] == applicatieVersie)
                    {
                        int index = 0;
                        int index2 = 0;

                        foreach (string str in strArray)
                        {
                            if (str == "0")
                            {
                                index2 = index - 1;
                                m_StatusBar.Panels[index2].Visible = false;
                                if (statusBarInfo != null)
                                {
                                    statusBarInfo[index2].Zichtbaar = false;
                                }
                            }

                            index++;
                        }
                    }
                }
            }
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
        }
    }

    /// <summary>
    /// Writes "0" only for a hidden panel whose entry is Uitschakelbaar, or for any hidden panel
    /// when the list is null. With three panels and the second one hidden and switchable, this
    /// gives "5.2,1,0,1". The list needs at least one entry per panel; otherwise an exception is
    /// logged and nothing is saved.
    /// </summary>
    public void SchrijfStatus(List<BStatusBarInfo> statusBarInfo, string applicatieVersie)
    {
        if (!IsActief)
        {
            return;
        }

        try
        {
            bool flag = true;

            StringBuilder statusbarInfo = new(applicatieVersie);
            int index = 0;

            foreach (UltraStatusPanel panel in m_StatusBar.Panels)
            {
                if (statusBarInfo != null)
                {
                    flag = statusBarInfo[index++].Uitschakelbaar;
                }

                statusbarInfo.Append(',').Append(flag && !panel.Visible ? "0" : "1");
            }

            _lanraVan.Dialog.StatusBarInfo.SetValue(statusbarInfo.ToString(), "User");
        }
        catch (Exception ex)
        {
            _logger.LogExceptionWithMessage(ex);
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

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Ixtavo.Codeanalysis.Rules", "BB0102:Ontbreekt/foutieve methode documentatie.")]
    private void InitializeComponent()
    {
        Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
        m_StatusBar = new UltraStatusBar();
        UltraProgressBar = new UltraProgressBar();
        ((ISupportInitialize)(m_StatusBar)).BeginInit();
        SuspendLayout();
        // 
        // m_StatusBar
        // 
        m_StatusBar.Dock = System.Windows.Forms.DockStyle.Fill;
        m_StatusBar.Location = new System.Drawing.Point(0, 0);
        m_StatusBar.Margin = new System.Windows.Forms.Padding(0);
        m_StatusBar.Name = "m_StatusBar";
        m_StatusBar.Size = new System.Drawing.Size(776, 24);
        m_StatusBar.TabIndex = 6;
        m_StatusBar.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
        m_StatusBar.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
        // 
        // _UltraProgressBar
        // 
        UltraProgressBar.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
        UltraProgressBar.Dock = System.Windows.Forms.DockStyle.Right;
        appearance13.BackColor = Color.FromArgb(51, 51, 51);
        UltraProgressBar.FillAppearance = appearance13;
        UltraProgressBar.Location = new Point(653, 0);
        UltraProgressBar.Name = "_UltraProgressBar";
        UltraProgressBar.Size = new Size(123, 24);
        UltraProgressBar.TabIndex = 7;
        UltraProgressBar.Text = "[Formatted]";
        UltraProgressBar.UseAppStyling = false;
        UltraProgressBar.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
        // 
        // BucStatusbar
        // 
        AutoScaleDimensions = new SizeF(6F, 13F);
        BackColor = System.Drawing.SystemColors.Control;
        Controls.Add(UltraProgressBar);
        Controls.Add(m_StatusBar);
        Margin = new System.Windows.Forms.Padding(0);
        Name = "BucStatusbar";
        Size = new Size(776, 24);
        ((ISupportInitialize)(m_StatusBar)).EndInit();
        ResumeLayout(false);

    }
}
