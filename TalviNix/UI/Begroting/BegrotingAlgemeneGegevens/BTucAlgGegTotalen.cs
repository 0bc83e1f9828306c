/*
 * Builds a user control of text boxes and labels for totals, hours, investment and present value,
 * plus a graph and a section header label. The constructor runs InitializeComponent, which creates
 * every control, loads its text and layout from the class's resources, tags the text boxes and
 * adds all of them to Controls. The public properties give other code the same control instances
 * so it can fill in the displayed values.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens;

public class BTucAlgGegTotalen : global::TalviNix.UI.Brink.BUserControl
{
    /// <summary>
    /// Read only in Dispose, which skips it while it is null.
    /// </summary>
    private System.ComponentModel.IContainer components;

    private TextBox m_tbAlgInvestering;

    private Label m_stAlgInvestering;

    private TextBox m_tbAlgMjob;

    private TextBox m_tbAlgContanteWaarde;

    private Label m_stAlgContanteWaarde;

    private Label m_stAlgMjob;

    private Label lblStaLeg;

    private Label lblArbLeg;

    private Label lblMtaLeg;

    private Label lblMteLeg;

    private Label lblOdaLeg;

    private Label lblSta;

    private Label lblOda;

    private Label lblMte;

    private Label lblMta;

    private Label lblArb;

    private TextBox m_tbAlgBtotot;

    private TextBox m_tbAlgNtotot;

    private Label m_stAlgNtotot;

    private TextBox m_tbAlgTotuur;

    private TextBox m_tbAlgBtomte;

    private TextBox m_tbAlgBtooda;

    private TextBox m_tbAlgBtostr;

    private TextBox m_tbAlgBtomta;

    private TextBox m_tbAlgBtoarb;

    private TextBox m_tbAlgNtomte;

    private TextBox m_tbAlgNtooda;

    private TextBox m_tbAlgNtostr;

    private TextBox m_tbAlgNtomta;

    private TextBox m_tbAlgNtoarb;

    private Label m_stAlgBruto;

    private Label m_stAlgNetto;

    private Label m_stAlgstr;

    private Label m_stAlgTotUur;

    private Label m_stAlgarb;

    private Label m_stAlgmta;

    private Label m_stAlgmte;

    private Label m_stAlgoda;

    /// <summary>
    /// Created in InitializeComponent with each of its five totals set to 1.0.
    /// </summary>
    private global::TalviNix.UI.Brink.BucGrafiek bucGrafiek1;

    /// <summary>
    /// Gets a ControlLight background and resource-based font through an Infragistics Appearance
    /// object.
    /// </summary>
    private Infragistics.Win.Misc.UltraLabel m_ultraLabelSectie_1;

    /// <summary>
    /// Each getter returns the field itself, not a copy, so changes made through it show on screen.
    /// </summary>
    public TextBox _tbAlgInvestering => m_tbAlgInvestering;

    public Label _stAlgInvestering => m_stAlgInvestering;

    public TextBox _tbAlgMjob => m_tbAlgMjob;

    public TextBox _tbAlgContanteWaarde => m_tbAlgContanteWaarde;

    public Label _stAlgContanteWaarde => m_stAlgContanteWaarde;

    public Label _stAlgMjob => m_stAlgMjob;

    public Label _lblStaLeg => lblStaLeg;

    public Label _lblArbLeg => lblArbLeg;

    public Label _lblMtaLeg => lblMtaLeg;

    public Label _lblMteLeg => lblMteLeg;

    public Label _lblOdaLeg => lblOdaLeg;

    public Label _lblSta => lblSta;

    public Label _lblOda => lblOda;

    public Label _lblMte => lblMte;

    public Label _lblMta => lblMta;

    public Label _lblArb => lblArb;

    public global::TalviNix.UI.Brink.BucGrafiek _bucGrafiek1 => bucGrafiek1;

    public TextBox _tbAlgBtotot => m_tbAlgBtotot;

    public TextBox _tbAlgNtotot => m_tbAlgNtotot;

    public Label _stAlgNtotot => m_stAlgNtotot;

    public TextBox _tbAlgTotuur => m_tbAlgTotuur;

    public TextBox _tbAlgBtomte => m_tbAlgBtomte;

    public TextBox _tbAlgBtooda => m_tbAlgBtooda;

    public TextBox _tbAlgBtostr => m_tbAlgBtostr;

    public TextBox _tbAlgBtomta => m_tbAlgBtomta;

    public TextBox _tbAlgBtoarb => m_tbAlgBtoarb;

    public TextBox _tbAlgNtomte => m_tbAlgNtomte;

    public TextBox _tbAlgNtooda => m_tbAlgNtooda;

    public TextBox _tbAlgNtostr => m_tbAlgNtostr;

    public TextBox _tbAlgNtomta => m_tbAlgNtomta;

    public TextBox _tbAlgNtoarb => m_tbAlgNtoarb;

    public Label _stAlgBruto => m_stAlgBruto;

    public Label _stAlgNetto => m_stAlgNetto;

    public Label _stAlgstr => m_stAlgstr;

    public Label _stAlgTotUur => m_stAlgTotUur;

    public Label _stAlgarb => m_stAlgarb;

    public Label _stAlgmta => m_stAlgmta;

    public Label _stAlgmte => m_stAlgmte;

    public Label _stAlgoda => m_stAlgoda;

    public BTucAlgGegTotalen()
    {
        InitializeComponent();
    }

    protected override void Dispose(bool disposing)
    {
        // Disposes the container only on an explicit Dispose call, not during finalization.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// ApplyResources looks up layout and text by the name string passed in, so renaming a field
    /// without renaming its resource keys leaves that control unplaced. Tags are not unique: the
    /// investment, present-value and netto-total boxes share "ntostr" with m_tbAlgNtostr,
    /// m_tbAlgMjob shares "ntooda", and m_tbAlgBtotot shares "btostr". SuspendLayout keeps layout
    /// from running while controls are added, and PerformLayout then lays them out once.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::TalviNix.UI.Begroting.BegrotingAlgemeneGegevens.BTucAlgGegTotalen));
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        m_tbAlgInvestering = new System.Windows.Forms.TextBox();
        m_stAlgInvestering = new System.Windows.Forms.Label();
        m_tbAlgMjob = new System.Windows.Forms.TextBox();
        m_tbAlgContanteWaarde = new System.Windows.Forms.TextBox();
        m_stAlgContanteWaarde = new System.Windows.Forms.Label();
        m_stAlgMjob = new System.Windows.Forms.Label();
        lblStaLeg = new System.Windows.Forms.Label();
        lblArbLeg = new System.Windows.Forms.Label();
        lblMtaLeg = new System.Windows.Forms.Label();
        lblMteLeg = new System.Windows.Forms.Label();
        lblOdaLeg = new System.Windows.Forms.Label();
        lblSta = new System.Windows.Forms.Label();
        lblOda = new System.Windows.Forms.Label();
        lblMte = new System.Windows.Forms.Label();
        lblMta = new System.Windows.Forms.Label();
        lblArb = new System.Windows.Forms.Label();
        bucGrafiek1 = new TalviNix.UI.Brink.BucGrafiek();
        m_tbAlgBtotot = new System.Windows.Forms.TextBox();
        m_tbAlgNtotot = new System.Windows.Forms.TextBox();
        m_stAlgNtotot = new System.Windows.Forms.Label();
        m_tbAlgTotuur = new System.Windows.Forms.TextBox();
        m_tbAlgBtomte = new System.Windows.Forms.TextBox();
        m_tbAlgBtooda = new System.Windows.Forms.TextBox();
        m_tbAlgBtostr = new System.Windows.Forms.TextBox();
        m_tbAlgBtomta = new System.Windows.Forms.TextBox();
        m_tbAlgBtoarb = new System.Windows.Forms.TextBox();
        m_tbAlgNtomte = new System.Windows.Forms.TextBox();
        m_tbAlgNtooda = new System.Windows.Forms.TextBox();
        m_tbAlgNtostr = new System.Windows.Forms.TextBox();
        m_tbAlgNtomta = new System.Windows.Forms.TextBox();
        m_tbAlgNtoarb = new System.Windows.Forms.TextBox();
        m_stAlgBruto = new System.Windows.Forms.Label();
        m_stAlgNetto = new System.Windows.Forms.Label();
        m_stAlgstr = new System.Windows.Forms.Label();
        m_stAlgTotUur = new System.Windows.Forms.Label();
        m_stAlgarb = new System.Windows.Forms.Label();
        m_stAlgmta = new System.Windows.Forms.Label();
        m_stAlgmte = new System.Windows.Forms.Label();
        m_stAlgoda = new System.Windows.Forms.Label();
        m_ultraLabelSectie_1 = new Infragistics.Win.Misc.UltraLabel();
        SuspendLayout();
        resources.ApplyResources(m_tbAlgInvestering, "m_tbAlgInvestering");
        m_tbAlgInvestering.Name = "m_tbAlgInvestering";
        m_tbAlgInvestering.Tag = "ntostr";
        resources.ApplyResources(m_stAlgInvestering, "m_stAlgInvestering");
        m_stAlgInvestering.Name = "m_stAlgInvestering";
        resources.ApplyResources(m_tbAlgMjob, "m_tbAlgMjob");
        m_tbAlgMjob.Name = "m_tbAlgMjob";
        m_tbAlgMjob.Tag = "ntooda";
        resources.ApplyResources(m_tbAlgContanteWaarde, "m_tbAlgContanteWaarde");
        m_tbAlgContanteWaarde.Name = "m_tbAlgContanteWaarde";
        m_tbAlgContanteWaarde.Tag = "ntostr";
        resources.ApplyResources(m_stAlgContanteWaarde, "m_stAlgContanteWaarde");
        m_stAlgContanteWaarde.Name = "m_stAlgContanteWaarde";
        resources.ApplyResources(m_stAlgMjob, "m_stAlgMjob");
        m_stAlgMjob.Name = "m_stAlgMjob";
        resources.ApplyResources(lblStaLeg, "lblStaLeg");
        lblStaLeg.Name = "lblStaLeg";
        resources.ApplyResources(lblArbLeg, "lblArbLeg");
        lblArbLeg.Name = "lblArbLeg";
        resources.ApplyResources(lblMtaLeg, "lblMtaLeg");
        lblMtaLeg.Name = "lblMtaLeg";
        resources.ApplyResources(lblMteLeg, "lblMteLeg");
        lblMteLeg.Name = "lblMteLeg";
        resources.ApplyResources(lblOdaLeg, "lblOdaLeg");
        lblOdaLeg.Name = "lblOdaLeg";
        resources.ApplyResources(lblSta, "lblSta");
        lblSta.Name = "lblSta";
        resources.ApplyResources(lblOda, "lblOda");
        lblOda.Name = "lblOda";
        resources.ApplyResources(lblMte, "lblMte");
        lblMte.Name = "lblMte";
        resources.ApplyResources(lblMta, "lblMta");
        lblMta.Name = "lblMta";
        resources.ApplyResources(lblArb, "lblArb");
        lblArb.Name = "lblArb";
        bucGrafiek1._ArbeidTotaal = 1.0;
        bucGrafiek1._MateriaalTotaal = 1.0;
        bucGrafiek1._MaterieelTotaal = 1.0;
        bucGrafiek1._OnderaannemerTotaal = 1.0;
        bucGrafiek1._StaartTotaal = 1.0;
        resources.ApplyResources(bucGrafiek1, "bucGrafiek1");
        bucGrafiek1.Name = "bucGrafiek1";
        resources.ApplyResources(m_tbAlgBtotot, "m_tbAlgBtotot");
        m_tbAlgBtotot.Name = "m_tbAlgBtotot";
        m_tbAlgBtotot.Tag = "btostr";
        resources.ApplyResources(m_tbAlgNtotot, "m_tbAlgNtotot");
        m_tbAlgNtotot.Name = "m_tbAlgNtotot";
        m_tbAlgNtotot.Tag = "ntostr";
        resources.ApplyResources(m_stAlgNtotot, "m_stAlgNtotot");
        m_stAlgNtotot.Name = "m_stAlgNtotot";
        resources.ApplyResources(m_tbAlgTotuur, "m_tbAlgTotuur");
        m_tbAlgTotuur.Name = "m_tbAlgTotuur";
        m_tbAlgTotuur.Tag = "totuur";
        resources.ApplyResources(m_tbAlgBtomte, "m_tbAlgBtomte");
        m_tbAlgBtomte.Name = "m_tbAlgBtomte";
        m_tbAlgBtomte.Tag = "btomte";
        resources.ApplyResources(m_tbAlgBtooda, "m_tbAlgBtooda");
        m_tbAlgBtooda.Name = "m_tbAlgBtooda";
        m_tbAlgBtooda.Tag = "btooda";
        resources.ApplyResources(m_tbAlgBtostr, "m_tbAlgBtostr");
        m_tbAlgBtostr.Name = "m_tbAlgBtostr";
        m_tbAlgBtostr.Tag = "btostr";
        resources.ApplyResources(m_tbAlgBtomta, "m_tbAlgBtomta");
        m_tbAlgBtomta.Name = "m_tbAlgBtomta";
        m_tbAlgBtomta.Tag = "btomta";
        resources.ApplyResources(m_tbAlgBtoarb, "m_tbAlgBtoarb");
        m_tbAlgBtoarb.Name = "m_tbAlgBtoarb";
        m_tbAlgBtoarb.Tag = "btoarb";
        resources.ApplyResources(m_tbAlgNtomte, "m_tbAlgNtomte");
        m_tbAlgNtomte.Name = "m_tbAlgNtomte";
        m_tbAlgNtomte.Tag = "ntomte";
        resources.ApplyResources(m_tbAlgNtooda, "m_tbAlgNtooda");
        m_tbAlgNtooda.Name = "m_tbAlgNtooda";
        m_tbAlgNtooda.Tag = "ntooda";
        resources.ApplyResources(m_tbAlgNtostr, "m_tbAlgNtostr");
        m_tbAlgNtostr.Name = "m_tbAlgNtostr";
        m_tbAlgNtostr.Tag = "ntostr";
        resources.ApplyResources(m_tbAlgNtomta, "m_tbAlgNtomta");
        m_tbAlgNtomta.Name = "m_tbAlgNtomta";
        m_tbAlgNtomta.Tag = "ntomta";
        resources.ApplyResources(m_tbAlgNtoarb, "m_tbAlgNtoarb");
        m_tbAlgNtoarb.Name = "m_tbAlgNtoarb";
        m_tbAlgNtoarb.Tag = "ntoarb";
        resources.ApplyResources(m_stAlgBruto, "m_stAlgBruto");
        m_stAlgBruto.Name = "m_stAlgBruto";
        resources.ApplyResources(m_stAlgNetto, "m_stAlgNetto");
        m_stAlgNetto.Name = "m_stAlgNetto";
        resources.ApplyResources(m_stAlgstr, "m_stAlgstr");
        m_stAlgstr.Name = "m_stAlgstr";
        resources.ApplyResources(m_stAlgTotUur, "m_stAlgTotUur");
        m_stAlgTotUur.Name = "m_stAlgTotUur";
        resources.ApplyResources(m_stAlgarb, "m_stAlgarb");
        m_stAlgarb.Name = "m_stAlgarb";
        resources.ApplyResources(m_stAlgmta, "m_stAlgmta");
        m_stAlgmta.Name = "m_stAlgmta";
        resources.ApplyResources(m_stAlgmte, "m_stAlgmte");
        m_stAlgmte.Name = "m_stAlgmte";
        resources.ApplyResources(m_stAlgoda, "m_stAlgoda");
        m_stAlgoda.Name = "m_stAlgoda";
        resources.ApplyResources(m_ultraLabelSectie_1, "m_ultraLabelSectie_1");
        appearance.BackColor = System.Drawing.SystemColors.ControlLight;
        resources.ApplyResources(appearance, "appearance1");
        resources.ApplyResources(appearance.FontData, "appearance1.FontData");
        appearance.ForceApplyResources = "|FontData";
        m_ultraLabelSectie_1.Appearance = appearance;
        m_ultraLabelSectie_1.Name = "m_ultraLabelSectie_1";
        resources.ApplyResources(this, "$this");
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        base.Controls.Add(m_ultraLabelSectie_1);
        base.Controls.Add(m_tbAlgInvestering);
        base.Controls.Add(m_stAlgInvestering);
        base.Controls.Add(m_tbAlgMjob);
        base.Controls.Add(m_tbAlgContanteWaarde);
        base.Controls.Add(m_stAlgContanteWaarde);
        base.Controls.Add(m_stAlgMjob);
        base.Controls.Add(lblStaLeg);
        base.Controls.Add(lblArbLeg);
        base.Controls.Add(lblMtaLeg);
        base.Controls.Add(lblMteLeg);
        base.Controls.Add(lblOdaLeg);
        base.Controls.Add(lblSta);
        base.Controls.Add(lblOda);
        base.Controls.Add(lblMte);
        base.Controls.Add(lblMta);
        base.Controls.Add(lblArb);
        base.Controls.Add(bucGrafiek1);
        base.Controls.Add(m_tbAlgBtotot);
        base.Controls.Add(m_tbAlgNtotot);
        base.Controls.Add(m_stAlgNtotot);
        base.Controls.Add(m_tbAlgTotuur);
        base.Controls.Add(m_tbAlgBtomte);
        base.Controls.Add(m_tbAlgBtooda);
        base.Controls.Add(m_tbAlgBtostr);
        base.Controls.Add(m_tbAlgBtomta);
        base.Controls.Add(m_tbAlgBtoarb);
        base.Controls.Add(m_tbAlgNtomte);
        base.Controls.Add(m_tbAlgNtooda);
        base.Controls.Add(m_tbAlgNtostr);
        base.Controls.Add(m_tbAlgNtomta);
        base.Controls.Add(m_tbAlgNtoarb);
        base.Controls.Add(m_stAlgBruto);
        base.Controls.Add(m_stAlgNetto);
        base.Controls.Add(m_stAlgstr);
        base.Controls.Add(m_stAlgTotUur);
        base.Controls.Add(m_stAlgarb);
        base.Controls.Add(m_stAlgmta);
        base.Controls.Add(m_stAlgmte);
        base.Controls.Add(m_stAlgoda);
        base.Name = "BTucAlgGegTotalen";
        ResumeLayout(false);
        PerformLayout();
    }
}
