/*
 * Asks the user for a new name for a BMeetstaatModel and checks it before accepting it. Both
 * constructors build the controls and set the window title from the model. The three-argument
 * constructor also prefills the name box with the current name and decides whether OK writes the
 * name back into the model. The caller may set _MeetstaatModelVzl before showing the dialog so
 * that OK can reject names already in use, and reads the entered text through _Naam afterwards.
 */
using System;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{

    /// <summary>
    /// Dialoogvenster voor opslaan als model
    /// </summary>
    public class BBeheerModelOpslaanAlsDlg : BDialog
    {
        /// <summary>
        /// The model's name goes into the title and is compared against on OK. When m_WijzigModel
        /// is true, OK overwrites that name with the new one.
        /// </summary>
        private TalviNix.BL.Brink.BMeetstaatModel m_Model;
        /// <summary>
        /// Optional lookup set through _MeetstaatModelVzl. While it is null, cm_Ok_Click skips the
        /// check for existing names.
        /// </summary>
        private TalviNix.BL.Brink.IMeetstaatModelVzl m_MeetstaatModelVzl;

        private System.Windows.Forms.Button cm_Ok;
        private System.Windows.Forms.Button cm_Cancel;
        private System.Windows.Forms.Label m_stNaam;
        private System.Windows.Forms.TextBox m_tbNaam;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Haal de naam op
        /// </summary>
        public string _Naam => m_tbNaam.Text;

        /// <summary>
        /// Zet de MeetstaatModelVzl
        /// </summary>
        public TalviNix.BL.Brink.IMeetstaatModelVzl _MeetstaatModelVzl
        {
            set => this.m_MeetstaatModelVzl = value;
        }

        /// <summary>
        /// Stays true unless the three-argument constructor passes false. When false, OK leaves the
        /// model's name untouched and the caller must take the new name from _Naam.
        /// </summary>
        private readonly bool m_WijzigModel = true;

        /// <summary> 
        /// Constructor
        /// </summary>
        public BBeheerModelOpslaanAlsDlg(TalviNix.BL.Brink.BMeetstaatModel model, bool nieuwmodel)
        {
            InitializeComponent();
            Init(model, nieuwmodel);
        }

        /// <summary> 
        /// Constructor
        /// </summary>
        public BBeheerModelOpslaanAlsDlg(TalviNix.BL.Brink.BMeetstaatModel model, bool nieuwmodel, bool wijzigmodel)
        {
            InitializeComponent();

            this.m_WijzigModel = wijzigmodel;
            // Prefills the box with the current name; the two-argument constructor does not do
            // this.
            this.m_tbNaam.Text = model._Naam;

            Init(model, nieuwmodel);
        }


        /// <summary>
        /// Zet startwaarden
        /// </summary>
        private void Init(TalviNix.BL.Brink.BMeetstaatModel model, bool nieuwmodel)
        {
            this.m_Model = model;

            string bericht;
            // nieuwmodel only chooses which resource string becomes the title format.
            if (nieuwmodel)
                bericht = ProjectResources.BRB0005;
            else
                bericht = ProjectResources.BRB0006;


            // The chosen resource string is used as a format, with the model's name as argument 0
            // and its Omschrijving as argument 1.
            Text = string.Format(System.Globalization.CultureInfo.CurrentCulture, bericht, m_Model._Naam, m_Model.Omschrijving);
        }

        /// <summary>
        /// Click op annuleren
        /// </summary>
        protected void cm_Cancel_Click(object sender, System.EventArgs e)
        {
            base.Cm_Cancel_Click(sender, e);
        }

        /// <summary>
        /// Click op volgende
        /// </summary>
        protected void cm_Ok_Click(object sender, System.EventArgs e)
        {
            string melding = null;

            string ident = m_tbNaam.Text;

            // The checks run in order and stop at the first message: empty text, then exactly the
            // current name, then a lookup for an existing model. The lookup runs only when the
            // text differs from the current name even ignoring case. For a model named Kast, input
            // kast passes all three checks without a lookup and is accepted. Input Deur is
            // rejected with BRB0026 when ZoekIdent returns 0 or higher.
            if (ident.Length == 0)
                melding = ProjectResources.BRB0024;
            else if (ident == this.m_Model._Naam)
                melding = ProjectResources.BRB0025;
            else if (string.Compare(ident, m_Model._Naam, true, System.Globalization.CultureInfo.CurrentCulture) != 0)
                if (m_MeetstaatModelVzl != null)
                    if (this.m_MeetstaatModelVzl.ZoekIdent(ident) >= 0)
                        melding = ProjectResources.BRB0026;

            // A null message means every check passed. Otherwise the dialog stays open and shows
            // the message.
            if (melding == null)
            {
                // The model is renamed before the base OK handler is called.
                if (this.m_WijzigModel)
                    this.m_Model._Naam = ident;

                Cm_Ok_Click(sender, e);
            }
            else
                ToonMeldingStr(melding);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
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
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(BBeheerModelOpslaanAlsDlg));
            this.cm_Ok = new System.Windows.Forms.Button();
            this.cm_Cancel = new System.Windows.Forms.Button();
            this.m_stNaam = new System.Windows.Forms.Label();
            this.m_tbNaam = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // cm_Ok
            // 
            resources.ApplyResources(this.cm_Ok, "cm_Ok");
            this.cm_Ok.Name = "cm_Ok";
            this.cm_Ok.Click += new System.EventHandler(this.cm_Ok_Click);
            // 
            // cm_Cancel
            // 
            resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
            this.cm_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cm_Cancel.Name = "cm_Cancel";
            this.cm_Cancel.Click += new System.EventHandler(this.cm_Cancel_Click);
            // 
            // m_stNaam
            // 
            resources.ApplyResources(this.m_stNaam, "m_stNaam");
            this.m_stNaam.Name = "m_stNaam";
            // 
            // m_tbNaam
            // 
            resources.ApplyResources(this.m_tbNaam, "m_tbNaam");
            this.m_tbNaam.Name = "m_tbNaam";
            // 
            // BBeheerModelOpslaanAlsDlg
            // 
            this.AcceptButton = this.cm_Ok;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.cm_Cancel;
            this.Controls.Add(this.m_tbNaam);
            this.Controls.Add(this.m_stNaam);
            this.Controls.Add(this.cm_Cancel);
            this.Controls.Add(this.cm_Ok);
            this.KeyPreview = true;
            this.Name = "BBeheerModelOpslaanAlsDlg";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
