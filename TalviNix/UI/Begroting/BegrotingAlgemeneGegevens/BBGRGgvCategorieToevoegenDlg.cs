/*
 * Asks for a category name, prefilled through Naam. It closes with OK only for a name that differs
 * from the starting one and passes the supplied check. OnClickOK treats a name equal to the first
 * value given to Naam, ignoring case and surrounding spaces, as no change and closes with Cancel.
 * A rejected name shows a warning titled with the dialog caption and keeps the dialog open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;


namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens;

/// <summary>
/// Dialoog waarmee een Gebruikergegev-categorie kan worden toegevoegd.
/// </summary>
public class BBgrGgvCategorieToevoegenDlg:BDialog
{
    #region Attributen

    /// <summary>
    /// Called in OnClickOK without a null test, so the constructor must receive a non-null
    /// delegate.
    /// </summary>
    private readonly CheckCategorieNaamDlgte IsGeschiktAlsCategorieNaam;
    private readonly string Opschrift;
    /// <summary>
    /// Baseline for detecting an unchanged name; it is null until Naam is first set.
    /// </summary>
    private string HuidigeNaam;
    private TextBox m_tbNaam;
    private Label m_lblNaam;
    private Button m_btnOK;
    private Button m_btnAnnuleren;

    /// <summary>
    /// De ingevulde naam.
    /// </summary>
    public string Naam
    {
        get {return string.IsNullOrEmpty(m_tbNaam.Text) ? string.Empty : m_tbNaam.Text.Trim();}
        set
        {
            m_tbNaam.Text = value;
            // Only the first assignment becomes the baseline, so later sets of Naam do not move
            // it.
            HuidigeNaam ??= value;
        }
    }

    #endregion

    #region Constructie

    /// <summary>
    /// Dialoogvenster construeren.
    /// </summary>
    /// <param name="check">
    /// Te gebruiken bij controle van de categorie-naam.
    /// </param>
    /// <param name="opschrift">
    /// Dialoogtitel.
    /// </param>
    public BBgrGgvCategorieToevoegenDlg(CheckCategorieNaamDlgte check,string opschrift)
    {
        InitializeComponent();
        IsGeschiktAlsCategorieNaam = check;
        Opschrift                  = opschrift;
        m_tbNaam.MaxLength         = 20;
        // The same caption is kept in Opschrift and titles the warning box in OnClickOK.
        Text                       = opschrift;
    }

    #endregion

    //---------------------------------------------------------------------------------
    #region Eigen methoden

    private void OnClickOK(object sender, EventArgs e)
    {
        // Example: with Naam set to "Kosten", typing "kosten " gives "kosten", which compares
        // equal, so the dialog returns Cancel. If Naam was never set, the null baseline never
        // compares equal, so even an empty name goes to the check.
        if (string.Compare(HuidigeNaam,Naam,StringComparison.OrdinalIgnoreCase) == 0)
        {
            DialogResult = DialogResult.Cancel;
            Close();
            return;
        }

        if (!IsGeschiktAlsCategorieNaam(Naam))
        {
            MessageBox.Show(this,string.Format(ProjectResources.TRA015012221,Naam),Opschrift,MessageBoxButtons.OK,MessageBoxIcon.Exclamation);
            return;
        }

        DialogResult = DialogResult.OK;
        Close();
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BBgrGgvCategorieToevoegenDlg));
        this.m_tbNaam = new System.Windows.Forms.TextBox();
        this.m_lblNaam = new System.Windows.Forms.Label();
        this.m_btnOK = new System.Windows.Forms.Button();
        this.m_btnAnnuleren = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // m_tbNaam
        // 
        resources.ApplyResources(this.m_tbNaam, "m_tbNaam");
        this.m_tbNaam.Name = "m_tbNaam";
        // 
        // m_lblNaam
        // 
        resources.ApplyResources(this.m_lblNaam, "m_lblNaam");
        this.m_lblNaam.Name = "m_lblNaam";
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
        // BBgrGgvCategorieToevoegenDlg
        // 
        this.AcceptButton = this.m_btnOK;
        resources.ApplyResources(this, "$this");
        this.CancelButton = this.m_btnAnnuleren;
        this.ControlBox = false;
        this.Controls.Add(this.m_tbNaam);
        this.Controls.Add(this.m_lblNaam);
        this.Controls.Add(this.m_btnOK);
        this.Controls.Add(this.m_btnAnnuleren);
        this.Name = "BBgrGgvCategorieToevoegenDlg";
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion
}
