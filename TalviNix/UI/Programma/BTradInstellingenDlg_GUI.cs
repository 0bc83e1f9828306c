/*
 * Part of the program-settings dialog: it writes the controls of each settings category back to
 * the settings store, switches which category's controls are visible, and flags when a change
 * needs a program restart. Controls are kept per category in m_ControlsLijsten and found by their
 * integer Tag together with their control type, so a label and its editor can share one tag. The
 * restart checks run from change handlers and do nothing while m_Loading is set, which
 * ActiveerCategorie holds while it fills controls. Several steps temporarily swap _RegSubKey so
 * that the shared read and write helpers address a different settings subkey, then restore it.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data;
using TalviNix.Business.Interfaces;
using TalviNix.UI.Brink;
using Infragistics.Win.UltraWinTree;
using System;
using System.Windows.Forms;
using static TalviNix.UI.Programma.BTradInstellingenDlg;
using Ixtavo.IBArtikelenService;
using TalviNix.UI.Begroting;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using System.IO;
using System.Drawing;
using TalviNix.UI.Properties;

namespace TalviNix.UI.Programma
{
	public partial class BTradInstellingenDlg : TalviNix.UI.Brink.BDialog
	{
		#region	 interne methoden

		#region	openen-opslaan

		#region	opslaan

		private void OpslaanWerkblad()
		{
			ComboBoxUitlezenTekst(ECategorie.Werkblad, EWerkbladControl.Decimaal, BTradInstellingenDlg.c_NumDeciSeparator);
			ComboBoxUitlezenTekst(ECategorie.Werkblad, EWerkbladControl.Duizendtal, BTradInstellingenDlg.c_NumDuizSeparator);
			TextBoxUitlezen(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDecimaal, BTradInstellingenDlg.c_NumDeciSeparator);
			TextBoxUitlezen(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDecimaal, BTradInstellingenDlg.c_CurDeciSeparator);
			TextBoxUitlezen(ECategorie.Werkblad, EWerkbladControl.PercIxtavoDecimaal, BTradInstellingenDlg.c_PerDeciSeparator);
			TextBoxUitlezen(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDuizendtal, BTradInstellingenDlg.c_NumDuizSeparator);
			TextBoxUitlezen(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDuizendtal, BTradInstellingenDlg.c_CurDuizSeparator);

			// The checkbox helpers write under _RegSubKey, so the subkey is switched to
			// c_TotaalOpties for these two options and put back afterwards; later writes in the
			// dialog then use its own subkey again.
			string tmpSubKey = _RegSubKey;
			_RegSubKey = c_TotaalOpties;
			
			CheckboxUitlezen(ECategorie.Werkblad, EWerkbladControl.EenheidsprijsTonen, BTradInstellingenDlg.c_SubkeyEnhprsKol);
			CheckboxUitlezen(ECategorie.Werkblad, EWerkbladControl.TotalenTonen, BTradInstellingenDlg.c_SubkeyNetBruTot);
			// Runs after both total options are written.
			BElement.ResetTotaalOpties();
			
			_RegSubKey = tmpSubKey;
		}

		private void OpslaanMeldingen()
		{
			CheckboxUitlezen(ECategorie.Meldingen, EMeldingControl.PassiefMetTotaal, c_MeldKtpPassief);
			CheckboxUitlezen(ECategorie.Meldingen, EMeldingControl.PassiefZonderTotaal, c_MeldKtpGeenPrijs);
			CheckboxUitlezen(ECategorie.Meldingen, EMeldingControl.Doorrekenteken, c_MeldDoorrekenTeken);
			CheckboxUitlezen(ECategorie.Meldingen, EMeldingControl.BtwGeen, c_MeldBtwGeen);
			CheckboxUitlezen(ECategorie.Meldingen, EMeldingControl.UniekMiddel, c_MeldUmcMiddel);
			CheckboxUitlezen(ECategorie.Meldingen, EMeldingControl.Promotie, c_MeldEltPromoveren);
			CheckboxUitlezen(ECategorie.Meldingen, EMeldingControl.Controlevraag, c_ControleVraagVerwijderElement);
		}

		private void OpslaanMeten()
		{
			CheckboxUitlezen(ECategorie.Meten, EMetenControl.InterneKopieVragen, "kopieerinternvraag");
			// The same control tag serves the checkbox and its radio buttons; the helpers tell
			// them apart by control type.
			RadioButtonsUitlezen(ECategorie.Meten, EMetenControl.InterneKopieVragen, "kopieerinternoptie");
			CheckboxUitlezen(ECategorie.Meten, EMetenControl.ExterneKopieVragen, "kopieerexternvraag");
			RadioButtonsUitlezen(ECategorie.Meten, EMetenControl.ExterneKopieVragen, "kopieerexternoptie");
			
			// Option index 0 means existing measurements are replaced on paste; any other index
			// stores false. This value goes under the fixed "meetstaat" subkey, not under
			// _RegSubKey.
			var metingenVervangen = GeefControl<Infragistics.Win.UltraWinEditors.UltraOptionSet>(ECategorie.Meten, EMetenControl.MeetstatenPlakken).CheckedIndex == 0;
			
			m_Instellingen.SchrijfBool(-1, "meetstaat", c_MeetstaatPlakNext, metingenVervangen);
			ColorPickerUitlezen(ECategorie.Meten, EMetenControl.KleurActieveKoppeling, BTradInstellingenDlg.c_Kleur5, 4, false);
			ColorPickerUitlezen(ECategorie.Meten, EMetenControl.KleurNietActieveKoppeling, BTradInstellingenDlg.c_Kleur6, 5, false);
			CheckboxUitlezen(ECategorie.Meten, EMetenControl.MeetstaatSchermGesplitst, "SchermGesplitst");
			CheckboxUitlezen(ECategorie.Meten, EMetenControl.MeetstaatRelatieTonen, "RelatieAltijdTonen");
			CheckboxUitlezen(ECategorie.Meten, EMetenControl.OpschonenMeetstaten, "VraagOpschonenMeetstaten");
			CheckboxUitlezen(ECategorie.Meten, EMetenControl.OpschonenMeetstaatmodellen, "VraagOpschonenModellen");
			
			// The running client takes the new value straight from the checkbox, so it applies
			// without reading the settings again.
			TradClient.s_ToonMeetstaatRelatie = GeefControl<UltraCheckEditor>(ECategorie.Meten, EMetenControl.MeetstaatRelatieTonen).Checked;
		}
		
		private void OpslaanCodelijsten()
		{
			// The active code table is only stored when the database is not SQL Server.
			if (!m_IsSqlServerDb) {
				TextBoxUitlezen(ECategorie.Codelijsten, ECodelijstControl.ActieveTabel, BTradInstellingenDlg.c_ActieveCodeTabel);
			}

			if (m_CodeKoppelTabel != null)
			{
				int col = m_CodelijstGrid.BGetCol();
				int row = m_CodelijstGrid.BGetRow();
				
				// Ends the edit of the current grid cell first, so a value still being typed is
				// part of what Opslaan stores.
				m_CodelijstGrid.OnCelLeave(col, row, true);
				
				m_CodeKoppelTabel.Opslaan();
			}
		}

		private void OpslaanFuncties()
		{
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.F4VolgendVeld, "FntKopieRubriekNext");
			// Each function option is written and then read back at once into the static flag that
			// the grid code uses, with the same default as on startup, so the change applies in
			// the open session.
			BucGridEgsVerdeler._sProgFntKopieRubriekNext = m_Instellingen.LeesBoolDef(-1, _RegSubKey, "FntKopieRubriekNext", true);
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.F7Automatisch, "FntAutRegelAan");
			BucGridEgsVerdeler._sProgFntAutRegelAan = m_Instellingen.LeesBoolDef( -1, _RegSubKey, "FntAutRegelAan", false  );
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.F9Erboven, "FntRegelBijBoven");
			BucGridEgsVerdeler._sProgFntRegelBijBoven = m_Instellingen.LeesBoolDef( -1, _RegSubKey, "FntRegelBijBoven", false  );
			// Called after the F9 "above" flag is updated.
			TradClient.InstellenNieuweRegelShortcuts();
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.F9ZelfdeSoort, c_FntRegelBijSoort);
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.F9NaarBegin, "FntRegelBijHome");
			BucGridEgsVerdeler._sProgFntRegelBijHome = m_Instellingen.LeesBoolDef( -1, _RegSubKey, "FntRegelBijHome", true  );
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.EerstePositie, "FntVeldEnterHome");
			BucGridEgsVerdeler._sProgFntVeldEnterHome = m_Instellingen.LeesBoolDef( -1, _RegSubKey, "FntVeldEnterHome", true  );
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.Meedegraderen, BTradInstellingenDlg.c_FntEltMeedegraderen);
			BTradRefChild._sVerhoogniveau = m_Instellingen.LeesBool(-1, _RegSubKey, BTradInstellingenDlg.c_FntEltMeedegraderen);
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.Bewakingscode, "FntVulCodeUitElement");
			BBegroting._sVulCodeUitElement = m_Instellingen.LeesBool(-1, _RegSubKey, "FntVulCodeUitElement");
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.F11Selectie, "FntF11VerwijderdSelectie");
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.MappenlijstSynchroon, BTradInstellingenDlg.c_FntAutoSynMappen);
			BTradRefChild._sAutoSyncMappen = m_Instellingen.LeesBool(-1, _RegSubKey, BTradInstellingenDlg.c_FntAutoSynMappen);
			
			CheckboxUitlezen(ECategorie.Functies, EFunctieControl.VraagUmc, "vervangBehoudMidVraagUmc");
			BTradRefChild._sMiddelExternVraagBijKopieren = m_Instellingen.LeesBoolDef(-1, _RegSubKey, "vervangBehoudMidVraagUmc", true);

			// Option index 0 means keep the unique-code item when copying. Both keys are written
			// as each other's opposite, so they never disagree.
			var behoudMiddelBijKopieren = this.GeefControl<UltraOptionSet>(ECategorie.Functies, EFunctieControl.UmcMiddel).CheckedIndex == 0;
			
			m_Instellingen.SchrijfBool(-1, _RegSubKey, "behoudMidUmc", behoudMiddelBijKopieren);
			m_Instellingen.SchrijfBool(-1, _RegSubKey, "vervangMidUmc", !behoudMiddelBijKopieren);
			
			BTradRefChild._sRegBehoudMidUmc = behoudMiddelBijKopieren;
		}
		
		#endregion

		#endregion

		#region Helpers

		/// <summary>
		/// Maps a tree node to its category via the node's Tag, which must hold a boxed int. A null
		/// node, a null tag or a value outside 0..6 gives Algemeen; for example tag 3 gives
		/// (ECategorie)3.
		/// </summary>
		private static ECategorie GeefCategorie(UltraTreeNode node)
		{
			if (node != null && node.Tag != null)
			{
				int categorieIndex = (int)node.Tag;

				if (categorieIndex >= 0 &&
					categorieIndex <= 6)
				{
					return (ECategorie)categorieIndex;
				}
			}

			return ECategorie.Algemeen;
		}

		/// <summary>
		/// Categories without their own image, such as IxtavoArtikelenService, get the Algemeen
		/// image.
		/// </summary>
		private static System.Drawing.Bitmap GeefImage(ECategorie categorie)
		{
			switch (categorie)
			{
				case ECategorie.Algemeen:		return(TalviNix.UI.Properties.Resources.Programma_Instellingen_Algemeen);
				case ECategorie.Werkblad:		return(TalviNix.UI.Properties.Resources.Programma_Instellingen_Werkblad);
				case ECategorie.Meldingen:		return(TalviNix.UI.Properties.Resources.Programma_Instellingen_Meldingen);
				case ECategorie.Meten:			return(TalviNix.UI.Properties.Resources.Programma_Instellingen_Meten);
				case ECategorie.Codelijsten:	return(TalviNix.UI.Properties.Resources.Programma_Instellingen_Codelijst);
				case ECategorie.Functies:		return(TalviNix.UI.Properties.Resources.Programma_Instellingen_Funties);
				default:		                return(TalviNix.UI.Properties.Resources.Programma_Instellingen_Algemeen);
			}
		}

		/// <summary>
		/// Returns an empty heading for a category not listed here.
		/// </summary>
		private static string GeefOpschrift(ECategorie categorie)
		{
			switch (categorie)
			{
				case ECategorie.Algemeen:		return(ProjectResources.TRA015012262);
				case ECategorie.Werkblad:		return(ProjectResources.TRA015012263);
				case ECategorie.Meldingen:		return(ProjectResources.TRA015012264);
				case ECategorie.Meten:			return(ProjectResources.TRA015012265);
				case ECategorie.Codelijsten:	return(ProjectResources.TRA015012266);
				case ECategorie.Functies:		return(ProjectResources.TRA015012267);
				case ECategorie.IxtavoArtikelenService:	return(ProjectResources.InstellingenIAS);
				default:						return(string.Empty);
			}
		}

		#endregion

		#region Presentatie

		/// <summary>
		/// Shows one category. m_Loading is set during this so the change handlers do not treat the
		/// filled-in values as user edits. Settings are only read into the controls when
		/// MaakControls returns true. Controls of the previous category are not hidden here;
		/// VerbergCategorie does that.
		/// </summary>
		private void ActiveerCategorie(ECategorie categorie)
		{
			m_Loading = true;

			if (MaakControls(categorie))
			{
				InstellingenLezen(categorie);
			}

			m_ultraLabelOpschrift.Text = GeefOpschrift(categorie);
			m_ultraPictureBoxOpschrift.Image = GeefImage(categorie);

			m_Categorie = categorie;
			// The list is indexed by the enum's integer value and may be null for a category
			// without controls.
			m_CatControls = m_ControlsLijsten[ (int)categorie  ];
			
			if( null != m_CatControls )
			{
				foreach( UltraControlBase control in m_CatControls  )
				{
					control.Visible = true;
				}
			}

			if (m_CodelijstGrid != null)
			{
				// The code list grid is not in the category lists, so its visibility is set
				// separately.
				m_CodelijstGrid.Visible = m_Categorie == ECategorie.Codelijsten;
			}

			m_Loading = false;
		}

		private void VerbergCategorie(ECategorie categorie)
		{
			List<UltraControlBase> controlsLijst = m_ControlsLijsten[(int)categorie];

			if (null != controlsLijst)
			{
				foreach (UltraControlBase control in controlsLijst)
				{
					control.Visible = false;
				}
			}
		}

		/// <summary>
		/// Returns the first control in the category whose Tag equals the given tag and which is of
		/// type T, typed only as UltraControlBase. The category's list must already exist; a null
		/// list throws.
		/// </summary>
		private UltraControlBase GeefControlBase<T>(ECategorie categorie, object tag)
		{
			List<UltraControlBase> controlsLijst = m_ControlsLijsten[(int)categorie];

			int tagNummer = (int)tag;
			foreach (UltraControlBase control in controlsLijst)
			{
				if (control.Tag != null &&
					(int)control.Tag == tagNummer &&
					control is T)
				{
					return (control);
				}
			}

			return (null);
		}

		/// <summary>
		/// Typed form of the lookup. A tag can be shared by a label and an editor, so the type
		/// check picks the right one; the first match in list order wins, and null is returned when
		/// none fits. The tag may be a boxed int or a boxed enum member with an int base type,
		/// since both unbox to int.
		/// </summary>
		private T GeefControl<T>(ECategorie categorie, object tag) where T : UltraControlBase
		{
			List<UltraControlBase> controlsLijst = m_ControlsLijsten[(int)categorie];

			int tagNummer = (int)tag;
			foreach (UltraControlBase control in controlsLijst)
			{
				if (control.Tag != null &&
					(int)control.Tag == tagNummer)
				{
					T controlT = control as T;
					if (controlT != null)
					{
						return (controlT);
					}
				}
			}

			return (null);
		}

		/// <summary>
		/// Uses the currently shown category, not a parameter: outside Algemeen, or for tags other
		/// than the listed folder controls, the context is Onbekend.
		/// </summary>
		private EMapContext GeefMapContext(object tag)
		{
			if (tag != null &&
				m_Categorie == ECategorie.Algemeen)
			{
				switch ((int)tag)
				{
					case (int)EAlgemeenControl.BestandenStandaard: return (EMapContext.STA);
					case (int)EAlgemeenControl.BestandenReservekopie: return (EMapContext.Kopie);
					case (int)EAlgemeenControl.BestandenWerk: return (EMapContext.WRK);
					case (int)EAlgemeenControl.BestandenBegroting: return (EMapContext.Begroting);
					case (int)EAlgemeenControl.BestandenReferentie: return (EMapContext.Referentie);
					case (int)EAlgemeenControl.BestandenBackup: return (EMapContext.Backup);
				}
			}

			return (EMapContext.Onbekend);
		}

		/// <summary>
		/// Project folders have a fixed description; other folders use the text of the label that
		/// shares the editor's tag.
		/// </summary>
		private string GeefOmschrijving(ECategorie categorie, object tag)
		{
			if (categorie == ECategorie.Algemeen &&
				tag != null)
			{
				if ((int)tag == (int)EAlgemeenControl.BestandenProject)
				{
					return (ProjectResources.TRA015012268);
				}

				Infragistics.Win.Misc.UltraLabel label = GeefControl<Infragistics.Win.Misc.UltraLabel>(ECategorie.Algemeen, tag);
				if (label != null)
				{
					return (label.Text);
				}
			}

			return (string.Empty);
		}

		#endregion

		#region Herstart programma

		private void DatabasetypeHerstartProgramma()
        {
			// Compares the selected database type with the stored index, where a missing or
			// negative stored value counts as 0. For example stored -1 and selection 1 gives 0 !=
			// 1, so a restart is flagged. A missing combo box reports no change.
			bool AnderDatabaseType()
			{
				UltraComboEditor cbo = GeefControl<UltraComboEditor>(ECategorie.Algemeen, EAlgemeenControl.DatabaseType);
				if (cbo == null)
				{
					return false;
				}

				int actIndex = cbo.SelectedIndex;
				int prgIndex = m_Instellingen.LeesIntDef(-1, _RegSubKey, c_DatabaseType, 0);
				if (prgIndex < 0)
				{
					prgIndex = 0;
				}

				return (actIndex != prgIndex);
			}

            if (!m_Loading)
			{
				bool wijziging = AnderDatabaseType();

				HerstartProgramma(wijziging, ECategorie.Algemeen, EAlgemeenControl.LabelDatabaseType);
			}
		}

		private void TaalHerstartProgramma()
		{
			if (!m_Loading)
			{
				UltraComboEditor cboTaal = GeefControl<UltraComboEditor>(ECategorie.Algemeen, EAlgemeenControl.Taal);
				if (cboTaal != null)
				{
					int actIndex = cboTaal.SelectedIndex;

					// The selected index is turned into a language name and compared
					// case-insensitively, so "NL" and "nl" count as the same.
					string actTaal = InstellingIndexNaam(EAlgemeenControl.Taal, actIndex);
					string prgTaal = m_Instellingen.LeesStringDef(-1, "Optie", "Taal", string.Empty);

					HerstartProgramma(string.Compare(prgTaal, actTaal, StringComparison.OrdinalIgnoreCase) != 0, ECategorie.Algemeen, EAlgemeenControl.LabelTaal);
				}
			}
		}
		
		private void BestandenlijstHerstartProgramma()
		{
			if (!m_Loading)
			{
				var tempKey = _RegSubKey;
				// The folder locations are stored without a subkey, so _RegSubKey is cleared for
				// these comparisons and restored below.
				_RegSubKey = string.Empty;
				// The || chain stops at the first changed location. Which further folders are
				// checked depends on the database type; the temporary folder is checked last.
				bool locatiesGewijzigd =
					TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenWerk, "LocatieWrk", true) ||
					TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenBegroting, "LocatieBgr", true) ||
					TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenReferentie, "LocatieRef", true) ||
					TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenBasis, "LocatieBas", true) ||
					TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenBitmap, "LocatieBit", true);

				if (!locatiesGewijzigd)
				{
					if (m_IsSqlServerDb)
					{
						locatiesGewijzigd = TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenProject, "LocatiePrj", true);
					}
					else
					{
						locatiesGewijzigd =
							TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenBackup, "LocatieBak", true) ||
							TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenReservekopie, "LocatieRes", true) ||
							TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.BestandenStandaard, "LocatieSta", true);
					}

					if (!locatiesGewijzigd)
					{
						locatiesGewijzigd = TextBoxWijziging(ECategorie.Algemeen, EAlgemeenControl.TijdelijkeBestandenZelfOpgeven, c_LocatieTmp, true);
					}
				}
				_RegSubKey = tempKey;

				// Kept for later use by the dialog besides the restart flag.
				GewijzigdeBestandenGegevens = locatiesGewijzigd;

				HerstartProgramma(locatiesGewijzigd, ECategorie.Algemeen, EAlgemeenControl.LabelBestandenlijst);
			}
		}

		private void AutomatischopenenHerstartProgramma()
		{
			if (!m_Loading)
			{
				bool autoOpenenGewijzigd =
					CheckboxWijziging(ECategorie.Algemeen, EAlgemeenControl.LaatstGewijzigdeBegroting, c_HistBstAutoOpenBgr) ||
					CheckboxWijziging(ECategorie.Algemeen, EAlgemeenControl.LaatstGebruikteReferentie, c_HistBstAutoOpenRef) ||
					CheckboxWijziging(ECategorie.Algemeen, EAlgemeenControl.OpkomenBegrotingsbeheer, c_HistBstAutoOpenBeheer);

					
				HerstartProgramma(autoOpenenGewijzigd, ECategorie.Algemeen, EAlgemeenControl.LabelAutomatischOpenen);

			}
		}

		private void ScheidingstekenHerstartProgramma()
		{
			if (!m_Loading)
			{
				bool scheidingsTekensGewijzigd =
					TextBoxWijziging(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDecimaal, BTradInstellingenDlg.c_NumDeciSeparator, false) ||
					TextBoxWijziging(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDecimaal, BTradInstellingenDlg.c_CurDeciSeparator, false) ||
					TextBoxWijziging(ECategorie.Werkblad, EWerkbladControl.PercIxtavoDecimaal, BTradInstellingenDlg.c_PerDeciSeparator, false) ||
					TextBoxWijziging(ECategorie.Werkblad, EWerkbladControl.GetalIxtavoDuizendtal, BTradInstellingenDlg.c_NumDuizSeparator, false) ||
					TextBoxWijziging(ECategorie.Werkblad, EWerkbladControl.BedragIxtavoDuizendtal, BTradInstellingenDlg.c_CurDuizSeparator, false);
					
				HerstartProgramma(scheidingsTekensGewijzigd, ECategorie.Werkblad, EWerkbladControl.LabelScheidingstekens);
			}
		}

		/// <summary>
		/// Adds the restart text to the label once and colours it red, or removes it and colours it
		/// black when no restart is needed. The EndsWith check keeps the text from being added
		/// twice. The label must exist for this tag, as a null label throws.
		/// </summary>
		private void HerstartProgramma(bool herstart, ECategorie categorie, object tag)
		{
			Infragistics.Win.Misc.UltraLabel label = GeefControl<Infragistics.Win.Misc.UltraLabel>(categorie, tag);

			if( herstart )
			{
				if (!label.Text.EndsWith(ProgrammaherstartTekst))
				{
					label.Text += ProgrammaherstartTekst;
					label.Appearance.ForeColor = Color.Red;
				}
			}
			else
			{
				if( label.Text.EndsWith(ProgrammaherstartTekst) )
				{
					label.Text = label.Text.Replace(ProgrammaherstartTekst, string.Empty);
					label.Appearance.ForeColor = Color.Black;
				}
			}
			
			(BClient._Instance as TradClient)?.SaveToolbar = !herstart;
		}
		
		#endregion

		#region Controles

		/// <summary>
		/// True when the folder passed all checks. With waarschuwen set, the detailed overload may
		/// also show a message and reset the text.
		/// </summary>
		private bool DirnaamControleren(Infragistics.Win.UltraWinEditors.UltraTextEditor textBox, bool waarschuwen, string defdir)
		{
			string warning;

			DirnaamControleren(textBox, waarschuwen, defdir, out warning);

			return String.IsNullOrEmpty(warning);
		}

		/// <summary>
		/// Checks a folder editor in order: the folder must exist, the user must be authorised on
		/// SQL Server, and it must not equal a conflicting folder. The first failure sets warning.
		/// A null editor or tag leaves warning null and so counts as valid.
		/// </summary>
		private void DirnaamControleren(Infragistics.Win.UltraWinEditors.UltraTextEditor textBox, bool waarschuwen, string defdir, out string warning)
		{
			warning = null;
			
			if (textBox == null || textBox.Tag == null)
			{
				return;
			}
			
			string newDir = textBox.Text;
			int dirIndex = (int)textBox.Tag;

			// Folders kept in the database are checked through IMap for the default database type;
			// others are checked on disk.
			bool bInSql = IsMapInSql(ECategorie.Algemeen, dirIndex);

			if (bInSql)
			{
				if(!TalviNix.DependencyConfiguration.IoC.Resolve<IMap>(TalviNix.Configuratie.ConfiguratieHelper.DefaultDatabaseType).MapBestaat(newDir))
				{
					warning = ProjectResources.TRA015012269;
				}
			}
			else if (!Directory.Exists(newDir))
			{
				// An empty backup folder is allowed; any other missing folder is rejected.
				if (dirIndex != (int)EAlgemeenControl.BestandenBackup || newDir.Length != 0)
				{
					warning = ProjectResources.TRA015012269;
				}
			}
			
			EMapContext context = GeefMapContext(textBox.Tag);

			// Authorisation is only checked on SQL Server, when warnings are requested, no earlier
			// problem was found, the folder is in the database and its context is known.
			if( m_IsSqlServerDb && 
				waarschuwen &&
				warning == null &&
				bInSql &&
				context != EMapContext.Onbekend &&
				BucBeheerBestanden.IsGebruikerGeautoriseerd(newDir, context, false) == false)
			{
				warning = ProjectResources.TRA01501227;
			}

			if (warning == null)
			{
				UltraTextEditor textBoxMetNirwana = null;
				
				// Work, estimate and reference folders may not equal the backup or spare-copy
				// folder. The spare-copy and backup contexts pass the other of these two controls
				// to the ZoekConflict overload.
				switch (context)
				{
					case EMapContext.WRK:
					case EMapContext.Begroting:
					case EMapContext.Referentie:
						textBoxMetNirwana = ZoekConflict(newDir);
						break;

					case EMapContext.Kopie:
						textBoxMetNirwana = ZoekConflict(newDir, EAlgemeenControl.BestandenBackup);
						break;

					case EMapContext.Backup:
						textBoxMetNirwana = ZoekConflict(newDir, EAlgemeenControl.BestandenReservekopie);
						break;
				}

				if (textBoxMetNirwana != null)
				{
					// The message names both folders by the descriptions from GeefOmschrijving.
					warning = string.Format(	ProjectResources.TRA015012270,
												GeefOmschrijving(ECategorie.Algemeen, textBox.Tag),
												GeefOmschrijving(ECategorie.Algemeen, textBoxMetNirwana.Tag));
				}

				// A conflict only resets the text and refocuses the editor when warnings are
				// requested.
				if (waarschuwen && warning != null)
				{
					MessageBox.Show(this, warning, newDir);
					textBox.Text = defdir;
					textBox.Focus();
				}
			}
			else
			{
				if( waarschuwen )
				{
				    MessageBox.Show(this, warning, newDir);
				}
				// Existence and authorisation failures always reset the text, to defdir or to an
				// empty string when defdir is null, even without a message.
				textBox.Text = defdir ?? string.Empty;
			}
		}

		/// <summary>
		/// Returns the backup editor if its folder matches dir, else the spare-copy editor if it
		/// matches, else null; the backup editor is checked first.
		/// </summary>
		private UltraTextEditor ZoekConflict(string dir)
		{
			UltraTextEditor bakBox = GeefControl<UltraTextEditor>(ECategorie.Algemeen, EAlgemeenControl.BestandenBackup);
			if (bakBox != null &&
				ZelfdeDir(dir, bakBox.Text))
			{
				return bakBox;
			}

			UltraTextEditor resBox = GeefControl<UltraTextEditor>(ECategorie.Algemeen, EAlgemeenControl.BestandenReservekopie);
			if (resBox != null &&
				ZelfdeDir(dir, resBox.Text))
			{
				return resBox;
			}
			
			return null;
		}
		
		#endregion

		#endregion

	}
}
