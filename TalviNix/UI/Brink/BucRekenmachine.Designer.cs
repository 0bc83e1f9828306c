using System.ComponentModel;

namespace TalviNix.UI.Brink;

public partial class BucRekenmachine
{
    [Browsable(false)]
    public string _Formule
    {
        get => m_tbFormule.Text;
        set => m_tbFormule.Text = value;
    }

    [Browsable(false)]
    public string _Waarde
    {
        set => m_lblHuidigeWaarde.Text = value;
    }

    [Browsable(false)]
    public string _KolomNaam
    {
        set => m_lblKolomNaam.Text = value;
    }

    /// <summary>
    ///     Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    private System.Windows.Forms.Button m_btn0;

    private System.Windows.Forms.Button m_btn1;

    private System.Windows.Forms.Button m_btn2;

    private System.Windows.Forms.Button m_btn3;

    private System.Windows.Forms.Button m_btn4;

    private System.Windows.Forms.Button m_btn5;

    private System.Windows.Forms.Button m_btn6;

    private System.Windows.Forms.Button m_btn7;

    private System.Windows.Forms.Button m_btn8;

    private System.Windows.Forms.Button m_btn9;

    private System.Windows.Forms.Button m_btnA;

    private System.Windows.Forms.Button m_btnALinks;

    private System.Windows.Forms.Button m_btnARechts;

    private System.Windows.Forms.Button m_btnC;

    private System.Windows.Forms.Button m_btnCos;

    private System.Windows.Forms.Button m_btnD;

    private System.Windows.Forms.Button m_btnHLinks;

    private System.Windows.Forms.Button m_btnHRechts;

    private System.Windows.Forms.Button m_btnIsGelijk;

    private System.Windows.Forms.Button m_btnLn;

    private System.Windows.Forms.Button m_btnLog;

    private System.Windows.Forms.Button m_btnM;

    private System.Windows.Forms.Button m_btnMc;

    private System.Windows.Forms.Button m_btnMmin;

    private System.Windows.Forms.Button m_btnMplus;

    private System.Windows.Forms.Button m_btnMR;

    private System.Windows.Forms.Button m_btnO;

    private System.Windows.Forms.Button m_btnPi;

    private System.Windows.Forms.Button m_btnSchTeken;

    private System.Windows.Forms.Button m_btnSin;

    private System.Windows.Forms.Button m_btnTan;

    private System.Windows.Forms.Button m_btnV;

    private System.Windows.Forms.Button m_btnW;

    private System.Windows.Forms.Button m_btnWaarde;

    private System.Windows.Forms.GroupBox m_grbRekenmachine;
    private System.Windows.Forms.Label m_lblFormule;

    private System.Windows.Forms.Label m_lblGeheugen;

    private System.Windows.Forms.Label m_lblHuidigeWaarde;

    private System.Windows.Forms.Label m_lblKolomNaam;

    private System.Windows.Forms.Label m_lblNaam;

    private System.Windows.Forms.Label m_lblResultaat;

    private System.Windows.Forms.Label m_lblWaarde;

    private System.Windows.Forms.TextBox m_tbFormule;

    private System.Windows.Forms.TextBox m_tbGeheugen;

    private System.Windows.Forms.TextBox m_tbResultaat;

    /// <summary>
    ///     Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if ( disposing && (components != null) )
        {
            components.Dispose();
        }

