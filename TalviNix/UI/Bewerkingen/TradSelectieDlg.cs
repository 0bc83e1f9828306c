/*
 * Selection dialog for a BBegrotingTabel that extends BwrKlmSelectieDlg with a group of two option
 * checkboxes, for including level and substantiation. MaakSelCrt builds a BTradSelectieCriteria
 * for the stored table. On completion, DoeVoltooien copies both checkbox states into that object.
 * BodyRegelsSchrijf saves the states as two extra XML items after the base lines, and
 * BodyRegelsLees copies them from the criteria back into the checkboxes once the base has read its
 * part.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using System.Windows.Forms;

namespace TalviNix.UI.Bewerkingen
{
    /// <summary>
    /// Selectiedialoog voor het tradenbestand.
    /// </summary>
    public class TradSelectieDlg
        : BwrKlmSelectieDlg
    {
        /// <summary>
        /// Element names in the selection's XML file; renaming them breaks reading of files already
        /// saved.
        /// </summary>
        private const string c_InclNiv = "InclNiv";
        private const string c_InclOnderb = "InclOnderb";

        private BBegrotingTabel m_BegrotingTabel;

        /// <summary>
        /// Group box on the option tab page that holds the two checkboxes.
        /// </summary>
        private GroupBox m_gbxOptieTrad;
        private CheckBox m_cbxInclNiveau;
        private CheckBox m_cbxInclOnderbouwing;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Constructor.
        /// </summary>
        public TradSelectieDlg()
        {
            // Only builds the controls; no table is stored, so m_BegrotingTabel stays null.
            InitializeComponent();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="begrotingTabel">Het <see cref="BBegrotingTabel">begrotingstabel</see> waarop de selectie van toepassing is.</param>
        public TradSelectieDlg(BBegrotingTabel begrotingTabel)
            : base(begrotingTabel, true)
        {
            // The table is only stored here, so it is null when the parameterless constructor is
            // used, and MaakSelCrt then passes null on.
            InitializeComponent();
            m_BegrotingTabel = begrotingTabel;
        }


        /// <summary>
        /// De selectiecriteria aanmaken.
        /// </summary>
        protected override void MaakSelCrt()
        {
            // DoeVoltooien casts m_SelCrt to BTradSelectieCriteria, so the type created here must
            // stay in step with that cast.
            m_SelCrt = new BTradSelectieCriteria(m_BegrotingTabel);
        }


        #region gedrag overschreven methodes
        protected override void DoeVoltooien()
        {
            // The base call runs first so its work on the criteria is done before the two trade
            // options are added; the cast relies on MaakSelCrt having created a
            // BTradSelectieCriteria.
            base.DoeVoltooien();

            BTradSelectieCriteria selCrt = (BTradSelectieCriteria)m_SelCrt;

            // Checked maps straight onto the flags, so an unchecked box gives false.
            selCrt._InclNiveau = m_cbxInclNiveau.Checked;
            selCrt._InclOnderbouwing = m_cbxInclOnderbouwing.Checked;
        }
        #endregion


        #region XML
        #region schrijven
        public override void BodyRegelsSchrijf(BSchrijfXml xmlBestand)
        {
            base.BodyRegelsSchrijf(xmlBestand);

            // Written after the base body lines; the values are the literal strings "true" and
            // "false", which the reading side must match.
            xmlBestand.Item(c_InclNiv, m_cbxInclNiveau.Checked
                ? "true"
                : "false");

            xmlBestand.Item(c_InclOnderb, m_cbxInclOnderbouwing.Checked
                ? "true"
                : "false");
        }
        #endregion

        #region lezen
        public override void BodyRegelsLees()
        {
            base.BodyRegelsLees();

            // When the criteria are not a BTradSelectieCriteria, both checkboxes keep their
            // current state, so a selection without these items loads with the options as they
            // were left.
            if (m_SelCrt is BTradSelectieCriteria selCrt)
            {
                m_cbxInclNiveau.Checked = selCrt._InclNiveau;
                m_cbxInclOnderbouwing.Checked = selCrt._InclOnderbouwing;
            }
        }
        #endregion
        #endregion


        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base disposal runs after the own components are released, so the inherited
            // controls are released as well.
            base.Dispose(disposing);
        }

        /// <summary>
        /// All texts, positions and sizes come from the resource file through ApplyResources, so
        /// each named control needs matching resources. Layout is suspended on the option tab and
        /// its groups while the new group is added, and resumed at the end. The child-index calls
        /// move the new group and then each other option control to index 0 in turn, so the last
        /// one moved is on top.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TradSelectieDlg));
            this.m_gbxOptieTrad = new GroupBox();
            this.m_cbxInclOnderbouwing = new CheckBox();
            this.m_cbxInclNiveau = new CheckBox();
            this.m_tpOptie.SuspendLayout();
            this.m_gbxOptieCondities.SuspendLayout();
            this.m_gbxOptieBestaandeSelectie.SuspendLayout();
            this.m_gbxOptieTrad.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_lblSelectieTekst
            // 
            resources.ApplyResources(this.m_lblSelectieTekst, "m_lblSelectieTekst");
            // 
            // m_cobSelectieKolom
            // 
            resources.ApplyResources(this.m_cobSelectieKolom, "m_cobSelectieKolom");
            // 
            // m_lblSelectieKolom
            // 
            resources.ApplyResources(this.m_lblSelectieKolom, "m_lblSelectieKolom");
            // 
            // m_cobSelectieOperator
            // 
            resources.ApplyResources(this.m_cobSelectieOperator, "m_cobSelectieOperator");
            // 
            // m_lblSelectieOperator
            // 
            resources.ApplyResources(this.m_lblSelectieOperator, "m_lblSelectieOperator");
            // 
            // m_txbSelectieTekst
            // 
            resources.ApplyResources(this.m_txbSelectieTekst, "m_txbSelectieTekst");
            // 
            // m_btnSelectieToevoegen
            // 
            resources.ApplyResources(this.m_btnSelectieToevoegen, "m_btnSelectieToevoegen");
            // 
            // m_rtbSelectie
            // 
            resources.ApplyResources(this.m_rtbSelectie, "m_rtbSelectie");
            // 
            // m_tpOptie
            // 
            resources.ApplyResources(this.m_tpOptie, "m_tpOptie");
            this.m_tpOptie.Controls.Add(this.m_gbxOptieTrad);
            this.m_tpOptie.Controls.SetChildIndex(this.m_gbxOptieTrad, 0);
            this.m_tpOptie.Controls.SetChildIndex(this.m_rtbOptie, 0);
            this.m_tpOptie.Controls.SetChildIndex(this.m_gbxOptieCondities, 0);
            this.m_tpOptie.Controls.SetChildIndex(this.m_cbxOptieNiet, 0);
            this.m_tpOptie.Controls.SetChildIndex(this.m_gbxOptieBestaandeSelectie, 0);
            this.m_tpOptie.Controls.SetChildIndex(this.m_cbxOptieNegeerCase, 0);
            this.m_tpOptie.Controls.SetChildIndex(this.m_lblOptieToelichting, 0);
            // 
            // m_rtbOptie
            // 
            resources.ApplyResources(this.m_rtbOptie, "m_rtbOptie");
            // 
            // m_gbxOptieCondities
            // 
            resources.ApplyResources(this.m_gbxOptieCondities, "m_gbxOptieCondities");
            // 
            // m_rbtOptieConditieEn
            // 
            resources.ApplyResources(this.m_rbtOptieConditieEn, "m_rbtOptieConditieEn");
            // 
            // m_rbtOptieConditieOf
            // 
            resources.ApplyResources(this.m_rbtOptieConditieOf, "m_rbtOptieConditieOf");
            // 
            // m_btnOpslaan
            // 
            resources.ApplyResources(this.m_btnOpslaan, "m_btnOpslaan");
            // 
            // m_gbxOptieBestaandeSelectie
            // 
            resources.ApplyResources(this.m_gbxOptieBestaandeSelectie, "m_gbxOptieBestaandeSelectie");
            // 
            // m_rbtOptieBSOpheffen
            // 
            resources.ApplyResources(this.m_rbtOptieBSOpheffen, "m_rbtOptieBSOpheffen");
            // 
            // m_rbtOptieBSUitsluitenVan
            // 
            resources.ApplyResources(this.m_rbtOptieBSUitsluitenVan, "m_rbtOptieBSUitsluitenVan");
            // 
            // m_rbtOptieBSToevoegen
            // 
            resources.ApplyResources(this.m_rbtOptieBSToevoegen, "m_rbtOptieBSToevoegen");
            // 
            // m_lblOptieAantalRegelsWaarde
            // 
            resources.ApplyResources(this.m_lblOptieAantalRegelsWaarde, "m_lblOptieAantalRegelsWaarde");
            // 
            // m_lblOptieAantalRegelsToelichting
            // 
            resources.ApplyResources(this.m_lblOptieAantalRegelsToelichting, "m_lblOptieAantalRegelsToelichting");
            // 
            // m_cbxOptieNiet
            // 
            resources.ApplyResources(this.m_cbxOptieNiet, "m_cbxOptieNiet");
            // 
            // m_cbxOptieNegeerCase
            // 
            resources.ApplyResources(this.m_cbxOptieNegeerCase, "m_cbxOptieNegeerCase");
            // 
            // m_lblOptieToelichting
            // 
            resources.ApplyResources(this.m_lblOptieToelichting, "m_lblOptieToelichting");
            // 
            // m_btnBeheerBladeren
            // 
            resources.ApplyResources(this.m_btnBeheerBladeren, "m_btnBeheerBladeren");
            // 
            // m_lblBeheerToelichting
            // 
            resources.ApplyResources(this.m_lblBeheerToelichting, "m_lblBeheerToelichting");
            // 
            // m_btnBeheerVerwijder
            // 
            resources.ApplyResources(this.m_btnBeheerVerwijder, "m_btnBeheerVerwijder");
            // 
            // m_lbxBeheerBestand
            // 
            resources.ApplyResources(this.m_lbxBeheerBestand, "m_lbxBeheerBestand");
            // 
            // m_btnVolgend
            // 
            resources.ApplyResources(this.m_btnVolgend, "m_btnVolgend");
            // 
            // m_btnVorig
            // 
            resources.ApplyResources(this.m_btnVorig, "m_btnVorig");
            // 
            // m_btnAnnuleren
            // 
            resources.ApplyResources(this.m_btnAnnuleren, "m_btnAnnuleren");
            // 
            // m_gbxOptieTrad
            // 
            resources.ApplyResources(this.m_gbxOptieTrad, "m_gbxOptieTrad");
            this.m_gbxOptieTrad.Controls.Add(this.m_cbxInclOnderbouwing);
            this.m_gbxOptieTrad.Controls.Add(this.m_cbxInclNiveau);
            this.m_gbxOptieTrad.Name = "m_gbxOptieTrad";
            this.m_gbxOptieTrad.TabStop = false;
            // 
            // m_cbxInclOnderbouwing
            // 
            resources.ApplyResources(this.m_cbxInclOnderbouwing, "m_cbxInclOnderbouwing");
            this.m_cbxInclOnderbouwing.Name = "m_cbxInclOnderbouwing";
            this.m_cbxInclOnderbouwing.UseVisualStyleBackColor = true;
            // 
            // m_cbxInclNiveau
            // 
            resources.ApplyResources(this.m_cbxInclNiveau, "m_cbxInclNiveau");
            this.m_cbxInclNiveau.Name = "m_cbxInclNiveau";
            this.m_cbxInclNiveau.UseVisualStyleBackColor = true;
            // 
            // TradSelectieDlg
            // 
            this._RegSubKey = "TradSelectieDialog";
            resources.ApplyResources(this, "$this");
            this.Name = "TradSelectieDlg";
            this.m_tpOptie.ResumeLayout(false);
            this.m_tpOptie.PerformLayout();
            this.m_gbxOptieCondities.ResumeLayout(false);
            this.m_gbxOptieBestaandeSelectie.ResumeLayout(false);
            this.m_gbxOptieTrad.ResumeLayout(false);
            this.m_gbxOptieTrad.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
