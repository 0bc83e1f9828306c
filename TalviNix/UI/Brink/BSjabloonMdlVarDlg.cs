/*
 * A dialog to create or edit one variable of a BMeetstaatModel, with its name, description and
 * default value. The constructor fills the boxes from the given variable. When the dialog is
 * read-only, it disables every control except Cancel. On OK, a new variable is added to the model;
 * an existing one is renamed through the model and only then gets its new description and value. A
 * non-null text from the model is shown as a message and keeps the dialog open; otherwise the base
 * OK handling closes it.
 */
using System;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Brink
{
  public class BSjabloonMdlVarDlg : BDialog
  {
    private readonly BMeetstaatModel m_Model;
    private readonly bool m_Nieuw;
    private readonly BMeetstaatModelVariabele m_Variabele;
    private Label m_stNaam;
    private TextBox m_tbNaam;
    private Label m_stOmschrijving;
    private Label m_stWaarde;
    private TextBox m_tbOmschrijving;
    private Button cm_Cancel;
    private Button cm_Ok;
    private TextBox m_dtbWaarde;
    private System.ComponentModel.IContainer components;
    private readonly IBStatics _statics = IoC.Resolve<IBStatics>();

    public BSjabloonMdlVarDlg(BMeetstaatModel model, BMeetstaatModelVariabele variabele, bool nieuw,
      bool alleenLezen)
    {
      InitializeComponent();
      m_Model = model;
      m_Nieuw = nieuw;
      m_Variabele = variabele;
      if (alleenLezen)
      {
        // Only the form's direct child controls are disabled; cm_Cancel stays enabled so a
        // read-only dialog can still be closed.
        foreach (Control mControl in Controls)
        {
          if (mControl == cm_Cancel)
            continue;
          mControl.Enabled = false;
        }
      }

      if (variabele == null)
        return;
      m_tbNaam.Text = m_Variabele._Naam;
      m_tbOmschrijving.Text = m_Variabele._Omschrijving;
      m_dtbWaarde.Text = m_Variabele._StandaardWaarde.ToString();
    }

    private void cm_OkSjbMdlVarDlg_Click(object sender, EventArgs e)
    {
      var naam = m_tbNaam.Text;
      var omschrijving = m_tbOmschrijving.Text;
      var d = m_dtbWaarde.Text.ToDouble();
      string str = null;
      if (m_Nieuw)
      {
        str = m_Model.VariabeleToevoegen(new BMeetstaatModelVariabele(naam, omschrijving, d));
      }
      else
      {
        // WijzigNaam is called only when the name really changed. A non-null text from it skips
        // the writes below, so a refused rename leaves the description and value untouched too.
        if (naam != m_Variabele._Naam)
          str = m_Variabele.WijzigNaam(m_Model, naam);
        if (str == null)
        {
          m_Variabele._Omschrijving = omschrijving;
          m_Variabele._StandaardWaarde = d;
        }
      }

      if (str != null)
      {
        ToonMeldingStr(str);
      }
      else
      {
        Cm_Ok_Click(sender, e);
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      var resources = new System.ComponentModel.ComponentResourceManager(typeof(BSjabloonMdlVarDlg));
      m_stNaam = new Label();
      m_tbNaam = new TextBox();
      m_stOmschrijving = new Label();
      m_stWaarde = new Label();
      m_tbOmschrijving = new TextBox();
      cm_Cancel = new Button();
      cm_Ok = new Button();
      m_dtbWaarde = new TextBox();
      SuspendLayout();
      resources.ApplyResources(m_stNaam, "m_stNaam");
      m_stNaam.Name = "m_stNaam";
      resources.ApplyResources(m_tbNaam, "m_tbNaam");
      m_tbNaam.Name = "m_tbNaam";
      resources.ApplyResources(m_stOmschrijving, "m_stOmschrijving");
      m_stOmschrijving.Name = "m_stOmschrijving";
      resources.ApplyResources(m_stWaarde, "m_stWaarde");
      m_stWaarde.Name = "m_stWaarde";
      resources.ApplyResources(m_tbOmschrijving, "m_tbOmschrijving");
      m_tbOmschrijving.Name = "m_tbOmschrijving";
      cm_Cancel.DialogResult = DialogResult.Cancel;
      resources.ApplyResources(cm_Cancel, "cm_Cancel");
      cm_Cancel.Name = "cm_Cancel";
      resources.ApplyResources(cm_Ok, "cm_Ok");
      cm_Ok.Name = "cm_Ok";
      cm_Ok.Click += new EventHandler(cm_OkSjbMdlVarDlg_Click);
      resources.ApplyResources(m_dtbWaarde, "m_dtbWaarde");
      m_dtbWaarde.Name = "m_dtbWaarde";
      AcceptButton = cm_Ok;
      resources.ApplyResources(this, "$this");
      CancelButton = cm_Cancel;
      Controls.Add(m_dtbWaarde);
      Controls.Add(cm_Ok);
      Controls.Add(cm_Cancel);
      Controls.Add(m_tbOmschrijving);
      Controls.Add(m_stWaarde);
      Controls.Add(m_stOmschrijving);
      Controls.Add(m_tbNaam);
      Controls.Add(m_stNaam);
      Name = "BSjabloonMdlVarDlg";
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
