/*
 * Lets the user pick one of four rounding rules and a number of decimals, keeping the rule as a
 * code from 0 to 3 in m_AfrondRegel. The radio-button handlers update that code and show the
 * decimals controls only for rules 1 to 3. GetAllFromConfiguration loads both values and then
 * checks the matching button, which runs the same handlers; SaveAllToConfiguration writes both
 * values back.
 */
namespace TalviNix.UI.Brink;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using LanraVan;
using LanraVan.Interfaces;

[ToolboxItem(false)]
public class BucAfronden : BUserControl
{
    /// <summary>
    /// Rule code, 0 when no rounding button sets it, otherwise 1, 2 or 3 from the gewoon, boven and
    /// beneden buttons.
    /// </summary>
    private int m_AfrondRegel;
    private GroupBox m_gbAfrond;
    private Label m_lbDecimalen;
    private RadioButton m_rbGeenafrondregels;
    private Label m_lbAantaldecimalen;
    private RadioButton m_rbAfrondenbeneden;
    private RadioButton m_rbAfrondenboven;
    private RadioButton m_rbAfrondengewoon;
    private NumericUpDown m_spDecimalen;
    private System.ComponentModel.Container components;

    public int _AantalDecimalen
    {
        get { return (int)m_spDecimalen.Value; }
    }

    public int _AfrondRegel
    {
        get { return m_AfrondRegel; }
    }

    public BucAfronden()
    {
        InitializeComponent();
    }

    private void RbGeenafrondregels_CheckedChanged(object sender, EventArgs e)
    {
        StelZichtbaarheidDecIn(false);
    }

    private void RbAfrondengewoon_CheckedChanged(object sender, EventArgs e)
    {
        StelZichtbaarheidDecIn(true);
        // CheckedChanged fires on both check and uncheck, so this writes 1 when the button becomes
        // checked and 0 when it loses the check.
        m_AfrondRegel = m_rbAfrondengewoon.Checked ? 1 : 0;
    }

    private void RbAfrondenboven_CheckedChanged(object sender, EventArgs e)
    {
        StelZichtbaarheidDecIn(true);
        m_AfrondRegel = m_rbAfrondenboven.Checked ? 2 : 0;
    }

    private void RbAfrondenbeneden_CheckedChanged(object sender, EventArgs e)
    {
        StelZichtbaarheidDecIn(true);
        m_AfrondRegel = m_rbAfrondenbeneden.Checked ? 3 : 0;
    }

    public void SaveAllToConfiguration(IConfigurationValue<int> roundRule, IConfigurationValue<int> roundDecimals)
    {
        roundRule.SetValue(m_AfrondRegel, "User");
        // The spinner value is stored even while the decimals controls are hidden under rule 0.
        roundDecimals.SetValue((int)m_spDecimalen.Value, "User");
    }

    public void GetAllFromConfiguration(IConfigurationValue<int> roundRule, IConfigurationValue<int> roundDecimals)
    {
        // Missing values fall back to rule 0 and 2 decimals; a decimals value outside the
        // spinner's range makes this assignment throw.
        m_AfrondRegel = roundRule.Value ?? 0;
        m_spDecimalen.Value = roundDecimals.Value ?? 2;
        StelRadioButtonsIn();
    }

    private void StelZichtbaarheidDecIn(bool zichtbaar)
    {
        m_spDecimalen.Visible = zichtbaar;
        m_lbAantaldecimalen.Visible = zichtbaar;
        m_lbDecimalen.Visible = zichtbaar;
    }