        base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    ///     Required method for Designer support - do not modify
    ///     the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager( typeof(BucRekenmachine) );
        this.m_grbRekenmachine = new System.Windows.Forms.GroupBox();
        this.m_btnMc = new System.Windows.Forms.Button();
        this.m_lblGeheugen = new System.Windows.Forms.Label();
        this.m_lblResultaat = new System.Windows.Forms.Label();
        this.m_lblFormule = new System.Windows.Forms.Label();
        this.m_tbGeheugen = new System.Windows.Forms.TextBox();
        this.m_tbResultaat = new System.Windows.Forms.TextBox();
        this.m_btnMR = new System.Windows.Forms.Button();
        this.m_btnMmin = new System.Windows.Forms.Button();
        this.m_btnMplus = new System.Windows.Forms.Button();
        this.m_btnIsGelijk = new System.Windows.Forms.Button();
        this.m_tbFormule = new System.Windows.Forms.TextBox();
        this.m_btnSchTeken = new System.Windows.Forms.Button();
        this.m_btn9 = new System.Windows.Forms.Button();
        this.m_btn6 = new System.Windows.Forms.Button();
        this.m_btn3 = new System.Windows.Forms.Button();
        this.m_btn8 = new System.Windows.Forms.Button();
        this.m_btn5 = new System.Windows.Forms.Button();
        this.m_btn2 = new System.Windows.Forms.Button();
        this.m_btn7 = new System.Windows.Forms.Button();
        this.m_btn4 = new System.Windows.Forms.Button();
        this.m_btn1 = new System.Windows.Forms.Button();
        this.m_btn0 = new System.Windows.Forms.Button();
        this.m_btnHLinks = new System.Windows.Forms.Button();
        this.m_btnHRechts = new System.Windows.Forms.Button();
        this.m_btnALinks = new System.Windows.Forms.Button();
        this.m_btnARechts = new System.Windows.Forms.Button();
        this.m_btnM = new System.Windows.Forms.Button();
        this.m_btnV = new System.Windows.Forms.Button();
        this.m_btnD = new System.Windows.Forms.Button();
        this.m_btnW = new System.Windows.Forms.Button();
        this.m_btnO = new System.Windows.Forms.Button();
        this.m_btnA = new System.Windows.Forms.Button();
        this.m_btnLog = new System.Windows.Forms.Button();
        this.m_btnLn = new System.Windows.Forms.Button();
        this.m_btnTan = new System.Windows.Forms.Button();
        this.m_btnCos = new System.Windows.Forms.Button();
        this.m_btnSin = new System.Windows.Forms.Button();
        this.m_btnPi = new System.Windows.Forms.Button();
        this.m_btnWaarde = new System.Windows.Forms.Button();
        this.m_btnC = new System.Windows.Forms.Button();
        this.m_ucAfronden = new BucAfronden();
        this.m_lblWaarde = new System.Windows.Forms.Label();
        this.m_lblNaam = new System.Windows.Forms.Label();
        this.m_lblKolomNaam = new System.Windows.Forms.Label();
        this.m_lblHuidigeWaarde = new System.Windows.Forms.Label();
        this.m_grbRekenmachine.SuspendLayout();
        this.SuspendLayout();
        // 
        // m_grbRekenmachine
        // 
        this.m_grbRekenmachine.Controls.Add( this.m_btnMc );
        this.m_grbRekenmachine.Controls.Add( this.m_lblGeheugen );
        this.m_grbRekenmachine.Controls.Add( this.m_lblResultaat );
        this.m_grbRekenmachine.Controls.Add( this.m_lblFormule );
        this.m_grbRekenmachine.Controls.Add( this.m_tbGeheugen );
        this.m_grbRekenmachine.Controls.Add( this.m_tbResultaat );
        this.m_grbRekenmachine.Controls.Add( this.m_btnMR );
        this.m_grbRekenmachine.Controls.Add( this.m_btnMmin );
        this.m_grbRekenmachine.Controls.Add( this.m_btnMplus );
        this.m_grbRekenmachine.Controls.Add( this.m_btnIsGelijk );
        this.m_grbRekenmachine.Controls.Add( this.m_tbFormule );
        this.m_grbRekenmachine.Controls.Add( this.m_btnSchTeken );
        this.m_grbRekenmachine.Controls.Add( this.m_btn9 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn6 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn3 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn8 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn5 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn2 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn7 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn4 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn1 );
        this.m_grbRekenmachine.Controls.Add( this.m_btn0 );
        this.m_grbRekenmachine.Controls.Add( this.m_btnHLinks );
        this.m_grbRekenmachine.Controls.Add( this.m_btnHRechts );
        this.m_grbRekenmachine.Controls.Add( this.m_btnALinks );
        this.m_grbRekenmachine.Controls.Add( this.m_btnARechts );
        this.m_grbRekenmachine.Controls.Add( this.m_btnM );
        this.m_grbRekenmachine.Controls.Add( this.m_btnV );
        this.m_grbRekenmachine.Controls.Add( this.m_btnD );
        this.m_grbRekenmachine.Controls.Add( this.m_btnW );
        this.m_grbRekenmachine.Controls.Add( this.m_btnO );
        this.m_grbRekenmachine.Controls.Add( this.m_btnA );
        this.m_grbRekenmachine.Controls.Add( this.m_btnLog );
        this.m_grbRekenmachine.Controls.Add( this.m_btnLn );
        this.m_grbRekenmachine.Controls.Add( this.m_btnTan );
        this.m_grbRekenmachine.Controls.Add( this.m_btnCos );
        this.m_grbRekenmachine.Controls.Add( this.m_btnSin );
        this.m_grbRekenmachine.Controls.Add( this.m_btnPi );
        this.m_grbRekenmachine.Controls.Add( this.m_btnWaarde );
        this.m_grbRekenmachine.Controls.Add( this.m_btnC );
        resources.ApplyResources( this.m_grbRekenmachine, "m_grbRekenmachine" );
        this.m_grbRekenmachine.Name = "m_grbRekenmachine";
        this.m_grbRekenmachine.TabStop = false;
        // 
        // m_btnMc
        // 
        this.m_btnMc.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnMc, "m_btnMc" );
        this.m_btnMc.ForeColor = System.Drawing.Color.Red;
        this.m_btnMc.Name = "m_btnMc";
        this.m_btnMc.TabStop = false;
        this.m_btnMc.UseVisualStyleBackColor = false;
        this.m_btnMc.Click += new System.EventHandler( this.BtnMc_Click );
        // 
        // m_lblGeheugen
        // 
        resources.ApplyResources( this.m_lblGeheugen, "m_lblGeheugen" );
        this.m_lblGeheugen.Name = "m_lblGeheugen";
        // 
        // m_lblResultaat
        // 
        resources.ApplyResources( this.m_lblResultaat, "m_lblResultaat" );
        this.m_lblResultaat.Name = "m_lblResultaat";
        // 
        // m_lblFormule
        // 
        resources.ApplyResources( this.m_lblFormule, "m_lblFormule" );
        this.m_lblFormule.Name = "m_lblFormule";
        // 
        // m_tbGeheugen
        // 
        this.m_tbGeheugen.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_tbGeheugen, "m_tbGeheugen" );
        this.m_tbGeheugen.Name = "m_tbGeheugen";
        this.m_tbGeheugen.ReadOnly = true;
        // 
        // m_tbResultaat
        // 
        this.m_tbResultaat.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_tbResultaat, "m_tbResultaat" );
        this.m_tbResultaat.Name = "m_tbResultaat";
        this.m_tbResultaat.ReadOnly = true;
        // 
        // m_btnMR
        // 
        this.m_btnMR.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnMR, "m_btnMR" );
        this.m_btnMR.ForeColor = System.Drawing.Color.Red;
        this.m_btnMR.Name = "m_btnMR";
        this.m_btnMR.TabStop = false;
        this.m_btnMR.UseVisualStyleBackColor = false;
        this.m_btnMR.Click += new System.EventHandler( this.BtnMgeh_Click );
        // 
        // m_btnMmin
        // 
        this.m_btnMmin.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnMmin, "m_btnMmin" );
        this.m_btnMmin.ForeColor = System.Drawing.Color.Red;
        this.m_btnMmin.Name = "m_btnMmin";
        this.m_btnMmin.TabStop = false;
        this.m_btnMmin.UseVisualStyleBackColor = false;
        this.m_btnMmin.Click += new System.EventHandler( this.BtnMmin_Click );
        // 
        // m_btnMplus
        // 
        this.m_btnMplus.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnMplus, "m_btnMplus" );
        this.m_btnMplus.ForeColor = System.Drawing.Color.Red;
        this.m_btnMplus.Name = "m_btnMplus";
        this.m_btnMplus.TabStop = false;
        this.m_btnMplus.UseVisualStyleBackColor = false;
        this.m_btnMplus.Click += new System.EventHandler( this.BtnMplus_Click );
        // 
        // m_btnIsGelijk
        // 
        this.m_btnIsGelijk.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnIsGelijk, "m_btnIsGelijk" );
        this.m_btnIsGelijk.ForeColor = System.Drawing.Color.Red;
        this.m_btnIsGelijk.Name = "m_btnIsGelijk";
        this.m_btnIsGelijk.TabStop = false;
        this.m_btnIsGelijk.UseVisualStyleBackColor = false;
        this.m_btnIsGelijk.Click += new System.EventHandler( this.BtnIsGelijk_Click );
        // 
        // m_tbFormule
        // 
        this.m_tbFormule.BackColor = System.Drawing.SystemColors.Window;
        this.m_tbFormule.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        resources.ApplyResources( this.m_tbFormule, "m_tbFormule" );
        this.m_tbFormule.Name = "m_tbFormule";
        this.m_tbFormule.TextChanged += new System.EventHandler( this.Formule_TextChanged );
        // 
        // m_btnSchTeken
        // 
        this.m_btnSchTeken.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnSchTeken, "m_btnSchTeken" );
        this.m_btnSchTeken.ForeColor = System.Drawing.Color.Blue;
        this.m_btnSchTeken.Name = "m_btnSchTeken";
        this.m_btnSchTeken.TabStop = false;
        this.m_btnSchTeken.UseVisualStyleBackColor = false;
        this.m_btnSchTeken.Click += new System.EventHandler( this.BtnSchTeken_Click );
        // 
        // m_btn9
        // 
        this.m_btn9.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn9, "m_btn9" );
        this.m_btn9.ForeColor = System.Drawing.Color.Blue;
        this.m_btn9.Name = "m_btn9";
        this.m_btn9.TabStop = false;
        this.m_btn9.UseVisualStyleBackColor = false;
        this.m_btn9.Click += new System.EventHandler( this.Btn9_Click );
        // 
        // m_btn6
        // 
        this.m_btn6.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn6, "m_btn6" );
        this.m_btn6.ForeColor = System.Drawing.Color.Blue;
        this.m_btn6.Name = "m_btn6";
        this.m_btn6.TabStop = false;
        this.m_btn6.UseVisualStyleBackColor = false;
        this.m_btn6.Click += new System.EventHandler( this.Btn6_Click );
        // 
        // m_btn3
        // 
        this.m_btn3.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn3, "m_btn3" );
        this.m_btn3.ForeColor = System.Drawing.Color.Blue;
        this.m_btn3.Name = "m_btn3";
        this.m_btn3.TabStop = false;
        this.m_btn3.UseVisualStyleBackColor = false;
        this.m_btn3.Click += new System.EventHandler( this.Btn3_Click );
        // 
        // m_btn8
        // 
        this.m_btn8.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn8, "m_btn8" );
        this.m_btn8.ForeColor = System.Drawing.Color.Blue;
        this.m_btn8.Name = "m_btn8";
        this.m_btn8.TabStop = false;
        this.m_btn8.UseVisualStyleBackColor = false;
        this.m_btn8.Click += new System.EventHandler( this.Btn8_Click );
        // 
        // m_btn5
        // 
        this.m_btn5.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn5, "m_btn5" );
        this.m_btn5.ForeColor = System.Drawing.Color.Blue;
        this.m_btn5.Name = "m_btn5";
        this.m_btn5.TabStop = false;
        this.m_btn5.UseVisualStyleBackColor = false;
        this.m_btn5.Click += new System.EventHandler( this.Btn5_Click );
        // 
        // m_btn2
        // 
        this.m_btn2.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn2, "m_btn2" );
        this.m_btn2.ForeColor = System.Drawing.Color.Blue;
        this.m_btn2.Name = "m_btn2";
        this.m_btn2.TabStop = false;
        this.m_btn2.UseVisualStyleBackColor = false;
        this.m_btn2.Click += new System.EventHandler( this.Btn2_Click );
        // 
        // m_btn7
        // 
        this.m_btn7.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn7, "m_btn7" );
        this.m_btn7.ForeColor = System.Drawing.Color.Blue;
        this.m_btn7.Name = "m_btn7";
        this.m_btn7.TabStop = false;
        this.m_btn7.UseVisualStyleBackColor = false;
        this.m_btn7.Click += new System.EventHandler( this.Btn7_Click );
        // 
        // m_btn4
        // 
        this.m_btn4.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn4, "m_btn4" );
        this.m_btn4.ForeColor = System.Drawing.Color.Blue;
        this.m_btn4.Name = "m_btn4";
        this.m_btn4.TabStop = false;
        this.m_btn4.UseVisualStyleBackColor = false;
        this.m_btn4.Click += new System.EventHandler( this.Btn4_Click );
        // 
        // m_btn1
        // 
        this.m_btn1.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn1, "m_btn1" );
        this.m_btn1.ForeColor = System.Drawing.Color.Blue;
        this.m_btn1.Name = "m_btn1";
        this.m_btn1.TabStop = false;
        this.m_btn1.UseVisualStyleBackColor = false;
        this.m_btn1.Click += new System.EventHandler( this.Btn1_Click );
        // 
        // m_btn0
        // 
        this.m_btn0.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btn0, "m_btn0" );
        this.m_btn0.ForeColor = System.Drawing.Color.Blue;
        this.m_btn0.Name = "m_btn0";
        this.m_btn0.TabStop = false;
        this.m_btn0.UseVisualStyleBackColor = false;
        this.m_btn0.Click += new System.EventHandler( this.Btn0_Click );
        // 
        // m_btnHLinks
        // 
        this.m_btnHLinks.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnHLinks, "m_btnHLinks" );
        this.m_btnHLinks.ForeColor = System.Drawing.Color.Red;
        this.m_btnHLinks.Name = "m_btnHLinks";
        this.m_btnHLinks.TabStop = false;
        this.m_btnHLinks.UseVisualStyleBackColor = false;
        this.m_btnHLinks.Click += new System.EventHandler( this.BtnHLinks_Click );
        // 
        // m_btnHRechts
        // 
        this.m_btnHRechts.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnHRechts, "m_btnHRechts" );
        this.m_btnHRechts.ForeColor = System.Drawing.Color.Red;
        this.m_btnHRechts.Name = "m_btnHRechts";
        this.m_btnHRechts.TabStop = false;
        this.m_btnHRechts.UseVisualStyleBackColor = false;
        this.m_btnHRechts.Click += new System.EventHandler( this.BtnHRechts_Click );
        // 
        // m_btnALinks
        // 
        this.m_btnALinks.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnALinks, "m_btnALinks" );
        this.m_btnALinks.ForeColor = System.Drawing.Color.Red;
        this.m_btnALinks.Name = "m_btnALinks";
        this.m_btnALinks.TabStop = false;
        this.m_btnALinks.UseVisualStyleBackColor = false;
        this.m_btnALinks.Click += new System.EventHandler( this.BtnALinks_Click );
        // 
        // m_btnARechts
        // 
        this.m_btnARechts.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnARechts, "m_btnARechts" );
        this.m_btnARechts.ForeColor = System.Drawing.Color.Red;
        this.m_btnARechts.Name = "m_btnARechts";
        this.m_btnARechts.TabStop = false;
        this.m_btnARechts.UseVisualStyleBackColor = false;
        this.m_btnARechts.Click += new System.EventHandler( this.BtnARechts_Click );
        // 
        // m_btnM
        // 
        this.m_btnM.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnM, "m_btnM" );
        this.m_btnM.ForeColor = System.Drawing.Color.Red;
        this.m_btnM.Name = "m_btnM";
        this.m_btnM.TabStop = false;
        this.m_btnM.UseVisualStyleBackColor = false;
        this.m_btnM.Click += new System.EventHandler( this.BtnM_Click );
        // 
        // m_btnV
        // 
        this.m_btnV.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnV, "m_btnV" );
        this.m_btnV.ForeColor = System.Drawing.Color.Red;
        this.m_btnV.Name = "m_btnV";
        this.m_btnV.TabStop = false;
        this.m_btnV.UseVisualStyleBackColor = false;
        this.m_btnV.Click += new System.EventHandler( this.BtnV_Click );
        // 
        // m_btnD
        // 
        this.m_btnD.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnD, "m_btnD" );
        this.m_btnD.ForeColor = System.Drawing.Color.Red;
        this.m_btnD.Name = "m_btnD";
        this.m_btnD.TabStop = false;
        this.m_btnD.UseVisualStyleBackColor = false;
        this.m_btnD.Click += new System.EventHandler( this.BtnD_Click );
        // 
        // m_btnW
        // 
        this.m_btnW.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnW, "m_btnW" );
        this.m_btnW.ForeColor = System.Drawing.Color.Red;
        this.m_btnW.Name = "m_btnW";
        this.m_btnW.TabStop = false;
        this.m_btnW.UseVisualStyleBackColor = false;
        this.m_btnW.Click += new System.EventHandler( this.BtnW_Click );
        // 
        // m_btnO
        // 
        this.m_btnO.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnO, "m_btnO" );
        this.m_btnO.ForeColor = System.Drawing.Color.Red;
        this.m_btnO.Name = "m_btnO";
        this.m_btnO.TabStop = false;
        this.m_btnO.UseVisualStyleBackColor = false;
        this.m_btnO.Click += new System.EventHandler( this.BtnO_Click );
        // 
        // m_btnA
        // 
        this.m_btnA.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnA, "m_btnA" );
        this.m_btnA.ForeColor = System.Drawing.Color.Red;
        this.m_btnA.Name = "m_btnA";
        this.m_btnA.TabStop = false;
        this.m_btnA.UseVisualStyleBackColor = false;
        this.m_btnA.Click += new System.EventHandler( this.BtnA_Click );
        // 
        // m_btnLog
        // 
        this.m_btnLog.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnLog, "m_btnLog" );
        this.m_btnLog.ForeColor = System.Drawing.Color.Magenta;
        this.m_btnLog.Name = "m_btnLog";
        this.m_btnLog.TabStop = false;
        this.m_btnLog.UseVisualStyleBackColor = false;
        this.m_btnLog.Click += new System.EventHandler( this.BtnLog_Click );
        // 
        // m_btnLn
        // 
        this.m_btnLn.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnLn, "m_btnLn" );
        this.m_btnLn.ForeColor = System.Drawing.Color.Magenta;
        this.m_btnLn.Name = "m_btnLn";
        this.m_btnLn.TabStop = false;
        this.m_btnLn.UseVisualStyleBackColor = false;
        this.m_btnLn.Click += new System.EventHandler( this.BtnLn_Click );
        // 
        // m_btnTan
        // 
        this.m_btnTan.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnTan, "m_btnTan" );
        this.m_btnTan.ForeColor = System.Drawing.Color.Magenta;
        this.m_btnTan.Name = "m_btnTan";
        this.m_btnTan.TabStop = false;
        this.m_btnTan.UseVisualStyleBackColor = false;
        this.m_btnTan.Click += new System.EventHandler( this.BtnTan_Click );
        // 
        // m_btnCos
        // 
        this.m_btnCos.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnCos, "m_btnCos" );
        this.m_btnCos.ForeColor = System.Drawing.Color.Magenta;
        this.m_btnCos.Name = "m_btnCos";
        this.m_btnCos.TabStop = false;
        this.m_btnCos.UseVisualStyleBackColor = false;
        this.m_btnCos.Click += new System.EventHandler( this.BtnCos_Click );
        // 
        // m_btnSin
        // 
        this.m_btnSin.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnSin, "m_btnSin" );
        this.m_btnSin.ForeColor = System.Drawing.Color.Magenta;
        this.m_btnSin.Name = "m_btnSin";
        this.m_btnSin.TabStop = false;
        this.m_btnSin.UseVisualStyleBackColor = false;
        this.m_btnSin.Click += new System.EventHandler( this.BtnSin_Click );
        // 
        // m_btnPi
        // 
        this.m_btnPi.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnPi, "m_btnPi" );
        this.m_btnPi.ForeColor = System.Drawing.Color.Magenta;
        this.m_btnPi.Name = "m_btnPi";
        this.m_btnPi.TabStop = false;
        this.m_btnPi.UseVisualStyleBackColor = false;
        this.m_btnPi.Click += new System.EventHandler( this.BtnPi_Click );
        // 
        // m_btnWaarde
        // 
        this.m_btnWaarde.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnWaarde, "m_btnWaarde" );
        this.m_btnWaarde.ForeColor = System.Drawing.Color.Blue;
        this.m_btnWaarde.Name = "m_btnWaarde";
        this.m_btnWaarde.TabStop = false;
        this.m_btnWaarde.UseVisualStyleBackColor = false;
        this.m_btnWaarde.Click += new System.EventHandler( this.BtnF_Click );
        // 
        // m_btnC
        // 
        this.m_btnC.BackColor = System.Drawing.SystemColors.Control;
        resources.ApplyResources( this.m_btnC, "m_btnC" );
        this.m_btnC.ForeColor = System.Drawing.Color.Red;
        this.m_btnC.Name = "m_btnC";
        this.m_btnC.TabStop = false;
        this.m_btnC.UseVisualStyleBackColor = false;
        this.m_btnC.Click += new System.EventHandler( this.BtnC_Click );
        // 
        // m_ucAfronden
        // 
        resources.ApplyResources( this.m_ucAfronden, "m_ucAfronden" );
        this.m_ucAfronden.Name = "m_ucAfronden";
        // 
        // m_lblWaarde
        // 
        resources.ApplyResources( this.m_lblWaarde, "m_lblWaarde" );
        this.m_lblWaarde.Name = "m_lblWaarde";
        // 
        // m_lblNaam
        // 
        resources.ApplyResources( this.m_lblNaam, "m_lblNaam" );
        this.m_lblNaam.Name = "m_lblNaam";
        // 
        // m_lblKolomNaam
        // 
        resources.ApplyResources( this.m_lblKolomNaam, "m_lblKolomNaam" );
        this.m_lblKolomNaam.Name = "m_lblKolomNaam";
        // 
        // m_lblHuidigeWaarde
        // 
        resources.ApplyResources( this.m_lblHuidigeWaarde, "m_lblHuidigeWaarde" );
        this.m_lblHuidigeWaarde.Name = "m_lblHuidigeWaarde";
        // 
        // BucRekenmachine
        // 
        resources.ApplyResources( this, "$this" );
        this.Controls.Add( this.m_lblWaarde );
        this.Controls.Add( this.m_lblNaam );
        this.Controls.Add( this.m_lblKolomNaam );
        this.Controls.Add( this.m_lblHuidigeWaarde );
        this.Controls.Add( this.m_ucAfronden );
        this.Controls.Add( this.m_grbRekenmachine );
        this.Name = "BucRekenmachine";
        this.m_grbRekenmachine.ResumeLayout( false );
        this.m_grbRekenmachine.PerformLayout();
        this.ResumeLayout( false );
        this.PerformLayout();
    }

    #endregion
}
