/*
 * Edits the columns of a BMeetstaatModel in a dialog with a numeric tab and a text tab. One
 * constructor opens an existing column. The other creates a new column with a free default name
 * and adds it to the model. OnLoad fills the function, column and variable combos, then shows the
 * current column through ToonKolom, which picks VerversenGetal or VerversenTekst by data type.
 * BewaarWijzigingen copies the controls back into the column, turning local function names into
 * standard ones through a BFormuleVertaling built on first use, and then validates the column.
 * Closing and stepping to another column go ahead only when it returns true.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Holds one column at a time in m_Kolom. The previous and next buttons replace m_Kolom with
	/// another column of the same model after the current one is saved.
	/// </summary>
	public class BSjabloonMdlKolDlg : BDialog
	{
		/// <summary>
		/// Used only in the catch of OnComboBox_SelectedIndexChanged, which logs the exception
		/// before showing its message.
		/// </summary>
		private readonly Microsoft.Extensions.Logging.ILogger<BSjabloonMdlKolDlg> _logger = IoC.ResolveLogger<BSjabloonMdlKolDlg>();
		/// <summary>
		/// These keys must match the Key values given to the two UltraTab objects in
		/// InitializeComponent, because the tabs are looked up by key in the constructor, in the
		/// refresh methods and in SetFocusedItem.
		/// </summary>
		private const string TabNumeriek = "Numeriek";
		private const string TabTekst = "Tekst";

		private readonly BMeetstaatModel m_Model;
		/// <summary>
		/// Not readonly because ToonKolom swaps it when the user steps through the model's columns.
		/// </summary>
		private BMeetstaatKolom m_Kolom;
		/// <summary>
		/// True only when the dialog was built by the new-column constructor; it unlocks the name
		/// boxes and hides the navigation buttons.
		/// </summary>
		private readonly bool m_Nieuw;
		private bool m_Eerstekeer = true;
		/// <summary>
		/// One row per function: the name, then the text passed as opening and closing parts to
		/// BBrinkFormule.VerwerkWijziging through args.Functies.
		/// </summary>
		private string[,] m_Functies;
		private BFormuleVertaling m_FormuleVertaling;

		private System.ComponentModel.IContainer components;
		private ComboBox m_NumcbVariabelen;
		private ComboBox m_NumcbKolommen;
		private CheckBox m_NumcbStandaardKolom;
		private CheckBox m_NumcbOptellen;
		private RadioButton m_NumrbFormuleTelregel;
		private RadioButton m_NumrbFormule;
		private RadioButton m_NumrbInvoer;
		private TextBox m_NumtbNaam;
		private Label m_NumstNaam;
		private ComboBox m_NumcbFunkties;
		private TextBox m_NumtbFormule;
		private Button cm_Sluiten;
		private Button cm_Volgend;
		private Button cm_Vorig;
		private TextBox m_TxttbNaam;
		private Label m_TxtstNaam;
		private TextBox m_TxttbMasker;
		private Label m_TxtstMasker;
		private TextBox m_TxttbInsluiten;
		private Label m_TxtstInsluiten;
		private TextBox m_TxttbUitsluiten;
		private Label m_TxtstUitsluiten;
		private CheckBox m_TxtcbHoofdletters;
		private CheckBox m_TxtcbKleineLetters;
		private Label m_NumstKolommen;
		private Label m_NumstVariabelen;
		private Label m_NumstFunkties;
		private ListBox m_lbMaskertekens;
		private GroupBox m_NumgbOptellen;
		private RadioButton m_NumrbAfrondenOmhoog;
		private RadioButton m_NumrbAfrondenOmlaag;
		private RadioButton m_NumrbAfrondenNee;
		private RadioButton m_NumrbCelFormule;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl UtcKolom;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpNumeriek;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl UtpTekst;


		/// <summary>
		/// Dialoog om een bestaande kolom te bewerken.
		/// </summary>
		public BSjabloonMdlKolDlg(BMeetstaatModel model, BMeetstaatKolom kolom, bool alleenLezen)
		{
			// Must run first, since the tabs that are disabled below are only created inside
			// InitializeComponent.
			InitializeComponent();

			m_Model = model;
			m_Kolom = kolom;

			// In read-only mode both tab pages are disabled, but the close and navigation buttons
			// stay usable.
			if (alleenLezen)
			{
				this.UtcKolom.Tabs[TabNumeriek].Enabled = false;
				this.UtcKolom.Tabs[TabTekst].Enabled = false;
			}
		}


		/// <summary>
		/// Dialoog om een nieuwe kolom te maken.
		/// </summary>
		public BSjabloonMdlKolDlg(BMeetstaatModel model, EMeetstaatDatatype datatype)
		{
			InitializeComponent();

			m_Model = model;
			m_Nieuw = true;

			// Looks for the first free default name: the first base name is tried alone, after
			// that a second base name with a counter starting at 2. For example, if the first two
			// candidates are taken, the counter ends at 3. The loop runs until BevatNaam reports
			// no duplicate.
			string naam = ProjectResources.BRB0368;
			int i = 1;
			while (m_Model.BevatNaam(naam, null) != EMeetstaatNaam.GeenDubbele)
			{
				i++;
				naam = ProjectResources.BRB0338 + i.ToString();
			}

			// Any data type other than DatatypeGetal gives a text column.
			if (datatype == EMeetstaatDatatype.DatatypeGetal) m_Kolom = new BMeetstaatGetalKolom(naam);
			else                                      m_Kolom = new BMeetstaatTekstKolom(naam);
			// The new column is added to the model at once, before the user confirms anything, so
			// ToonKolom can find it through IndexOf.
			m_Model.KolomToevoegen(m_Kolom);
		}


		/// <summary>
		/// Fills m_Functies with 19 rows and translates their names. OnLoad calls it before
		/// VerversFunctiesCombo, which reads the table; the combo index then equals the row index.
		/// </summary>
		private void InitFuncties()
		{
			m_Functies = new string[,]
			{
				{ ProjectResources.BRB0123,				"",		""	},
				{ "max",								"(",	";)"},
				{ "min",								"(",	";)"},
				{ "pi",									"(",	")" },
				{ "e",									"(",	")" },
				{ "wortel",								"(",	")" },
				{ "cos",								"(",	")" },
				{ "sin",								"(",	")" },
				{ "tan",								"(",	")" },
				{ "abs",								"(",	")" },
				{ "int",								"(",	")" },
				{ "log",								"(",	")" },
				{ "ln",									"(",	")" },
				{ "als",								"(",	";;)"},
				{ "afronden1",							"(",	")" },
				{ "afronden2",							"(",	";)" },
				{ "omhoog",								"(",	";)" },
				{ "omlaag",								"(",	";)" },
				{ "nietnul",							"(",	")" },
			};

			// The translation must exist before the loop, which calls it for every row.
			MaakFormuleVertaling();
			// Only column 0 is translated to the local function name; the opening and closing
			// strings in columns 1 and 2 keep their fixed text. Index 0 is the placeholder entry,
			// which keeps the list aligned with the combo, where index 0 is ignored.
			for (int i = m_Functies.GetLength(0) - 1; 0 <= i; i--)
				m_Functies[i, 0] = m_FormuleVertaling.VertaalFunctienaamNaarLokaal(m_Functies[i, 0]);
		}


		/// <summary>
		/// Builds the function-name translation for the language in _lanraVan.Language.Value. Only
		/// the first call creates it.
		/// </summary>
		private void MaakFormuleVertaling()
		{
			// The translation is built once and then reused; InitFuncties, VerversenGetal and
			// BewaarWijzigingen all call this before they use m_FormuleVertaling.
			if (m_FormuleVertaling == null)
			{
				var functienamen = BFormuleElement_Functie.GeefFunctienamenlijst();
				var afronden = functienamen.Find(x => x._NaamStd == "AFRONDEN");
				if (afronden != null)
				{
					// AFRONDEN1 and AFRONDEN2 get local names made by adding 1 or 2 to the local
					// AFRONDEN name. They are added only if AFRONDEN itself is in the list.
					functienamen.Add(new BBrinkFormule.BFunctienaamVertaling("AFRONDEN1", afronden._NaamLokaal + "1"));
					functienamen.Add(new BBrinkFormule.BFunctienaamVertaling("AFRONDEN2", afronden._NaamLokaal + "2"));
				}
				m_FormuleVertaling = BFormuleVertaling.Create(functienamen, _lanraVan.Language.Value);
			}
		}


		/// <summary>
		/// Loads a numeric column into the numeric tab. The cast throws for a text column, so
		/// callers check _Datatype first.
		/// </summary>
		private void VerversenGetal()
		{
			UtcKolom.SelectedTab = UtcKolom.Tabs[TabNumeriek];

			m_NumtbNaam.Enabled = m_Nieuw;
			m_NumtbNaam.Text = m_Kolom._Naam;

			BMeetstaatGetalKolom getal = (BMeetstaatGetalKolom)m_Kolom;
			// Checking a kind radio raises m_Soort_CheckedChanged. That handler can clear the
			// formula box and force the totals box on, so totals and formula are loaded after this
			// switch and are not overwritten by the handler. A kind outside these four cases
			// leaves the radios as they were.
			switch (getal._MeetstaatRekenen)
			{
				case EMeetstaatRekenen.meetstaatRekenNiet: m_NumrbInvoer.Checked = true; break;
				case EMeetstaatRekenen.meetstaatDirectRekenen: m_NumrbFormule.Checked = true; break;
				case EMeetstaatRekenen.meetstaatTotaaldatatypeRekenen: m_NumrbFormuleTelregel.Checked = true; break;
				case EMeetstaatRekenen.meetstaatCummulatieveWaarde: m_NumrbCelFormule.Checked = true; break;
			}

			if (getal._Optellen == BMeetstaatGetalKolom.EOptellen.NietOptellen)
			{
				m_NumcbOptellen.Checked = false;
			}
			else
			{
				m_NumcbOptellen.Checked = true;
				// A value outside the three rounding cases keeps the current rounding radio, which
				// starts at AfrondenNee in InitializeComponent.
				switch (getal._Optellen)
				{
					case BMeetstaatGetalKolom.EOptellen.AfrondenOmhoog:
						m_NumrbAfrondenOmhoog.Checked = true;
						break;
					case BMeetstaatGetalKolom.EOptellen.AfrondenOmlaag:
						m_NumrbAfrondenOmlaag.Checked = true;
						break;
					case BMeetstaatGetalKolom.EOptellen.AfrondenGeen:
						m_NumrbAfrondenNee.Checked = true;
						break;
				}
			}

			// The default column can be switched on here but not off: once it is checked, the box
			// is disabled.
			m_NumcbStandaardKolom.Checked = getal._Id == m_Model._StandaardGekoppeldeKolomId;
			m_NumcbStandaardKolom.Enabled = !m_NumcbStandaardKolom.Checked;

			// Stored formulas use standard function names; the box shows them in local names, and
			// BewaarWijzigingen turns them back.
			MaakFormuleVertaling();
			m_NumtbFormule.Text = m_FormuleVertaling.VertaalFormuleNaarLokaal(getal._Formule);
		}


		/// <summary>
		/// Loads a text column into the text tab. If m_Kolom is not a BMeetstaatTekstKolom, only
		/// the name is shown.
		/// </summary>
		private void VerversenTekst()
		{
			UtcKolom.SelectedTab = UtcKolom.Tabs[TabTekst];

			m_TxttbNaam.Enabled = m_Nieuw;
			m_TxttbNaam.Text = m_Kolom._Naam;

			// The Insluiten and Uitsluiten TextChanged handlers run on these assignments, so a
			// filled field disables the other one right away.
			BMeetstaatTekstKolom tekst = m_Kolom as BMeetstaatTekstKolom;
			if (tekst != null)
			{
				m_TxttbMasker.Text = tekst._Masker;
				m_TxttbInsluiten.Text = tekst._Insluiten;
				m_TxttbUitsluiten.Text = tekst._Uitsluiten;
				// Both boxes are cleared first, so a conversion value other than upper or lower
				// case leaves both unchecked.
				m_TxtcbHoofdletters.Checked = m_TxtcbKleineLetters.Checked = false;
				switch (tekst._MeetstaatTekstConversie)
				{
					case EMeetstaatTekstConversie.ConversieAlleenHoofdletters: m_TxtcbHoofdletters.Checked = true; break;
					case EMeetstaatTekstConversie.ConversieAlleenKleineLetters: m_TxtcbKleineLetters.Checked = true; break;
				}
			}
		}


		/// <summary>
		/// Lists the names of the model's numeric columns except the column being edited, matched
		/// by _Id, after the placeholder item at index 0.
		/// </summary>
		private void VerversKolommenCombo()
		{
			m_NumcbKolommen.Items.Clear();
			m_NumcbKolommen.Items.Add(ProjectResources.BRB0123);
			foreach (BMeetstaatKolom kolom in m_Model._Kolommen)
				if (kolom._Datatype == EMeetstaatDatatype.DatatypeGetal && kolom._Id != m_Kolom._Id) m_NumcbKolommen.Items.Add(kolom._Naam);
			// The placeholder item was just added, so the count is always at least 1 and index 0
			// is selected.
			if (0 < m_NumcbKolommen.Items.Count) m_NumcbKolommen.SelectedIndex = 0;
		}


		/// <summary>
		/// Lists all model variables after the placeholder item at index 0.
		/// </summary>
		private void VerversVariabelenCombo()
		{
			m_NumcbVariabelen.Items.Clear();
			m_NumcbVariabelen.Items.Add(ProjectResources.BRB0123);
			foreach (BMeetstaatModelVariabele variabele in m_Model._Variabelen)
				m_NumcbVariabelen.Items.Add(variabele._Naam);
			if (0 < m_NumcbVariabelen.Items.Count) m_NumcbVariabelen.SelectedIndex = 0;
		}


		/// <summary>
		/// Selecting index 0 raises SelectedIndexChanged, but OnComboBox_SelectedIndexChanged
		/// inserts nothing for index 0.
		/// </summary>
		private void VerversFunctiesCombo()
		{
			m_NumcbFunkties.Items.Clear();

			m_NumcbFunkties.BeginUpdate();
			for (int i = 0; i < m_Functies.GetLength(0); i++)
				m_NumcbFunkties.Items.Add(m_Functies[i, 0]);
			m_NumcbFunkties.EndUpdate();

			m_NumcbFunkties.SelectedIndex = 0;
		}


		/// <summary>
		/// Writes the controls into m_Kolom and returns true when neither the rename nor
		/// GeldigeKolom gives a message. The values are written before validation, so they stay in
		/// the column even when false is returned.
		/// </summary>
		private bool BewaarWijzigingen()
		{
			string melding = null;

			if (m_Kolom._Datatype == EMeetstaatDatatype.DatatypeGetal)
			{
				// Modified is only set by user edits, so an unchanged name is never passed to
				// WijzigNaam.
				if (m_NumtbNaam.Modified)
					melding = m_Kolom.WijzigNaam(m_NumtbNaam.Text, m_Model);

				BMeetstaatGetalKolom getal = (BMeetstaatGetalKolom)m_Kolom;

				// With none of the other three radios checked, the kind falls back to
				// meetstaatRekenNiet.
				EMeetstaatRekenen rekenen = EMeetstaatRekenen.meetstaatRekenNiet;
				if (m_NumrbFormule.Checked) rekenen = EMeetstaatRekenen.meetstaatDirectRekenen;
				else if (m_NumrbFormuleTelregel.Checked) rekenen = EMeetstaatRekenen.meetstaatTotaaldatatypeRekenen;
				else if (m_NumrbCelFormule.Checked) rekenen = EMeetstaatRekenen.meetstaatCummulatieveWaarde;

				// An empty formula is stored as it is, without translation; any other text is
				// turned from local function names into standard names before it is stored.
				if (string.IsNullOrEmpty(m_NumtbFormule.Text))
				{
					getal._Formule = m_NumtbFormule.Text;
					getal._MeetstaatRekenen = rekenen;
				}
				else
				{
					MaakFormuleVertaling();
					getal._MeetstaatRekenen = rekenen;
					getal._Formule = m_FormuleVertaling.VertaalFormuleNaarStd(m_NumtbFormule.Text);
				}

				// When totals are on and neither up nor down is checked, AfrondenGeen is stored.
				if (m_NumcbOptellen.Checked)
				{
					if (m_NumrbAfrondenOmhoog.Checked)
						getal._Optellen = BMeetstaatGetalKolom.EOptellen.AfrondenOmhoog;
					else if (m_NumrbAfrondenOmlaag.Checked)
						getal._Optellen = BMeetstaatGetalKolom.EOptellen.AfrondenOmlaag;
					else
						getal._Optellen = BMeetstaatGetalKolom.EOptellen.AfrondenGeen;
				}
				else
				{
					getal._Optellen = BMeetstaatGetalKolom.EOptellen.NietOptellen;
				}

				// Only setting is done here; clearing the box never removes an existing default
				// link.
				if (m_NumcbStandaardKolom.Checked)
					m_Model.StandaardGekoppeldeKolom(m_Kolom);
			}
			else
			{
				// Only fields the user changed are copied, so untouched fields keep their stored
				// values.
				BMeetstaatTekstKolom tekst = (BMeetstaatTekstKolom)m_Kolom;
				if (m_TxttbNaam.Modified)
					melding = m_Kolom.WijzigNaam(m_TxttbNaam.Text, m_Model);
				if (m_TxttbMasker.Modified)
					tekst._Masker = m_TxttbMasker.Text;
				if (m_TxttbInsluiten.Modified)
					tekst._Insluiten = m_TxttbInsluiten.Text;
				if (m_TxttbUitsluiten.Modified)
					tekst._Uitsluiten = m_TxttbUitsluiten.Text;
				// If neither box is checked, an upper or lower case conversion is removed; another
				// conversion, which has no box, is kept.
				if (m_TxtcbHoofdletters.Checked)
				{
					if (tekst._MeetstaatTekstConversie != EMeetstaatTekstConversie.ConversieAlleenHoofdletters)
						tekst._MeetstaatTekstConversie = EMeetstaatTekstConversie.ConversieAlleenHoofdletters;
				}
				else if (m_TxtcbKleineLetters.Checked)
				{
					if (tekst._MeetstaatTekstConversie != EMeetstaatTekstConversie.ConversieAlleenKleineLetters)
						tekst._MeetstaatTekstConversie = EMeetstaatTekstConversie.ConversieAlleenKleineLetters;
				}
				else if (tekst._MeetstaatTekstConversie is EMeetstaatTekstConversie.ConversieAlleenHoofdletters or EMeetstaatTekstConversie.ConversieAlleenKleineLetters)
				{
					tekst._MeetstaatTekstConversie = EMeetstaatTekstConversie.ConversiePlaatsTekst;
				}
			}

			// A rename error takes priority; the column is validated only when the rename
			// succeeds. On any message the dialog stays on the current column.
			if (melding == null)
				melding = (m_Kolom).GeldigeKolom(m_Model);
			if (melding != null)
			{
				ToonMeldingStr(melding);
				return false;
			}

			return true;
		}


		/// <summary>
		/// Toont eerste of volgende(richting >0)/vorige(richting <0) kolom
		/// Zorgt ook dat buttons vorige/volgende op de juiste scenario's staan
		/// (standaard met richting 0 - initieel tonen)
		/// </summary>
		private void ToonKolom(int richting)
		{
			// i is -1 when the current column is not in the model; stepping then skips the bounds
			// checks and indexing with -1 throws, while richting 0 only refreshes the view.
			int i = m_Model._Kolommen.IndexOf(m_Kolom);
			if (richting != 0)
			{
				if (i >= 0)
				{
					// Only exactly 1 and -1 move; any other non-zero direction returns without
					// changing the column or the buttons.
					if (richting == 1 && i < m_Model._Kolommen.Count - 1)
						i++;
					else if (richting == -1 && i > 3)
						i--;
					else
						return;
				}
				m_Kolom = m_Model._Kolommen[i];
			}
			// A null column is not shown, but the buttons are still updated below.
			if (m_Kolom != null)
			{
				if (m_Kolom._Datatype == EMeetstaatDatatype.DatatypeGetal)
					VerversenGetal();
				else
					VerversenTekst();
			}
			// Enabled while at least one column follows index i.
			cm_Volgend.Enabled = i + 1 < m_Model._Kolommen.Count;
			// The lower bound is index 3, so stepping back stops at the first column after the
			// model's three fixed columns (Stuurcode, Afdrukken, Actief). This must match the check
			// above that allows i-- only while i > 3.
			cm_Vorig.Enabled = i > 3;
		}


		/// <summary>
		/// The order matters: the function table must exist before its combo is filled, and all
		/// combos are filled before the first column is shown. The design-mode check skips all of
		/// this in the designer.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (this.IsInDesignMode()) return;

			InitFuncties();
			VerversFunctiesCombo();
			VerversKolommenCombo();
			VerversVariabelenCombo();
			ToonKolom(0);

			// A new column is edited on its own: the title is formatted with the model name and
			// the previous and next buttons are hidden.
			if (m_Nieuw)
			{
				Text = string.Format(ProjectResources.TRNieuweKolomVanX0, m_Model._Naam);
				cm_Vorig.Visible = cm_Volgend.Visible = false;
			}

			// One handler serves both name boxes; it finds the box through sender.
			EventHandler eventHandler = new EventHandler(OnTextboxNaam_Leave);
			m_NumtbNaam.Leave += eventHandler;
			m_TxttbNaam.Leave += eventHandler;

			SetFocusedItem();
		}


		/// <summary>
		/// Wired to the CheckedChanged of all four kind radios, so one switch of kind runs it
		/// twice: once for the radio that is unchecked and once for the one that is checked.
		/// </summary>
		private void m_Soort_CheckedChanged(object sender, EventArgs e)
		{
			// Only Formule and FormuleTelregel turn on formula editing; switching to Invoer or
			// CelFormule erases the formula text.
			bool virtueel = m_NumrbFormule.Checked || m_NumrbFormuleTelregel.Checked;
			if (m_NumtbFormule.Enabled != virtueel)
			{
				m_NumtbFormule.Enabled = virtueel;
				m_NumcbVariabelen.Enabled = virtueel;
				m_NumcbFunkties.Enabled = virtueel;
				m_NumcbKolommen.Enabled = virtueel;
			}
			if (virtueel == false)
			{
				m_NumtbFormule.Text = string.Empty;
			}

			// Totals are not possible with FormuleTelregel or CelFormule, and Formule always
			// forces totals on.
			m_NumcbOptellen.Enabled = !m_NumrbFormuleTelregel.Checked && !m_NumrbCelFormule.Checked;
			if (m_NumrbFormule.Checked)
				m_NumcbOptellen.Checked = true;
			else if (!m_NumcbOptellen.Enabled)
				m_NumcbOptellen.Checked = false;

			// CelFormule clears the default column flag and locks it. Any other kind unlocks it,
			// even when it is already checked.
			if (m_NumrbCelFormule.Checked)
				m_NumcbStandaardKolom.Checked = m_NumcbStandaardKolom.Enabled = false;
			else
				m_NumcbStandaardKolom.Enabled = true;
		}


		/// <summary>
		/// Enter also ends up here, because cm_Sluiten is the AcceptButton. When validation fails,
		/// Cm_Ok_Click is not called and the dialog stays open.
		/// </summary>
		private void cm_SluitenSjbMdlKolDlg_Click(object sender, EventArgs e)
		{
			if (BewaarWijzigingen()) Cm_Ok_Click(sender, e);
		}


		/// <summary>
		/// Together with the enable rule in VerversenGetal, this keeps a checked default-column box
		/// locked. Only m_Soort_CheckedChanged unlocks it.
		/// </summary>
		private void OnStandaardKolom_CheckedChanged(object sender, EventArgs e)
		{
			if (m_NumcbStandaardKolom.Checked == true)
				m_NumcbStandaardKolom.Enabled = false;
		}


		/// <summary>
		/// Checks the name for duplicates as soon as the box loses focus. For a duplicate in the
		/// model or among the columns it shows a message with the name filled in and puts focus
		/// back in the box. Any other result is ignored.
		/// </summary>
		private void OnTextboxNaam_Leave(object sender, EventArgs e)
		{
			TextBox tbNaam = sender as TextBox;
			if (tbNaam != null)
			{
				string naam = tbNaam.Text;
				var resultaat = m_Model.BevatNaam(naam, m_Kolom);
				string melding;
				switch (resultaat)
				{
					case EMeetstaatNaam.GeenDubbele: return;
					case EMeetstaatNaam.DubbeleModel: melding = ProjectResources.BRB0372; break;
					case EMeetstaatNaam.DubbeleKolom: melding = ProjectResources.BRB0373; break;
					default: return;
				}

				ToonMeldingStr(string.Format(melding, naam));
				tbNaam.Focus();
			}
		}


		/// <summary>
		/// Inserts a picked column, variable or function name into the formula box. The columns
		/// combo is wired to SelectionChangeCommitted and the other two to SelectedIndexChanged. So
		/// setting SelectedIndex in code does not run this handler for the columns combo.
		/// </summary>
		private void OnComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// Picks from the combos are applied only while formula editing is enabled. Index 0
				// is the placeholder and inserts nothing.
				if (m_NumtbFormule.Enabled == true)
				{
					ComboBox cb = (ComboBox)sender;
					if (cb.SelectedIndex > 0)
					{
						string formule = m_NumtbFormule.Text;
						if (m_NumtbFormule.SelectionStart >= 0)
						{
							// Selected text is removed before the insert, so the picked name
							// replaces the selection.
							if (m_NumtbFormule.SelectionLength > 0)
								formule = formule.Remove(m_NumtbFormule.SelectionStart, m_NumtbFormule.SelectionLength);
						}
						// VerwerkFunctie is true only for the functions combo; FunctieIndex then
						// names the m_Functies row whose opening and closing text are used.
						BBrinkFormule.FormuleWijzigingArgs args = new BBrinkFormule.FormuleWijzigingArgs
						{
							VerwerkFunctie = sender == m_NumcbFunkties,
							Formule = formule,
							Positie = m_NumtbFormule.SelectionStart,
							NaamKolVarFunc = cb.SelectedItem.ToString(),
							Functies = m_Functies,
							FunctieIndex = cb.SelectedIndex,
							AfrondenAanduiding = ProjectResources.BRB081315
						};
						formule = BBrinkFormule.VerwerkWijziging(args);

						// The text is taken from args.Formule and not from the return value, and
						// the caret goes to args.Positie.
						m_NumtbFormule.Focus();
						m_NumtbFormule.Text = args.Formule;
						m_NumtbFormule.SelectionStart = args.Positie;
					}
				}
			}
			catch (Exception exception)
			{
				_logger.LogExceptionWithMessage(exception);
				((IClient)_client).ToonMelding(exception.Message, TraceLevel.Error);
			}
		}


		/// <summary>
		/// A failed save keeps the current column on screen together with the message from
		/// BewaarWijzigingen.
		/// </summary>
		private void cm_Vorig_Click(object sender, EventArgs e)
		{
			if (BewaarWijzigingen()) ToonKolom(-1);
		}


		private void cm_Volgend_Click(object sender, EventArgs e)
		{
			if (BewaarWijzigingen()) ToonKolom(+1);
		}


		/// <summary>
		/// Together with m_TxtcbKleineLetters_CheckedChanged, at most one of the two boxes can be
		/// checked through the UI.
		/// </summary>
		private void m_TxtcbHoofdletters_CheckedChanged(object sender, EventArgs e)
		{
			// Upper and lower case exclude each other: checking one disables the other.
			m_TxtcbKleineLetters.Enabled = !m_TxtcbHoofdletters.Checked;
		}


		private void m_TxtcbKleineLetters_CheckedChanged(object sender, EventArgs e)
		{
			m_TxtcbHoofdletters.Enabled = !m_TxtcbKleineLetters.Checked;
		}


		/// <summary>
		/// The Leave and TextChanged handlers apply the same rule; TextChanged also covers text set
		/// in code by VerversenTekst.
		/// </summary>
		private void m_TxttbInsluiten_Leave(object sender, EventArgs e)
		{
			// Allowed and excluded characters exclude each other: text in one field disables the
			// other field.
			m_TxttbUitsluiten.Enabled = m_TxttbInsluiten.Text.Length == 0;
		}


		private void m_TxttbUitsluiten_Leave(object sender, EventArgs e)
		{
			m_TxttbInsluiten.Enabled = m_TxttbUitsluiten.Text.Length == 0;
		}


		private void m_TxttbInsluiten_TextChanged(object sender, EventArgs e)
		{
			m_TxttbUitsluiten.Enabled = (m_TxttbInsluiten.Text.Length == 0);
		}


		private void m_TxttbUitsluiten_TextChanged(object sender, EventArgs e)
		{
			m_TxttbInsluiten.Enabled = (m_TxttbUitsluiten.Text.Length == 0);
		}

		
		/// <summary>
		/// Called once from OnLoad. m_Eerstekeer blocks any later call.
		/// </summary>
		private void SetFocusedItem()
		{
			// Focus is set only the first time the dialog opens, not when the user steps to
			// another column.
			if (m_Eerstekeer)
			{
				if (UtcKolom.SelectedTab == UtcKolom.Tabs[TabNumeriek])
				{
					// A new column focuses the name box. Otherwise the checked kind radio gets
					// focus. A CelFormule column gets no explicit focus.
					if (m_Nieuw)
						m_NumtbNaam.Focus();
					else if (m_NumrbInvoer.Checked)
						m_NumrbInvoer.Focus();
					else if (m_NumrbFormule.Checked)
						m_NumrbFormule.Focus();
					else if (m_NumrbFormuleTelregel.Checked)
						m_NumrbFormuleTelregel.Focus();
				}
				else if (UtcKolom.SelectedTab == UtcKolom.Tabs[TabTekst])
				{
					if (m_Nieuw)
						m_TxttbNaam.Focus();
					else
						m_TxttbMasker.Focus();
				}

				m_Eerstekeer = false;
			}
		}


		/// <summary>
		/// Wired to both CheckedChanged and EnabledChanged of the totals box.
		/// </summary>
		private void m_NumcbOptellenChanged(object sender, EventArgs e)
		{
			// The rounding choices are usable only while totals are both enabled and checked,
			// which is why this handler also runs on EnabledChanged.
			m_NumgbOptellen.Enabled = m_NumcbOptellen.Enabled && m_NumcbOptellen.Checked;
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed when it is not null, and only on an explicit Dispose.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}


		/// <summary>
		/// Builds both tab pages, their controls and the three buttons. Texts and layout come from
		/// the form's resources. All event handlers except the name-box Leave handler are wired
		/// here. The default choices (Invoer, totals on, no rounding) are set before any column is
		/// loaded.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BSjabloonMdlKolDlg));
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab12 = new Infragistics.Win.UltraWinTabControl.UltraTab();

            UtpNumeriek = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_NumrbCelFormule = new System.Windows.Forms.RadioButton();
            m_NumstNaam = new System.Windows.Forms.Label();
            m_NumgbOptellen = new System.Windows.Forms.GroupBox();
            m_NumrbAfrondenOmhoog = new System.Windows.Forms.RadioButton();
            m_NumrbAfrondenOmlaag = new System.Windows.Forms.RadioButton();
            m_NumrbAfrondenNee = new System.Windows.Forms.RadioButton();
            m_NumtbNaam = new System.Windows.Forms.TextBox();
            m_NumstFunkties = new System.Windows.Forms.Label();
            m_NumrbInvoer = new System.Windows.Forms.RadioButton();
            m_NumstVariabelen = new System.Windows.Forms.Label();
            m_NumrbFormule = new System.Windows.Forms.RadioButton();
            m_NumstKolommen = new System.Windows.Forms.Label();
            m_NumrbFormuleTelregel = new System.Windows.Forms.RadioButton();
            m_NumcbFunkties = new System.Windows.Forms.ComboBox();
            m_NumcbOptellen = new System.Windows.Forms.CheckBox();
            m_NumcbVariabelen = new System.Windows.Forms.ComboBox();
            m_NumcbStandaardKolom = new System.Windows.Forms.CheckBox();
            m_NumcbKolommen = new System.Windows.Forms.ComboBox();
            m_NumtbFormule = new System.Windows.Forms.TextBox();
            UtpTekst = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            m_lbMaskertekens = new System.Windows.Forms.ListBox();
            m_TxtstNaam = new System.Windows.Forms.Label();
            m_TxtcbKleineLetters = new System.Windows.Forms.CheckBox();
            m_TxttbNaam = new System.Windows.Forms.TextBox();
            m_TxtcbHoofdletters = new System.Windows.Forms.CheckBox();
            m_TxtstMasker = new System.Windows.Forms.Label();
            m_TxttbUitsluiten = new System.Windows.Forms.TextBox();
            m_TxttbMasker = new System.Windows.Forms.TextBox();
            m_TxtstUitsluiten = new System.Windows.Forms.Label();
            m_TxtstInsluiten = new System.Windows.Forms.Label();
            m_TxttbInsluiten = new System.Windows.Forms.TextBox();
            cm_Sluiten = new System.Windows.Forms.Button();
            cm_Volgend = new System.Windows.Forms.Button();
            cm_Vorig = new System.Windows.Forms.Button();
            UtcKolom = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            UtpNumeriek.SuspendLayout();
            m_NumgbOptellen.SuspendLayout();
            UtpTekst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(UtcKolom)).BeginInit();
            UtcKolom.SuspendLayout();
            SuspendLayout();
            // 
            // UtpNumeriek
            // 
            UtpNumeriek.Controls.Add(m_NumrbCelFormule);
            UtpNumeriek.Controls.Add(m_NumstNaam);
            UtpNumeriek.Controls.Add(m_NumgbOptellen);
            UtpNumeriek.Controls.Add(m_NumtbNaam);
            UtpNumeriek.Controls.Add(m_NumstFunkties);
            UtpNumeriek.Controls.Add(m_NumrbInvoer);
            UtpNumeriek.Controls.Add(m_NumstVariabelen);
            UtpNumeriek.Controls.Add(m_NumrbFormule);
            UtpNumeriek.Controls.Add(m_NumstKolommen);
            UtpNumeriek.Controls.Add(m_NumrbFormuleTelregel);
            UtpNumeriek.Controls.Add(m_NumcbFunkties);
            UtpNumeriek.Controls.Add(m_NumcbOptellen);
            UtpNumeriek.Controls.Add(m_NumcbVariabelen);
            UtpNumeriek.Controls.Add(m_NumcbStandaardKolom);
            UtpNumeriek.Controls.Add(m_NumcbKolommen);
            UtpNumeriek.Controls.Add(m_NumtbFormule);
            resources.ApplyResources(UtpNumeriek, "UtpNumeriek");
            UtpNumeriek.Name = "UtpNumeriek";
            // 
            // m_NumrbCelFormule
            // 
            resources.ApplyResources(m_NumrbCelFormule, "m_NumrbCelFormule");
            m_NumrbCelFormule.Name = "m_NumrbCelFormule";
            m_NumrbCelFormule.CheckedChanged += m_Soort_CheckedChanged;
            // 
            // m_NumstNaam
            // 
            resources.ApplyResources(m_NumstNaam, "m_NumstNaam");
            m_NumstNaam.Name = "m_NumstNaam";
            // 
            // m_NumgbOptellen
            // 
            m_NumgbOptellen.Controls.Add(m_NumrbAfrondenOmhoog);
            m_NumgbOptellen.Controls.Add(m_NumrbAfrondenOmlaag);
            m_NumgbOptellen.Controls.Add(m_NumrbAfrondenNee);
            resources.ApplyResources(m_NumgbOptellen, "m_NumgbOptellen");
            m_NumgbOptellen.Name = "m_NumgbOptellen";
            m_NumgbOptellen.TabStop = false;
            // 
            // m_NumrbAfrondenOmhoog
            // 
            resources.ApplyResources(m_NumrbAfrondenOmhoog, "m_NumrbAfrondenOmhoog");
            m_NumrbAfrondenOmhoog.Name = "m_NumrbAfrondenOmhoog";
            // 
            // m_NumrbAfrondenOmlaag
            // 
            resources.ApplyResources(m_NumrbAfrondenOmlaag, "m_NumrbAfrondenOmlaag");
            m_NumrbAfrondenOmlaag.Name = "m_NumrbAfrondenOmlaag";
            // 
            // m_NumrbAfrondenNee
            // 
            resources.ApplyResources(m_NumrbAfrondenNee, "m_NumrbAfrondenNee");
            m_NumrbAfrondenNee.Checked = true;
            m_NumrbAfrondenNee.Name = "m_NumrbAfrondenNee";
            m_NumrbAfrondenNee.TabStop = true;
            // 
            // m_NumtbNaam
            // 
            resources.ApplyResources(m_NumtbNaam, "m_NumtbNaam");
            m_NumtbNaam.Name = "m_NumtbNaam";
            // 
            // m_NumstFunkties
            // 
            resources.ApplyResources(m_NumstFunkties, "m_NumstFunkties");
            m_NumstFunkties.Name = "m_NumstFunkties";
            // 
            // m_NumrbInvoer
            // 
            m_NumrbInvoer.Checked = true;
            resources.ApplyResources(m_NumrbInvoer, "m_NumrbInvoer");
            m_NumrbInvoer.Name = "m_NumrbInvoer";
            m_NumrbInvoer.TabStop = true;
            m_NumrbInvoer.CheckedChanged += m_Soort_CheckedChanged;
            // 
            // m_NumstVariabelen
            // 
            resources.ApplyResources(m_NumstVariabelen, "m_NumstVariabelen");
            m_NumstVariabelen.Name = "m_NumstVariabelen";
            // 
            // m_NumrbFormule
            // 
            resources.ApplyResources(m_NumrbFormule, "m_NumrbFormule");
            m_NumrbFormule.Name = "m_NumrbFormule";
            m_NumrbFormule.CheckedChanged += m_Soort_CheckedChanged;
            // 
            // m_NumstKolommen
            // 
            resources.ApplyResources(m_NumstKolommen, "m_NumstKolommen");
            m_NumstKolommen.Name = "m_NumstKolommen";
            // 
            // m_NumrbFormuleTelregel
            // 
            resources.ApplyResources(m_NumrbFormuleTelregel, "m_NumrbFormuleTelregel");
            m_NumrbFormuleTelregel.Name = "m_NumrbFormuleTelregel";
            m_NumrbFormuleTelregel.CheckedChanged += m_Soort_CheckedChanged;
            // 
            // m_NumcbFunkties
            // 
            resources.ApplyResources(m_NumcbFunkties, "m_NumcbFunkties");
            m_NumcbFunkties.Name = "m_NumcbFunkties";
            m_NumcbFunkties.SelectedIndexChanged += OnComboBox_SelectedIndexChanged;
            // 
            // m_NumcbOptellen
            // 
            m_NumcbOptellen.Checked = true;
            m_NumcbOptellen.CheckState = CheckState.Checked;
            resources.ApplyResources(m_NumcbOptellen, "m_NumcbOptellen");
            m_NumcbOptellen.Name = "m_NumcbOptellen";
            m_NumcbOptellen.CheckedChanged += m_NumcbOptellenChanged;
            m_NumcbOptellen.EnabledChanged += m_NumcbOptellenChanged;
            // 
            // m_NumcbVariabelen
            // 
            resources.ApplyResources(m_NumcbVariabelen, "m_NumcbVariabelen");
            m_NumcbVariabelen.Name = "m_NumcbVariabelen";
            m_NumcbVariabelen.SelectedIndexChanged += OnComboBox_SelectedIndexChanged;
            // 
            // m_NumcbStandaardKolom
            // 
            resources.ApplyResources(m_NumcbStandaardKolom, "m_NumcbStandaardKolom");
            m_NumcbStandaardKolom.Name = "m_NumcbStandaardKolom";
            m_NumcbStandaardKolom.CheckedChanged += OnStandaardKolom_CheckedChanged;
            // 
            // m_NumcbKolommen
            // 
            resources.ApplyResources(m_NumcbKolommen, "m_NumcbKolommen");
            m_NumcbKolommen.Name = "m_NumcbKolommen";
            m_NumcbKolommen.SelectionChangeCommitted += OnComboBox_SelectedIndexChanged;
            // 
            // m_NumtbFormule
            // 
            resources.ApplyResources(m_NumtbFormule, "m_NumtbFormule");
            m_NumtbFormule.Name = "m_NumtbFormule";
            // 
            // UtpTekst
            // 
            UtpTekst.Controls.Add(m_lbMaskertekens);
            UtpTekst.Controls.Add(m_TxtstNaam);
            UtpTekst.Controls.Add(m_TxtcbKleineLetters);
            UtpTekst.Controls.Add(m_TxttbNaam);
            UtpTekst.Controls.Add(m_TxtcbHoofdletters);
            UtpTekst.Controls.Add(m_TxtstMasker);
            UtpTekst.Controls.Add(m_TxttbUitsluiten);
            UtpTekst.Controls.Add(m_TxttbMasker);
            UtpTekst.Controls.Add(m_TxtstUitsluiten);
            UtpTekst.Controls.Add(m_TxtstInsluiten);
            UtpTekst.Controls.Add(m_TxttbInsluiten);
            resources.ApplyResources(UtpTekst, "UtpTekst");
            UtpTekst.Name = "UtpTekst";
            // 
            // m_lbMaskertekens
            // 
            m_lbMaskertekens.BackColor = System.Drawing.SystemColors.Control;
            m_lbMaskertekens.BorderStyle = BorderStyle.None;
            resources.ApplyResources(m_lbMaskertekens, "m_lbMaskertekens");
            m_lbMaskertekens.Items.AddRange(new object[] { resources.GetString("m_lbMaskertekens.Items"), resources.GetString("m_lbMaskertekens.Items1"), resources.GetString("m_lbMaskertekens.Items2"), resources.GetString("m_lbMaskertekens.Items3"), resources.GetString("m_lbMaskertekens.Items4"), resources.GetString("m_lbMaskertekens.Items5"), resources.GetString("m_lbMaskertekens.Items6"), resources.GetString("m_lbMaskertekens.Items7"), resources.GetString("m_lbMaskertekens.Items8"), resources.GetString("m_lbMaskertekens.Items9") });
            m_lbMaskertekens.Name = "m_lbMaskertekens";
            // 
            // m_TxtstNaam
            // 
            resources.ApplyResources(m_TxtstNaam, "m_TxtstNaam");
            m_TxtstNaam.Name = "m_TxtstNaam";
            // 
            // m_TxtcbKleineLetters
            // 
            resources.ApplyResources(m_TxtcbKleineLetters, "m_TxtcbKleineLetters");
            m_TxtcbKleineLetters.Name = "m_TxtcbKleineLetters";
            m_TxtcbKleineLetters.CheckedChanged += m_TxtcbKleineLetters_CheckedChanged;
            // 
            // m_TxttbNaam
            // 
            resources.ApplyResources(m_TxttbNaam, "m_TxttbNaam");
            m_TxttbNaam.Name = "m_TxttbNaam";
            // 
            // m_TxtcbHoofdletters
            // 
            resources.ApplyResources(m_TxtcbHoofdletters, "m_TxtcbHoofdletters");
            m_TxtcbHoofdletters.Name = "m_TxtcbHoofdletters";
            m_TxtcbHoofdletters.CheckedChanged += m_TxtcbHoofdletters_CheckedChanged;
            // 
            // m_TxtstMasker
            // 
            resources.ApplyResources(m_TxtstMasker, "m_TxtstMasker");
            m_TxtstMasker.Name = "m_TxtstMasker";
            // 
            // m_TxttbUitsluiten
            // 
            resources.ApplyResources(m_TxttbUitsluiten, "m_TxttbUitsluiten");
            m_TxttbUitsluiten.Name = "m_TxttbUitsluiten";
            m_TxttbUitsluiten.TextChanged += m_TxttbUitsluiten_TextChanged;
            m_TxttbUitsluiten.Leave += m_TxttbUitsluiten_Leave;
            // 
            // m_TxttbMasker
            // 
            resources.ApplyResources(m_TxttbMasker, "m_TxttbMasker");
            m_TxttbMasker.Name = "m_TxttbMasker";
            // 
            // m_TxtstUitsluiten
            // 
            resources.ApplyResources(m_TxtstUitsluiten, "m_TxtstUitsluiten");
            m_TxtstUitsluiten.Name = "m_TxtstUitsluiten";
            // 
            // m_TxtstInsluiten
            // 
            resources.ApplyResources(m_TxtstInsluiten, "m_TxtstInsluiten");
            m_TxtstInsluiten.Name = "m_TxtstInsluiten";
            // 
            // m_TxttbInsluiten
            // 
            resources.ApplyResources(m_TxttbInsluiten, "m_TxttbInsluiten");
            m_TxttbInsluiten.Name = "m_TxttbInsluiten";
            m_TxttbInsluiten.TextChanged += m_TxttbInsluiten_TextChanged;
            m_TxttbInsluiten.Leave += m_TxttbInsluiten_Leave;
            // 
            // cm_Sluiten
            // 
            resources.ApplyResources(cm_Sluiten, "cm_Sluiten");
            cm_Sluiten.Name = "cm_Sluiten";
            cm_Sluiten.Click += cm_SluitenSjbMdlKolDlg_Click;
            // 
            // cm_Volgend
            // 
            resources.ApplyResources(cm_Volgend, "cm_Volgend");
            cm_Volgend.Name = "cm_Volgend";
            cm_Volgend.Click += cm_Volgend_Click;
            // 
            // cm_Vorig
            // 
            resources.ApplyResources(cm_Vorig, "cm_Vorig");
            cm_Vorig.Name = "cm_Vorig";
            cm_Vorig.Click += cm_Vorig_Click;
            // 
            // UtcKolom
            // 
            UtcKolom.Controls.Add(ultraTabSharedControlsPage1);
            UtcKolom.Controls.Add(UtpNumeriek);
            UtcKolom.Controls.Add(UtpTekst);
            resources.ApplyResources(UtcKolom, "UtcKolom");
            UtcKolom.Name = "UtcKolom";
            UtcKolom.SharedControlsPage = ultraTabSharedControlsPage1;
            UtcKolom.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio2005;
            ultraTab11.Key = TabNumeriek;
            ultraTab11.TabPage = UtpNumeriek;
            resources.ApplyResources(ultraTab11, "ultraTab11");
            ultraTab11.ForceApplyResources = "";
            ultraTab12.Key = TabTekst;
            ultraTab12.TabPage = UtpTekst;
            resources.ApplyResources(ultraTab12, "ultraTab12");
            ultraTab12.ForceApplyResources = "";
            UtcKolom.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] { ultraTab11, ultraTab12 });
            // 
            // ultraTabSharedControlsPage1
            // 
            resources.ApplyResources(ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
            ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            // 
            // BSjabloonMdlKolDlg
            // 
            AcceptButton = cm_Sluiten;
            resources.ApplyResources(this, "$this");
            Controls.Add(UtcKolom);
            Controls.Add(cm_Sluiten);
            Controls.Add(cm_Volgend);
            Controls.Add(cm_Vorig);
            Name = "BSjabloonMdlKolDlg";
            UtpNumeriek.ResumeLayout(false);
            UtpNumeriek.PerformLayout();
            m_NumgbOptellen.ResumeLayout(false);
            m_NumgbOptellen.PerformLayout();
            UtpTekst.ResumeLayout(false);
            UtpTekst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(UtcKolom)).EndInit();
            UtcKolom.ResumeLayout(false);
            ResumeLayout(false);
		}
	}
}