    private void StelRadioButtonsIn()
    {
        // Rule 0 only hides the decimals controls and leaves the buttons as they are, and codes
        // above 3 change nothing. In the other cases, checking a button raises its CheckedChanged,
        // which shows the decimals and writes the same code again.
        switch (m_AfrondRegel)
        {
            case 0:
                StelZichtbaarheidDecIn(false);
                break;
            case 1:
                m_rbAfrondengewoon.Checked = true;
                break;
            case 2:
                m_rbAfrondenboven.Checked = true;
                break;
            case 3:
                m_rbAfrondenbeneden.Checked = true;
                break;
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

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(BucAfronden));
        m_gbAfrond = new GroupBox();
        m_lbDecimalen = new Label();
        m_rbGeenafrondregels = new RadioButton();
        m_lbAantaldecimalen = new Label();
        m_rbAfrondenbeneden = new RadioButton();
        m_rbAfrondenboven = new RadioButton();
        m_rbAfrondengewoon = new RadioButton();
        m_spDecimalen = new NumericUpDown();
        m_gbAfrond.SuspendLayout();
        ((ISupportInitialize)m_spDecimalen).BeginInit();
        SuspendLayout();
        //
        // m_gbAfrond
        //
        m_gbAfrond.Controls.Add(m_lbDecimalen);
        m_gbAfrond.Controls.Add(m_rbGeenafrondregels);
        m_gbAfrond.Controls.Add(m_lbAantaldecimalen);
        m_gbAfrond.Controls.Add(m_rbAfrondenbeneden);
        m_gbAfrond.Controls.Add(m_rbAfrondenboven);
        m_gbAfrond.Controls.Add(m_rbAfrondengewoon);
        m_gbAfrond.Controls.Add(m_spDecimalen);
        resources.ApplyResources(m_gbAfrond, "m_gbAfrond");
        m_gbAfrond.Name = "m_gbAfrond";
        m_gbAfrond.TabStop = false;
        //
        // m_lbDecimalen
        //
        resources.ApplyResources(m_lbDecimalen, "m_lbDecimalen");
        m_lbDecimalen.Name = "m_lbDecimalen";
        //
        // m_rbGeenafrondregels
        //
        m_rbGeenafrondregels.Checked = true;
        resources.ApplyResources(m_rbGeenafrondregels, "m_rbGeenafrondregels");
        m_rbGeenafrondregels.Name = "m_rbGeenafrondregels";
        m_rbGeenafrondregels.TabStop = true;
        m_rbGeenafrondregels.CheckedChanged += RbGeenafrondregels_CheckedChanged;
        //
        // m_lbAantaldecimalen
        //
        resources.ApplyResources(m_lbAantaldecimalen, "m_lbAantaldecimalen");
        m_lbAantaldecimalen.Name = "m_lbAantaldecimalen";
        //
        // m_rbAfrondenbeneden
        //
        resources.ApplyResources(m_rbAfrondenbeneden, "m_rbAfrondenbeneden");
        m_rbAfrondenbeneden.Name = "m_rbAfrondenbeneden";
        m_rbAfrondenbeneden.CheckedChanged += RbAfrondenbeneden_CheckedChanged;
        //
        // m_rbAfrondenboven
        //
        resources.ApplyResources(m_rbAfrondenboven, "m_rbAfrondenboven");
        m_rbAfrondenboven.Name = "m_rbAfrondenboven";
        m_rbAfrondenboven.CheckedChanged += RbAfrondenboven_CheckedChanged;
        //
        // m_rbAfrondengewoon
        //
        resources.ApplyResources(m_rbAfrondengewoon, "m_rbAfrondengewoon");
        m_rbAfrondengewoon.Name = "m_rbAfrondengewoon";
        m_rbAfrondengewoon.CheckedChanged += RbAfrondengewoon_CheckedChanged;
        //
        // m_spDecimalen
        //
        resources.ApplyResources(m_spDecimalen, "m_spDecimalen");
        m_spDecimalen.Name = "m_spDecimalen";
        //
        // BucAfronden
        //
        resources.ApplyResources(this, "$this");
        Controls.Add(m_gbAfrond);
        Name = "BucAfronden";
        m_gbAfrond.ResumeLayout(false);
        m_gbAfrond.PerformLayout();
        ((ISupportInitialize)m_spDecimalen).EndInit();
        ResumeLayout(false);
    }
}
