/*
 * Builds, fills and saves the categories of the program settings dialog. Selecting a node in the
 * category tree hides the category on screen and activates the chosen one. A category's control
 * list in m_ControlsLijsten stays null until that category is built, and InstellingenLezen then
 * sets its controls from BInstellingen. BtnOk_Click writes back only categories that have a list
 * and then saves once, so categories the user never opened keep their stored values. The read and
 * write helpers use the key in _RegSubKey, which the Algemeen and Werkblad code swaps around some
 * groups, and the separator handlers do nothing while m_Loading is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTree;

using Ixtavo.IBArtikelenService.Business.IBDomain;
using Ixtavo.IBArtikelenService.Interfaces;
using MediatR;

using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Programma
{
	/// <summary>
	/// De velden, de opbouw en het openen en opslaan van de instellingendialoog: elke categorie
	/// wordt bij de eerste keer tonen gebouwd en uit de instellingen gevuld; OK schrijft de
	/// gebouwde categorieën terug en slaat de instellingen van de gebruiker op.
	/// </summary>
	public partial class BTradInstellingenDlg
	{
		#region Constanten

		/// <summary>
		/// These are the key strings under which the settings are stored. They are public so other
		/// code can address the same settings. The stored name is the string, not the constant's
		/// name: c_FntAutoSynMappen stores "FntAutoSyncMappen". Changing a string means values
		/// saved earlier are no longer found under the new name.
		/// </summary>
		public const string c_NumDeciSeparator = "NumDeciSeparator";
		public const string c_NumDuizSeparator = "NumDuizSeparator";
		public const string c_CurDeciSeparator = "CurDeciSeparator";
		public const string c_CurDuizSeparator = "CurDuizSeparator";
		public const string c_PerDeciSeparator = "PerDeciSeparator";
		public const string c_FntEltMeedegraderen = "FntEltMeedegraderen";
		public const string c_FntAutoSynMappen = "FntAutoSyncMappen";
		public const string c_FntRegelBijSoort = "FntRegelBijSoort";
		public const string c_SubkeyNetBruTot = "NetBruTot";
		public const string c_SubkeyEnhprsKol = "EnhprsKol";
		public const string c_TotaalOpties = "TotaalOpties";
		public const string c_Kleur5 = "Kleur5";
		public const string c_Kleur6 = "Kleur6";
		public const string c_ActieveCodeTabel = "ActieveCodeTabel";
		public const string c_MeldKtpPassief = "MeldKtpPassief";
		public const string c_MeldKtpGeenPrijs = "MeldKtpGeenPrijs";
		public const string c_MeldDoorrekenTeken = "MeldDoorrekenTeken";
		public const string c_MeldBtwGeen = "MeldBtwGeen";
		public const string c_MeldUmcMiddel = "MeldUmcMiddel";
		public const string c_MeldEltPromoveren = "MeldEltPromoveren";
		public const string c_ControleVraagVerwijderElement = "ControleVraagVerwijderElement";
		public const string c_MeetstaatPlakNext = "MeetstaatPlakNext";
		public const string c_LocatieTmp = "LocatieTmp";
		public const string c_HistBstAutoOpenBgr = "HistBstAutoOpenBgr";
		public const string c_HistBstAutoOpenRef = "HistBstAutoOpenRef";
		public const string c_HistBstAutoOpenBeheer = "HistBstAutoOpenBeheer";
		public const string c_DatabaseType = "DatabaseType";

		private const string c_Ixtavo = "Ixtavo";
		/// <summary>
		/// Shown by the separator tooltip when the box is empty.
		/// </summary>
		private const string c_Windows = "Windows";
		private const int c_radioButtonWidthSmall = 250;
		private const int c_radioButtonWidthLarge = 400;
		private const int c_SectieAfstand = 12;
		private const int c_DefaultButtonWidth = 75;

		private const string DatabaseTypeXtbf = "Xtbf";
		private const string DatabaseTypeSqlServer = "SQL Server";

		/// <summary>
		/// De keuze voor alle opmaakcategorieën; opgeslagen als een lege categorie.
		/// </summary>
		private static readonly string AlleTekst = "(Alle)";

		/// <summary>
		/// Achter het opschrift van een groep waarvan de wijziging pas na een herstart geldt.
		/// </summary>
		private static readonly string ProgrammaherstartTekst = " (geldt na herstart programma)";

		#endregion Constanten

		#region Velden

		/// <summary>
		/// Fetched once in the constructor; every read and write in the dialog goes through it, and
		/// Opslaan on OK persists all changes together.
		/// </summary>
		private readonly BInstellingen m_Instellingen;
		/// <summary>
		/// Read once at construction; decides whether the active code table box is filled and which
		/// folders IsMapInSql reports.
		/// </summary>
		private readonly bool m_IsSqlServerDb;
		/// <summary>
		/// One control list per category, indexed by the category's int value; the length
		/// LaatsteCategorie + 1 makes the last category fit. A null entry means the category was
		/// never built, and BtnOk_Click skips it.
		/// </summary>
		private readonly List<UltraControlBase>[] m_ControlsLijsten = new List<UltraControlBase>[(int) ECategorie.LaatsteCategorie + 1];
		private readonly VulAlleComboboxOpmakenTbvMeertaligOpmakenBijAfdrukken m_VulAlleComboboxOpmakenTbvMeertaligOpmakenBijAfdrukken = new();

		/// <summary>
		/// De schaal van het scherm; de controls die tijdens het tonen gemaakt worden schalen mee.
		/// </summary>
		private SizeF ScaleFactor = new SizeF(1F, 1F);

		private List<UltraControlBase> m_CatControls;
		/// <summary>
		/// The category on screen; AfterSelect passes it to VerbergCategorie before activating the
		/// new choice.
		/// </summary>
		private ECategorie m_Categorie = ECategorie.Algemeen;
		/// <summary>
		/// While true, the decimal and thousands handlers return at once.
		/// </summary>
		private bool m_Loading;
		private string m_Map = string.Empty;
		private UltraCheckEditor m_cbReserveDialogTonen;
		private UltraCheckEditor m_cbReserveDialogAuto;
		private BucGrid m_CodelijstGrid;
		/// <summary>
		/// Null until the article service category is first selected; GeefIBHosts then fills it
		/// once. A failed request yields an empty array rather than null, so no second request is
		/// made during the same dialog.
		/// </summary>
		private string[] _ibHosts;
		private BCodeKoppelTabel m_CodeKoppelTabel;

		/// <summary>
		/// De codes van een begrotingsregel waaraan een codelijst gekoppeld kan worden: de kolom
		/// (zoals het begrotingsgrid de koppeling opvraagt) en de naam.
		/// </summary>
		private readonly KeyValuePair<string, string>[] m_ToepassingsCodes =
		{
			new("cclcde", "Calculatiecode"),
			new("bstcde", "Bestekcode"),
			new("altcde", "Alternatieve code"),
			new("eanartcde", "GTIN-artikelcode"),
			new("plncde", "Plancode"),
			new("loccde", "Locatiecode"),
			new("bwcarb", "Bewakingscode arbeid"),
			new("bwcmta", "Bewakingscode materiaal"),
			new("bwcmte", "Bewakingscode materieel"),
			new("bwcoda", "Bewakingscode onderaanneming"),
		};

		#endregion Velden

		#region Constructor

		public BTradInstellingenDlg()
		{
			InitializeComponent();
			// The default settings subkey for every read and write; LezenAlgemeen, LezenWerkblad
			// and OpslaanAlgemeen change it for a few keys and put it back afterwards.
			_RegSubKey = "Optie";
			m_Instellingen = BInstellingen.GeefInstance();
			m_IsSqlServerDb = ConfiguratieHelper.IsSqlServerDatabase;
		}

		#endregion Constructor

		/// <summary>
		/// True wanneer na OK een van de mappen anders is dan in de instellingen.
		/// </summary>
		public bool GewijzigdeBestandenGegevens { get; private set; }

		#region Gebeurtenissen

		private void BTradInstellingenDlg_Load(object sender, EventArgs e)
		{
			// De categorie van de Ixtavo-artikelenservice heeft geen knoop in de designer.
			var iasNode = new UltraTreeNode();
			// The Tag holds the category number, and the node is added after the designer's nodes,
			// so it is the last root node.
			iasNode.Tag = (int) ECategorie.IxtavoArtikelenService;
			iasNode.Text = GeefOpschrift(ECategorie.IxtavoArtikelenService);
			m_ultraTreeCategorie.Nodes.Add(iasNode);

			ActiveerCategorie(ECategorie.Algemeen);
			// Marks the first root node as selected to match the category activated just above;
			// this assumes the designer puts Algemeen first.
			m_ultraTreeCategorie.Nodes[0].Selected = true;
		}

		/// <summary>
		/// De IB-omgevingen van de gebruiker, gevraagd aan de artikelenservice; geen wanneer die
		/// niet antwoordt.
		/// </summary>
		private static string[] GeefIBHosts()
		{
			string gebruiker = IoC.Resolve<IConfigurationValues>().IxtavoUser;
			// RunSync blocks the calling thread, here the UI thread, until the mediator has
			// answered.
			GetIBDomainItemResponse domeinen = IoC.Resolve<IAsyncHelper>()
				.RunSync(() => IoC.Resolve<IMediator>().Send(new GetIBDomainItemRequest(gebruiker)));
			// Only the Host of each returned domain is kept, in the order the response lists them;
			// on failure the result is an empty array, never null.
			return domeinen.IsSucceeded ? domeinen.IBDomains.Select(d => d.Host).ToArray() : new string[0];
		}

		private void UltraTreeCategorie_AfterSelect(object sender, SelectEventArgs e)
		{
			// An AfterSelect without a new selection, as when the selection is cleared, leaves the
			// shown category as it is.
			if (e.NewSelections.Count == 0)
			{
				return;
			}

			ECategorie categorie = GeefCategorie(e.NewSelections[0]);
			// The hosts are fetched before ActiveerCategorie, so _ibHosts is already set when the
			// category is activated; other categories never trigger the request.
			if (categorie == ECategorie.IxtavoArtikelenService && _ibHosts == null)
			{
				_ibHosts = GeefIBHosts();
			}

			// Hide first, then activate: VerbergCategorie gets the category shown until now.
			VerbergCategorie(m_Categorie);
			ActiveerCategorie(categorie);
		}

		/// <summary>
		/// Schrijft de gebouwde categorieën naar de instellingen en slaat ze op.
		/// </summary>
		private void BtnOk_Click(object sender, EventArgs e)
		{
			// A category whose list is null was never opened, so its settings are not written and
			// keep their stored values; the same check guards every category below.
			if (m_ControlsLijsten[(int) ECategorie.Algemeen] != null)
			{
				// Runs before OpslaanAlgemeen, while m_Instellingen still holds the folder values
				// from before this dialog.
				BestandenlijstHerstartProgramma();
				OpslaanAlgemeen();
			}
			if (m_ControlsLijsten[(int) ECategorie.Werkblad] != null)
			{
				OpslaanWerkblad();
			}
			if (m_ControlsLijsten[(int) ECategorie.Meldingen] != null)
			{
				OpslaanMeldingen();
			}
			if (m_ControlsLijsten[(int) ECategorie.Meten] != null)
			{
				OpslaanMeten();
			}
			if (m_ControlsLijsten[(int) ECategorie.Codelijsten] != null)
			{
				OpslaanCodelijsten();
			}
			if (m_ControlsLijsten[(int) ECategorie.Functies] != null)
			{
				OpslaanFuncties();
			}
			if (m_ControlsLijsten[(int) ECategorie.IxtavoArtikelenService] != null)
			{
				OpslaanIxtavoArtikelenService();
			}

			// One save for all categories, even when none was opened.
			m_Instellingen.Opslaan();
		}

		private void BtnAnnuleren_Click(object sender, EventArgs e)
		{
			// Nothing reaches the settings, since only BtnOk_Click writes to them.
			DialogResult = DialogResult.Cancel;
		}

		private void ComboBoxTaal_SelectionChanged(object sender, EventArgs e)
		{
			TaalHerstartProgramma();
		}

		private void ComboBoxDatabaseType_SelectionChanged(object sender, EventArgs e)
		{
			DatabasetypeHerstartProgramma();
		}

		private void TextboxBestandenlijst_TextChanged(object sender, EventArgs e)
		{
			BestandenlijstHerstartProgramma();
		}

		private void CheckBoxAutomatischopenen_CheckedChanged(object sender, EventArgs e)
		{
			AutomatischopenenHerstartProgramma();
		}

		private void ScheidingstekensTextBox_TextChanged(object sender, EventArgs e)
		{
			ScheidingstekenHerstartProgramma();
		}

		/// <summary>
		/// Het gekozen decimaalteken geldt voor getallen, bedragen en percentages.
		/// </summary>
		private void Decimaalteken_SelectionChanged(object sender, EventArgs e)
		{
			// Returns while loading, so that setting the combo in LezenWerkblad does not copy its
			// text over the per-type boxes, which are read from their own keys.
			if (m_Loading)
			{
				return;
			}

			string teken = ((UltraComboEditor) sender).Text;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDecimaal).Text = teken;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDecimaal).Text = teken;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.PercIxtavoDecimaal).Text = teken;
		}

		/// <summary>
		/// Het gekozen duizendtalteken geldt voor getallen en bedragen.
		/// </summary>
		private void Duizendtalteken_SelectionChanged(object sender, EventArgs e)
		{
			// Same loading guard as for the decimal sign; percentages have no thousands box, so
			// only two boxes change.
			if (m_Loading)
			{
				return;
			}

			string teken = ((UltraComboEditor) sender).Text;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDuizendtal).Text = teken;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDuizendtal).Text = teken;
		}

		/// <summary>
		/// Toont bij een scheidingsteken welk teken het is, ook wanneer het een spatie is.
		/// </summary>
		private void UltraTextEditor_MouseHover(object sender, EventArgs e)
		{
			var tb = (UltraTextEditor) sender;
			// An empty box shows c_Windows. Otherwise every character is listed with its code
			// point in four hex digits, so a space followed by a dot gives ' ' (U+0020) '.'
			// (U+002E).
			string uitleg = tb.Text.Length == 0
				? c_Windows
				: string.Join(" ", Array.ConvertAll(tb.Text.ToCharArray(), c => $"'{c}' (U+{(int) c:X4})"));
			// The tooltip is replaced on every hover and shown right away, so it always matches
			// the current text.
			m_ultraToolTipManager.SetUltraToolTip(tb, new UltraToolTipInfo(uitleg, ToolTipImage.Default, null, DefaultableBoolean.True));
			m_ultraToolTipManager.ShowToolTip(tb);
		}

		/// <summary>
		/// Laat een map kiezen voor de tekstbox met dezelfde tag als de knop en controleert die.
		/// </summary>
		private void MapButtonClick(object sender, EventArgs e)
		{
			var knop = (Control) sender;
			// The button's Tag is the tag of the text box it belongs to; without a matching
			// Algemeen box nothing happens.
			UltraTextEditor tb = GeefControl<UltraTextEditor>(ECategorie.Algemeen, knop.Tag);
			if (tb == null)
			{
				return;
			}

			using (var dlg = new FolderBrowserDialog())
			{
				dlg.Description = GeefOmschrijving(ECategorie.Algemeen, knop.Tag);
				// The dialog opens at the path already in the box.
				dlg.SelectedPath = tb.Text;
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// The old text is kept so DirnaamControleren receives both the new and the
					// previous path; a cancelled dialog leaves the box unchanged.
					string vorige = tb.Text;
					tb.Text = dlg.SelectedPath;
					DirnaamControleren(tb, true, vorige);
				}
			}
		}

		/// <summary>
		/// Laat het bestand kiezen met de actieve codetabel.
		/// </summary>
		private void BladerenActieveCodetabel_Click(object sender, EventArgs e)
		{
			UltraTextEditor tb = GeefControl<UltraTextEditor>(ECategorie.Codelijsten, ECodelijstControl.ActieveTabel);
			using (var dlg = new OpenFileDialog())
			{
				dlg.FileName = tb.Text;
				dlg.CheckFileExists = true;
				// The start folder is only set when the box holds a path, and it is the folder
				// part of that path.
				if (!string.IsNullOrEmpty(tb.Text))
				{
					dlg.InitialDirectory = Path.GetDirectoryName(tb.Text);
				}
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					tb.Text = dlg.FileName;
				}
			}
		}

		#endregion Gebeurtenissen

		#region Lezen en opslaan

		/// <summary>
		/// Zet de controls van een zojuist gebouwde categorie op de waarden uit de instellingen.
		/// </summary>
		private void InstellingenLezen(ECategorie categorie)
		{
			// Handles one category per call; a category value without a case here is left as
			// built.
			switch (categorie)
			{
				case ECategorie.Algemeen:
					LezenAlgemeen();
					break;
				case ECategorie.Werkblad:
					LezenWerkblad();
					break;
				case ECategorie.Meldingen:
					CheckboxInstellen(ECategorie.Meldingen, EMeldingControl.PassiefMetTotaal, c_MeldKtpPassief, true);
					CheckboxInstellen(ECategorie.Meldingen, EMeldingControl.PassiefZonderTotaal, c_MeldKtpGeenPrijs, true);
					CheckboxInstellen(ECategorie.Meldingen, EMeldingControl.Doorrekenteken, c_MeldDoorrekenTeken, true);
					CheckboxInstellen(ECategorie.Meldingen, EMeldingControl.BtwGeen, c_MeldBtwGeen, true);
					CheckboxInstellen(ECategorie.Meldingen, EMeldingControl.UniekMiddel, c_MeldUmcMiddel, true);
					CheckboxInstellen(ECategorie.Meldingen, EMeldingControl.Promotie, c_MeldEltPromoveren, true);
					CheckboxInstellen(ECategorie.Meldingen, EMeldingControl.Controlevraag, c_ControleVraagVerwijderElement, true);
					break;
				case ECategorie.Meten:
					CheckboxInstellen(ECategorie.Meten, EMetenControl.InterneKopieVragen, "kopieerinternvraag", true);
					RadioButtonsInstellen(ECategorie.Meten, EMetenControl.InterneKopieVragen, "kopieerinternoptie");
					CheckboxInstellen(ECategorie.Meten, EMetenControl.ExterneKopieVragen, "kopieerexternvraag", true);
					RadioButtonsInstellen(ECategorie.Meten, EMetenControl.ExterneKopieVragen, "kopieerexternoptie");
					// The stored bool picks a radio button by index: true selects button 0, false
					// selects button 1.
					RadioButtonsInstellen(ECategorie.Meten, EMetenControl.MeetstatenPlakken,
						m_Instellingen.LeesBoolDef(-1, "meetstaat", c_MeetstaatPlakNext, true) ? 0 : 1);
					// KleurN is paired with BucGrid special colour N - 1 (Kleur5 with 4, Kleur6
					// with 5), the same pairing the Algemeen colours use, starting with Kleur1 and
					// 0.
					ColorPickerInstellen(ECategorie.Meten, EMetenControl.KleurActieveKoppeling, c_Kleur5, BucGrid.GeefSpecialeKleur(4));
					ColorPickerInstellen(ECategorie.Meten, EMetenControl.KleurNietActieveKoppeling, c_Kleur6, BucGrid.GeefSpecialeKleur(5));
					CheckboxInstellen(ECategorie.Meten, EMetenControl.MeetstaatRelatieTonen, "RelatieAltijdTonen");
					CheckboxInstellen(ECategorie.Meten, EMetenControl.OpschonenMeetstaten, "VraagOpschonenMeetstaten", true);
					CheckboxInstellen(ECategorie.Meten, EMetenControl.OpschonenMeetstaatmodellen, "VraagOpschonenModellen", true);
					break;
				case ECategorie.Codelijsten:
					// The active code table is only filled as a file path when the database is not
					// SQL Server.
					if (!m_IsSqlServerDb)
					{
						TextBoxInstellen(ECategorie.Codelijsten, ECodelijstControl.ActieveTabel, c_ActieveCodeTabel);
					}
					break;
				case ECategorie.Functies:
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.F4VolgendVeld, "FntKopieRubriekNext", true);
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.F7Automatisch, "FntAutRegelAan");
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.F9Erboven, "FntRegelBijBoven");
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.F9ZelfdeSoort, c_FntRegelBijSoort);
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.F9NaarBegin, "FntRegelBijHome", true);
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.EerstePositie, "FntVeldEnterHome", true);
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.Meedegraderen, c_FntEltMeedegraderen);
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.Bewakingscode, "FntVulCodeUitElement");
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.F11Selectie, "FntF11VerwijderdSelectie");
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.MappenlijstSynchroon, c_FntAutoSynMappen);
					CheckboxInstellen(ECategorie.Functies, EFunctieControl.VraagUmc, "vervangBehoudMidVraagUmc", true);
					// Same index rule: behoudMidUmc true selects button 0, false selects button 1.
					RadioButtonsInstellen(ECategorie.Functies, EFunctieControl.UmcMiddel,
						m_Instellingen.LeesBoolDef(-1, _RegSubKey, "behoudMidUmc", true) ? 0 : 1);
					break;
				case ECategorie.IxtavoArtikelenService:
					UltraComboEditor host = GeefControl<UltraComboEditor>(ECategorie.IxtavoArtikelenService, EIxtavoArtikelenServiceControl.StandaardIBHost);
					if (host != null)
					{
						// A stored value of null shows as an empty box.
						host.Text = _lanraVan.ArtikelenService.StandaardOmgeving.Value ?? string.Empty;
					}
					break;
			}
		}

		private void LezenAlgemeen()
		{
			ComboBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.Taal, "Taal");
			ComboBoxInstellenInt(ECategorie.Algemeen, EAlgemeenControl.DatabaseType, c_DatabaseType);

			// De mappen staan in de wortel van de instellingen.
			string subKey = _RegSubKey;
			// The subkey is restored right after the last folder, so TijdelijkeBestanden and
			// everything below it is read under the usual subkey. OpslaanAlgemeen writes the
			// folders with the same swap, so reads and writes use the same location.
			_RegSubKey = string.Empty;
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenWerk, "LocatieWrk");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenBackup, "LocatieBak");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenProject, "LocatiePrj");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenBegroting, "LocatieBgr");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenReferentie, "LocatieRef");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenBasis, "LocatieBas");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenReservekopie, "LocatieRes");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenStandaard, "LocatieSta");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenBitmap, "LocatieBit");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.BestandenWordSjalonen, "LocatieWord");
			TextBoxInstellen(ECategorie.Algemeen, EAlgemeenControl.TijdelijkeBestandenZelfOpgeven, c_LocatieTmp);
			_RegSubKey = subKey;
			RadioButtonsInstellen(ECategorie.Algemeen, EAlgemeenControl.TijdelijkeBestanden, "TijdelijkeBestanden");

			NumericInstellen(ECategorie.Algemeen, EAlgemeenControl.ReservekopieCyclus, "BackupInterval", 0);
			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.ReservekopieDialogtonen, "ReservekopieDialogTonen", true);
			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.ReservekopieAutomatisch, "ReservekopieAutomatisch");
			// Called after both backup checkboxes are set, so it sees their loaded states.
			ZetReservekopieDialoogStatus();

			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.LaatstGewijzigdeBegroting, c_HistBstAutoOpenBgr);
			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.LaatstGebruikteReferentie, c_HistBstAutoOpenRef);
			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.OpkomenBegrotingsbeheer, c_HistBstAutoOpenBeheer, true);
			NumericInstellen(ECategorie.Algemeen, EAlgemeenControl.MaxAantalBestanden, "HistBstLijstMax", 4);
			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.InclReferentie, "HistBstLijstInclRef");
			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.LaatstGebruiktOnthouden, "HistorieBegrotingReferentieDirSave");
			CheckboxInstellen(ECategorie.Algemeen, EAlgemeenControl.ToonPadInTitelbalk, "HistPadInTitel");

			OpmaakCategorieenInstellen();

			ColorPickerInstellen(ECategorie.Algemeen, EAlgemeenControl.KleurNietActieveRegel, "Kleur1", BucGrid.GeefSpecialeKleur(0));
			ColorPickerInstellen(ECategorie.Algemeen, EAlgemeenControl.KleurNietAfdrukkenRegel, "Kleur2", BucGrid.GeefSpecialeKleur(1));
			// Kleur3 and Kleur4 take Color.Empty and the extra true flag; OpslaanAlgemeen passes
			// the same flag when writing them back.
			ColorPickerInstellen(ECategorie.Algemeen, EAlgemeenControl.KleurAchtergrond, "Kleur3", Color.Empty, true);
			ColorPickerInstellen(ECategorie.Algemeen, EAlgemeenControl.KleurVoorgrond, "Kleur4", Color.Empty, true);
		}

		private void LezenWerkblad()
		{
			// The combos show the number separators; the boxes below then read each type from its
			// own key, so the amount and percentage signs can differ from the combos.
			GeefControl<UltraComboEditor>(ECategorie.Werkblad, EWerkbladControl.Decimaal).Text = m_Instellingen.LeesString(-1, _RegSubKey, c_NumDeciSeparator);
			GeefControl<UltraComboEditor>(ECategorie.Werkblad, EWerkbladControl.Duizendtal).Text = m_Instellingen.LeesString(-1, _RegSubKey, c_NumDuizSeparator);
			TextBoxInstellen(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDecimaal, c_NumDeciSeparator);
			TextBoxInstellen(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDuizendtal, c_NumDuizSeparator);
			TextBoxInstellen(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDecimaal, c_CurDeciSeparator);
			TextBoxInstellen(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDuizendtal, c_CurDuizSeparator);
			TextBoxInstellen(ECategorie.Werkblad, EWerkbladControl.PercIxtavoDecimaal, c_PerDeciSeparator);
			// The Windows boxes show BucGridEgsVerdeler's static separator fields, not stored
			// settings.
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.GetalWindowsDecimaal).Text = BucGridEgsVerdeler._sWinNumDeciSeparator;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.GetalWindowsDuizendtal).Text = BucGridEgsVerdeler._sWinNumDuizSeparator;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.BedragWindowsDecimaal).Text = BucGridEgsVerdeler._sWinCurDeciSeparator;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.BedragWindowsDuizendtal).Text = BucGridEgsVerdeler._sWinCurDuizSeparator;
			GeefControl<UltraTextEditor>(ECategorie.Werkblad, EWerkbladControl.PercWindowsDecimaal).Text = BucGridEgsVerdeler._sWinPerDeciSeparator;

			// Net als bij het opslaan staan de totaalopties onder hun eigen subkey.
			string subKey = _RegSubKey;
			_RegSubKey = c_TotaalOpties;
			CheckboxInstellen(ECategorie.Werkblad, EWerkbladControl.EenheidsprijsTonen, c_SubkeyEnhprsKol, true);
			CheckboxInstellen(ECategorie.Werkblad, EWerkbladControl.TotalenTonen, c_SubkeyNetBruTot, true);
			_RegSubKey = subKey;
		}

		private void OpslaanAlgemeen()
		{
			ComboBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.Taal, "Taal");
			UltraComboEditor dbType = GeefControl<UltraComboEditor>(ECategorie.Algemeen, EAlgemeenControl.DatabaseType);
			// The database type is only written when a row is selected; with no selection the
			// stored value stays.
			if (dbType != null && dbType.SelectedIndex >= 0)
			{
				ComboBoxUitlezenInt(ECategorie.Algemeen, EAlgemeenControl.DatabaseType, c_DatabaseType);
			}

			string subKey = _RegSubKey;
			// Same swap as in LezenAlgemeen: the folders are written to the root, and the subkey
			// is restored before TijdelijkeBestanden.
			_RegSubKey = string.Empty;
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenWerk, "LocatieWrk");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenBackup, "LocatieBak");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenProject, "LocatiePrj");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenBegroting, "LocatieBgr");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenReferentie, "LocatieRef");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenBasis, "LocatieBas");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenReservekopie, "LocatieRes");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenStandaard, "LocatieSta");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenBitmap, "LocatieBit");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.BestandenWordSjalonen, "LocatieWord");
			TextBoxUitlezen(ECategorie.Algemeen, EAlgemeenControl.TijdelijkeBestandenZelfOpgeven, c_LocatieTmp);
			_RegSubKey = subKey;
			RadioButtonsUitlezen(ECategorie.Algemeen, EAlgemeenControl.TijdelijkeBestanden, "TijdelijkeBestanden");

			NumericUitlezen(ECategorie.Algemeen, EAlgemeenControl.ReservekopieCyclus, "BackupInterval");
			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.ReservekopieDialogtonen, "ReservekopieDialogTonen");
			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.ReservekopieAutomatisch, "ReservekopieAutomatisch");

			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.LaatstGewijzigdeBegroting, c_HistBstAutoOpenBgr);
			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.LaatstGebruikteReferentie, c_HistBstAutoOpenRef);
			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.OpkomenBegrotingsbeheer, c_HistBstAutoOpenBeheer);
			NumericUitlezen(ECategorie.Algemeen, EAlgemeenControl.MaxAantalBestanden, "HistBstLijstMax");
			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.InclReferentie, "HistBstLijstInclRef");
			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.LaatstGebruiktOnthouden, "HistorieBegrotingReferentieDirSave");
			CheckboxUitlezen(ECategorie.Algemeen, EAlgemeenControl.ToonPadInTitelbalk, "HistPadInTitel");

			OpmaakCategorieenUitlezen();

			// The index is the key number minus one (Kleur1 gives 0, Kleur4 gives 3), matching the
			// special colours used when reading.
			ColorPickerUitlezen(ECategorie.Algemeen, EAlgemeenControl.KleurNietActieveRegel, "Kleur1", 0);
			ColorPickerUitlezen(ECategorie.Algemeen, EAlgemeenControl.KleurNietAfdrukkenRegel, "Kleur2", 1);
			ColorPickerUitlezen(ECategorie.Algemeen, EAlgemeenControl.KleurAchtergrond, "Kleur3", 2, true);
			ColorPickerUitlezen(ECategorie.Algemeen, EAlgemeenControl.KleurVoorgrond, "Kleur4", 3, true);
		}

		private void OpslaanIxtavoArtikelenService()
		{
			UltraComboEditor host = GeefControl<UltraComboEditor>(ECategorie.IxtavoArtikelenService, EIxtavoArtikelenServiceControl.StandaardIBHost);
			// An empty combo writes nothing, so the stored default environment cannot be cleared
			// here.
			if (host != null && host.Text.Length > 0)
			{
				_lanraVan.ArtikelenService.StandaardOmgeving.Value = host.Text;
			}
		}

		#endregion Lezen en opslaan

		#region Mappen

		/// <summary>
		/// True voor de tekstboxen met een map.
		/// </summary>
		private bool IsMap(ECategorie categorie, object tag)
		{
			// The check short-circuits: for any other category, GeefControl is not called and the
			// answer is false.
			return categorie == ECategorie.Algemeen && IsMapTextBox(GeefControl<UltraTextEditor>(categorie, tag));
		}

		/// <summary>
		/// Met SQL Server staan de begrotingen, referenties, basisbegrotingen en projecten in de
		/// database; hun mappen zijn mappen van de server.
		/// </summary>
		private bool IsMapInSql(ECategorie categorie, object tag)
		{
			// The null check comes before the cast, which unboxes the tag as an int.
			if (!m_IsSqlServerDb || categorie != ECategorie.Algemeen || tag == null)
			{
				return false;
			}

			switch ((int) tag)
			{
				// Only these four folder boxes count; BestandenWerk, for example, gives false even
				// with SQL Server.
				case (int) EAlgemeenControl.BestandenBegroting:
				case (int) EAlgemeenControl.BestandenReferentie:
				case (int) EAlgemeenControl.BestandenBasis:
				case (int) EAlgemeenControl.BestandenProject:
					return true;
				default:
					return false;
			}
		}

		#endregion Mappen
	}
}
