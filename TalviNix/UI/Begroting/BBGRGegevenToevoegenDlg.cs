/*
 * Collects a new user data item from the dialog: a name, a description, one of four kinds (text,
 * number, date, long text) and a value. Pressing OK runs OnClickOK. It checks the name and, for
 * numbers, the value, then builds the item, sets the dialog result to OK and closes. Each failed
 * check shows a warning and leaves the dialog open. Switching the long-text option swaps which
 * value box is shown, and the kind chosen decides which box OnClickOK reads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.UI.Brink;

using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting.BegrotingAlgemeneGegevens;

namespace TalviNix.UI.Begroting;

/// <summary>
/// Dialoog waarmee een gebruikersgegeven kan worden toegevoegd.
/// </summary>
public class BBgrGegevenToevoegenDlg:BDialog
{
    #region Attributen
    /// <summary>
    /// Stays null until OnClickOK passes all checks, so callers should read it only after the
    /// dialog returned OK.
    /// </summary>
    private BGebruikersGegeven              m_Gegeven;
    /// <summary>
    /// May be null, in which case any non-empty name that does not start with an underscore is
    /// accepted.
    /// </summary>
    private readonly CheckGegevenNaamDlgte  _check;
    private readonly string                 _origNaam;
    private Button                          m_btnOK;
    private Button                          m_btnAnnuleren;
    private Label                           m_lblNaam;
    private Label                           m_lblOmschrijving;
    private RadioButton                     m_rbTekst;
    private RadioButton                     m_rbGetal;
    private RadioButton                     m_rbDatum;
    private TextBox                         m_tbNaam;
    private TextBox                         m_tbOmschrijving;
    private Label                           m_lblWaarde;
    private TextBox                         m_tbWaarde;
    private RadioButton                     m_rbLangtekst;
    private Label                           m_lblLangtekst;
    private TextBox                         m_tbLangtekst;

    /// <summary>
    /// Gegeven aangemaakt in deze dialoog.
    /// </summary>
    public  BGebruikersGegeven              _Gegeven
    {
        get {return m_Gegeven;}
    }

    public RadioButton _rbTekst
    {
        get { return m_rbTekst; }
    }

    public RadioButton _rbGetal
    {
        get { return m_rbGetal; }
    }

    public RadioButton _rbDatum
    {
        get { return m_rbDatum; }
    }

    public TextBox _tbNaam
    {
        get { return m_tbNaam; }
    }
    
    public TextBox _tbWaarde
    {
        get { return m_tbWaarde; }
    }

    public TextBox _tbOmschrijving
    {
        get { return m_tbOmschrijving; }
    }

    public TextBox _tbLangtekst
    {
        get { return m_tbLangtekst; }
    }

    private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
    
    #endregion

    #region Constructie

    /// <summary>
    /// Dialoogvenster construeren.
    /// </summary>
    /// <param name="check">
    /// Te gebruiken bij verandering van waarde van het naam-veld, controle of deze naam toegelaten is.
    /// </param>
    /// <param name="origNaam">
    /// De naam vóórdat de naam werd gewijzigd; deze naam wordt niet opnieuw gecontroleerd.
    /// </param>
    public BBgrGegevenToevoegenDlg(CheckGegevenNaamDlgte check,string origNaam)
    {
        InitializeComponent();
        _check    = check;
        _origNaam = origNaam;
        // These length limits are set after InitializeComponent, so any values applied from the
        // designer resources are replaced by them.
        m_tbNaam.MaxLength        = 80;
        m_tbOmschrijving.MaxLength = 80;
        m_tbWaarde.MaxLength       = 1024;
        m_tbLangtekst.MaxLength    = 4096;
    }

    #endregion Constructie/destructie

    //---------------------------------------------------------------------------------
    #region Eigen methoden


    /// <summary>
    /// Geef een bericht.
    /// </summary>
    private void MeldingGeven(string melding)
    {
        // The warning is modal to this dialog, so the user stays on the form to correct the input.
        MessageBox.Show(this,melding,ProjectResources.TRA015012217,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
    }

    private void OnClickOK(object sender, EventArgs e)
    {
        // The name is trimmed first, so surrounding spaces are neither stored nor counted when
        // comparing with the original name.
        string Naam = m_tbNaam.Text.Trim();
        if (string.IsNullOrEmpty(Naam))
        {
            MeldingGeven(ProjectResources.TRA015012218);
            return;
        }

        // Indexing the first character is safe here because an empty name was rejected just above.
        if (Naam[0] == '_')
        {
            MeldingGeven(ProjectResources.TRA015012219);
            return;
        }

        // The comparison with the original name is exact and case-sensitive. With original
        // "Prijs", typing " Prijs " trims to "Prijs" and skips the check, while "prijs" is still
        // checked.
        if (_check != null && Naam != _origNaam && !_check(Naam))
        {
            MeldingGeven(ProjectResources.TRA01501222);
            return;
        }

        string Waarde;
        // Long text is trimmed, while the single-line value is kept exactly as typed, spaces
        // included.
        if (m_rbLangtekst.Checked)
        {
            Waarde = m_tbLangtekst.Text.Trim();
        }
        else
        {
            Waarde = m_tbWaarde.Text;
        }
            
        var Tpe = EGgvTpe.Tekst;
        if (m_rbGetal.Checked)
        {
            Tpe = EGgvTpe.Getal;
            // An empty or whitespace-only value is accepted as a number without parsing. Anything
            // else must pass TryToDouble, but the stored value remains the text as typed, not the
            // parsed number.
            if (Waarde.TrimEnd().Length > 0 && !Waarde.TryToDouble(out _))
            {
                MeldingGeven(ProjectResources.TRA015012220);
                return;
            }
        }
        else if (m_rbDatum.Checked) 
        {
            // Dates get no validation here; the text is stored as entered.
            Tpe = EGgvTpe.Datum;
        }
        else if (m_rbLangtekst.Checked)
        {
            Tpe = EGgvTpe.Langtekst;
        }
        
        // The description is passed untrimmed, and the item exists only once every check above has
        // passed.
        m_Gegeven    = new BGebruikersGegeven(Naam,string.Empty,Tpe,m_tbOmschrijving.Text,Waarde,0,0);
        DialogResult = DialogResult.OK;
        // Setting DialogResult before Close makes ShowDialog return OK. The early returns above
        // leave the result unchanged, and the Annuleren button closes with Cancel through its own
        // DialogResult.
        Close();
    }

    private void M_rbLangtekst_CheckedChanged(object sender, EventArgs e)
    {
        ToonOfVerbergDeTekstItems();
    }

    private void ToonOfVerbergDeTekstItems()
    {
        // Only one value box is visible at a time, and it is the one OnClickOK reads for the
        // chosen kind.
        if (m_rbLangtekst.Checked)
        {
            m_tbWaarde.Hide();
            m_lblWaarde.Hide();
            m_lblLangtekst.Show();
            m_tbLangtekst.Show();
        }
        else
        {
            m_tbWaarde.Show();
            m_lblWaarde.Show();
            m_lblLangtekst.Hide();
            m_tbLangtekst.Hide();
        }
    }

    #endregion
    
    #region Windows Form Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private Container components;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if (components != null) 
                components.Dispose();
        }
        base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBgrGegevenToevoegenDlg));
        this.m_btnOK = new System.Windows.Forms.Button();
        this.m_btnAnnuleren = new System.Windows.Forms.Button();
        this.m_lblNaam = new System.Windows.Forms.Label();
        this.m_lblOmschrijving = new System.Windows.Forms.Label();
        this.m_rbTekst = new System.Windows.Forms.RadioButton();
        this.m_rbGetal = new System.Windows.Forms.RadioButton();
        this.m_rbDatum = new System.Windows.Forms.RadioButton();
        this.m_tbNaam = new System.Windows.Forms.TextBox();
        this.m_tbOmschrijving = new System.Windows.Forms.TextBox();
        this.m_lblWaarde = new System.Windows.Forms.Label();
        this.m_tbWaarde = new System.Windows.Forms.TextBox();
        this.m_rbLangtekst = new System.Windows.Forms.RadioButton();
        this.m_lblLangtekst = new System.Windows.Forms.Label();
        this.m_tbLangtekst = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // m_btnOK
        // 
        resources.ApplyResources(this.m_btnOK, "m_btnOK");
        this.m_btnOK.Name = "m_btnOK";
        this.m_btnOK.Click += new System.EventHandler(this.OnClickOK);
        // 
        // m_btnAnnuleren
        // 
        this.m_btnAnnuleren.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
        this.m_btnAnnuleren.Name = "m_btnAnnuleren";
        // 
        // m_lblNaam
        // 
        resources.ApplyResources(this.m_lblNaam, "m_lblNaam");
        this.m_lblNaam.Name = "m_lblNaam";
        // 
        // m_lblOmschrijving
        // 
        resources.ApplyResources(this.m_lblOmschrijving, "m_lblOmschrijving");
        this.m_lblOmschrijving.Name = "m_lblOmschrijving";
        // 
        // m_rbTekst
        // 
        this.m_rbTekst.Checked = true;
        resources.ApplyResources(this.m_rbTekst, "m_rbTekst");
        this.m_rbTekst.Name = "m_rbTekst";
        this.m_rbTekst.TabStop = true;
        // 
        // m_rbGetal
        // 
        resources.ApplyResources(this.m_rbGetal, "m_rbGetal");
        this.m_rbGetal.Name = "m_rbGetal";
        // 
        // m_rbDatum
        // 
        resources.ApplyResources(this.m_rbDatum, "m_rbDatum");
        this.m_rbDatum.Name = "m_rbDatum";
        // 
        // m_tbNaam
        // 
        resources.ApplyResources(this.m_tbNaam, "m_tbNaam");
        this.m_tbNaam.Name = "m_tbNaam";
        // 
        // m_tbOmschrijving
        // 
        resources.ApplyResources(this.m_tbOmschrijving, "m_tbOmschrijving");
        this.m_tbOmschrijving.Name = "m_tbOmschrijving";
        // 
        // m_lblWaarde
        // 
        resources.ApplyResources(this.m_lblWaarde, "m_lblWaarde");
        this.m_lblWaarde.Name = "m_lblWaarde";
        // 
        // m_tbWaarde
        // 
        resources.ApplyResources(this.m_tbWaarde, "m_tbWaarde");
        this.m_tbWaarde.Name = "m_tbWaarde";
        // 
        // m_rbLangtekst
        // 
        resources.ApplyResources(this.m_rbLangtekst, "m_rbLangtekst");
        this.m_rbLangtekst.Name = "m_rbLangtekst";
        this.m_rbLangtekst.CheckedChanged += new System.EventHandler(this.M_rbLangtekst_CheckedChanged);
        // 
        // m_lblLangtekst
        // 
        resources.ApplyResources(this.m_lblLangtekst, "m_lblLangtekst");
        this.m_lblLangtekst.Name = "m_lblLangtekst";
        // 
        // m_tbLangtekst
        // 
        this.m_tbLangtekst.AcceptsReturn = true;
        this.m_tbLangtekst.AcceptsTab = true;
        resources.ApplyResources(this.m_tbLangtekst, "m_tbLangtekst");
        this.m_tbLangtekst.Name = "m_tbLangtekst";
        // 
        // BBgrGegevenToevoegenDlg
        // 
        this.AcceptButton = this.m_btnOK;
        resources.ApplyResources(this, "$this");
        this.CancelButton = this.m_btnAnnuleren;
        this.ControlBox = false;
        this.Controls.Add(this.m_lblLangtekst);
        this.Controls.Add(this.m_tbLangtekst);
        this.Controls.Add(this.m_rbLangtekst);
        this.Controls.Add(this.m_tbNaam);
        this.Controls.Add(this.m_tbOmschrijving);
        this.Controls.Add(this.m_tbWaarde);
        this.Controls.Add(this.m_rbTekst);
        this.Controls.Add(this.m_lblNaam);
        this.Controls.Add(this.m_btnOK);
        this.Controls.Add(this.m_btnAnnuleren);
        this.Controls.Add(this.m_lblOmschrijving);
        this.Controls.Add(this.m_rbGetal);
        this.Controls.Add(this.m_rbDatum);
        this.Controls.Add(this.m_lblWaarde);
        this.Name = "BBgrGegevenToevoegenDlg";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
