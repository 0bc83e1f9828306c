/*
 * Handles the ribbon of the main MDI form: its application menu, Quick Access Toolbar menus, popup
 * container tools and window arrangement. When the application menu opens, the handlers register
 * focus, mark the back menu as active, set the window title and, once after an accepted
 * customization, rebuild the MRU list and the popup container tools. When it closes, they restore
 * the menu functions of whichever active child field is set, and for a reference child they
 * refresh it and restore focus. The active-child fields, m_Bezig and
 * m_HerstelMruLijstEnContainerTools hold the state these handlers share. The window methods
 * suspend toolbar events while they merge tab groups and split or tile the MDI windows.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO.Pipes;
using System.Linq;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Windows.Forms;

using TalviNix.Configuratie;
using TalviNix.Data;

using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Brink;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Modulen.Meten;
using TalviNix.UI.Modulen.Offertespiegel;
using TalviNix.UI.Modulen.Project;

using Infragistics.Win.SupportDialogs;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabbedMdi;
using Ixtavo.Configuratiebeheer;

using Newtonsoft.Json;

using TalviNix.Interfaces;
using TalviNix.UI.Programma.Services;

namespace TalviNix.UI.Programma
{
	public partial class TradClient : BClient, IDockableForm, ITradClient
	{
		#region ToolBarManager

		/// <summary>
		/// Runs just before the application menu opens; the active control of the reference child
		/// is registered with the focus controller before that controller is switched into
		/// back-menu mode.
		/// </summary>
		private void TradToolBarsManager_BeforeApplicationMenu2010Displayed(object sender, BeforeApplicationMenu2010DisplayedEventArgs e)
		{
			if (m_ActiefTradRefChild?._ActieveControl != null)
			{
				_focusControle.BgrControlRegistreren(m_ActiefTradRefChild._ActieveControl);
			}
			_focusControle.AchtermenuActief(true);
			_achtermenuService.AchterMenuActie = true;
			if (ActiveMdiChild != null && m_ActiefTradRefChild != null)
			{
				// Remembers the key of the user control that was active when the menu opened; a
				// successful ZoekContext resets it to EViewKey.Geen.
				m_ActiefTradRefChild.ViewKeyBeforeApplicationMenu2010Displayed = m_ActiefTradRefChild._UcInChild.GeefActiefUc()._Sleutel;
			}
			_achtermenuService.ZetAchtermenuAanUit(ActiveMdiChild, m_ActiefTradRefChild, m_ActiefTradProjectChild, m_ActiefTradBegrChild, ToolbarsManager);
			ToonApplicatieTitel(true);
			if (m_ActiefTradRefChild != null)
			{

				// With a navigation menu present, the properties page is opened as the active
				// content; the `as` cast yields null if that tool is not a PopupToolBase.
				if (TradToolBarsManager.Ribbon.ApplicationMenu2010.HasNavigationMenu)
				{
					TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.ActiveContentTool = (TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools)["ApplicationMenuEigenschappen"] as PopupToolBase;
				}
			}
			// Rebuilds the MRU list and container tools only if the customization dialog was
			// closed with OK since the menu last opened.
			ControlerenMrulijstEnContainerTools();
		}

		private void TradToolBarsManager_AfterApplicationMenu2010Displayed(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The title mode is Standaard with no active child, with a maximized child, or with a
		/// normal child while tabbed MDI is off and the back menu is not the caller. Otherwise it
		/// is DocumentTabbedMdi.
		/// </summary>
		private void ToonApplicatieTitel(bool achtermenu)
		{
			var applicatieTitel = EApplicatieTitel.DocumentTabbedMdi;
			if (ActiveMdiChild == null)
			{
				applicatieTitel = EApplicatieTitel.Standaard;
			}
			else if ((ActiveMdiChild != null) && (ActiveMdiChild.WindowState == FormWindowState.Maximized))
			{
				applicatieTitel = EApplicatieTitel.Standaard;
			}
			else if ((ActiveMdiChild != null) && ActiveMdiChild.WindowState == FormWindowState.Normal && !TradTabbedMdiManager.Enabled && !achtermenu)
			{
				applicatieTitel = EApplicatieTitel.Standaard;
			}
			var text = string.Empty;
			// Each case yields the demo text when Demo is set, and otherwise the name, a space and
			// the assembly version; a name "X" with version "1.2" gives "X 1.2".
			switch (applicatieTitel)
			{
				case EApplicatieTitel.Standaard:
					if (_applicatie.Demo)
					{
						text = GeefDemoVersieTekst();
					}
					else
					{
						text = _applicatie.Naam + " " + _applicatie.ProgrammaAssemblyVersie;
					}
					break;
				case EApplicatieTitel.DocumentTabbedMdi:
					if (_applicatie.Demo)
					{
						text = GeefDemoVersieTekst();
					}
					else
					{
						text = _applicatie.Naam + " " + _applicatie.ProgrammaAssemblyVersie;
					}
					break;
			}
			Text = text;
		}

		/// <summary>
		/// Saves any pending grid cell edit before the base search runs. A failed search shows
		/// message TRE615 and returns false. A successful search with no reference child returns
		/// false without a message. Otherwise the menu is closed and the menu functions are set
		/// from the active control's type, checked in order with the first match winning.
		/// </summary>
		public override bool ZoekContext(BContext context)
		{
			ActiefGridChild?.BewaarCel();
			var geslaagd = base.ZoekContext(context);
			if (geslaagd)
			{
				if (m_ActiefTradRefChild == null)
				{
					return false;
				}
				m_ActiefTradRefChild.ViewKeyBeforeApplicationMenu2010Displayed = EViewKey.Geen;
				TradToolBarsManager.Ribbon.ApplicationMenu2010.CloseUp();
				if (m_ActiefTradRefChild.ActiveControl is BTucBegrotingblad)
				{
					m_ActiefTradRefChild.SetMenuFuncties(EViewKey.VWrBladEdit, true);
				}
				else if (m_ActiefTradRefChild.ActiveControl is BTucBegrMiddelen)
				{
					m_ActiefTradRefChild.SetMenuFuncties(EViewKey.Middelen, true);
				}
				else if (m_ActiefTradRefChild.ActiveControl is BTucBegroting)
				{
					m_ActiefTradRefChild.SetMenuFuncties(EViewKey.VWrListview, true);
				}
				return true;
			}
			ToonMelding(ProjectResources.TRE615);
			return false;
		}

		/// <summary>
		/// m_Bezig is set around DropDown, so if this handler runs again while the import submenu
		/// is dropping down, the block is skipped and not repeated.
		/// </summary>
		private void TradToolBarsManager_BeforeApplicationMenu2010Closed(object sender, Infragistics.Win.UltraWinToolbars.BeforeApplicationMenu2010ClosedEventArgs e)
		{
			if (!m_Bezig)
			{
				// The import submenu is dropped down only if it is closed and enabled, and at
				// least one tab exists whose first tab is not the active one.
				if (TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools["ApplicationMenuImporteren"] is PopupMenuTool ameMtImporteren
					&& !ameMtImporteren.IsOpen
					&& TradTabbedMdiManager.TabGroups.Count != 0
					&& TradTabbedMdiManager.TabGroups[0].Tabs.Count != 0
					&& TradTabbedMdiManager.TabGroups[0].Tabs[0] != TradTabbedMdiManager.ActiveTab
					&& ameMtImporteren.EnabledResolved)
				{
					m_Bezig = true;
					ameMtImporteren.DropDown();
					m_Bezig = false;
				}
			}
			// Only the first non-null active child is restored, in this order: reference,
			// header/footer, code list, project. A meetstaat control is excluded from the minimal
			// foreground restore.
			if (m_ActiefTradRefChild != null)
			{
				SchrijfWeergave();
				if (m_ActiefTradRefChild.ActiveControl != null && !(m_ActiefTradRefChild.ActiveControl is BucBegrMeetstaat))
				{
					m_ActiefTradRefChild.HerstelVoorgrondWeergaveNaAchtermenuAktieMinimaal();
				}
			}
			else if (m_ActiefKopVoetChild != null)
			{
				BKopVoetChild.SetMenuFuncties(true);
			}
			else if (m_ActiefCodelijstChild != null)
			{
				BCodeBeheerChild.SetMenuFuncties(true);
			}
			else if (m_ActiefTradProjectChild != null)
			{
				m_ActiefTradProjectChild.SetMenuFuncties(true);
			}

			// With false, a normal-state child while tabbed MDI is off gives the Standaard title.
			ToonApplicatieTitel(false);
		}

		/// <summary>
		/// Leaves back-menu mode. Without a reference child, both contextual tab groups are hidden
		/// and refresh and focus are skipped. Otherwise the begroting is refreshed and registered
		/// as the active context before focus is set.
		/// </summary>
		private void TradToolBarsManager_AfterApplicationMenu2010Closed(object sender, EventArgs e)
		{
			_focusControle.AchtermenuActief(false);

			if (m_ActiefTradRefChild == null)
			{
				TradToolBarsManager.Ribbon.ContextualTabGroups["ContextualTabGroupStaart"].Visible = false;
				TradToolBarsManager.Ribbon.ContextualTabGroups["ContextualTabGroupMeten"].Visible = false;
				return;
			}
			m_ActiefTradRefChild._UcBegroting?.Verversen(ETeVerversen.Alles);
			_actieveBegrotingContext.Registreer(m_ActiefTradRefChild);
			_focusControle.FocusInstellen();
		}

		private void TradToolBarsManager_AfterToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e)
		{
			// If the properties page dropped down while its tool is hidden, the Nieuw backstage
			// tab is shown instead.
			if (e.Tool.Key == "ApplicationMenuEigenschappen" && !e.Tool.SharedProps.Visible)
			{
				ToonBackStageView(EBackStageTab.Nieuw, false);
			}
		}

		/// <summary>
		/// A tool listed in the customizer gets neither QAT menu item; one not listed gets both.
		/// For example, ShowInCustomizer = false makes both true, unless the key is one of the
		/// cases below, which always hide both.
		/// </summary>
		private void TradToolBarsManager_BeforeToolbarListDropdown(object sender, BeforeToolbarListDropdownEventArgs e)
		{
			if (e.Tool != null)
			{
				var control = e.Tool.SharedProps.ShowInCustomizer;
				e.ShowCustomizeQuickAccessToolbarMenuItem = !control;
				e.ShowQuickAccessToolbarAddRemoveMenuItem = !control;
				switch (e.Tool.Key)
				{
					case "Staart vast eindtotaal":
					case "Kopieer begrotingsblad EXCEL":
					case "MetenAndereMeetstaat":
					case "MetenDigitComplementair":
					case "Meetstaat gelijktrekken":
					case "MetenNietZichtbareKolom":
					case "MetenTitelBegrOvernemen":
					case "Digitizer overzicht":
					case "MetenDigitStart":
					case "VorigeMeetstaat":
					case "MetenGekoppeldeRegels":
					case "MetenWijzigVariabelen":
					case "MetenHernoemen":
					case "MetenKoppel":
					case "Meetstaat_Koppelen":
					case "MetenSorteren":
					case "MetenToelichting":
					case "VolgendeMeetstaat":
						e.ShowCustomizeQuickAccessToolbarMenuItem = false;
						e.ShowQuickAccessToolbarAddRemoveMenuItem = false;
						break;
				}
			}
		}

		/// <summary>
		/// Only sets the flag; the actual rebuild waits until ControlerenMrulijstEnContainerTools
		/// runs at the next menu opening.
		/// </summary>
		private void TradRibbonCustomizationProvider_AfterCustomizationDialogClosed(object sender, RibbonCustomizationProvider.AfterCustomizationDialogClosedEventArgs e)
		{
			if (e.DialogResult == DialogResult.OK)
			{
				m_HerstelMruLijstEnContainerTools = true;
			}
		}

		private void ControlerenMrulijstEnContainerTools()
		{
			if (m_HerstelMruLijstEnContainerTools)
			{
				MaakMruLijst(null);
				HerstelPopupControlContainerTools();
				// The flag is cleared after rebuilding, so each accepted customization causes one
				// rebuild.
				m_HerstelMruLijstEnContainerTools = false;
			}
		}


		/// <summary>
		/// In the navigation menu, only container tools with no control are restored, both
		/// top-level ones and those one level deep inside popup menus. In the ribbon groups, every
		/// container tool is restored whether or not it has a control.
		/// </summary>
		private void HerstelPopupControlContainerTools()
		{
			foreach (var tool in TradToolBarsManager.Ribbon.ApplicationMenu2010.NavigationMenu.Tools)
			{
				var tool2 = tool as PopupControlContainerTool;
				if (tool2 != null && tool2.Control == null)
				{
					HerstelPopupControlContainerTool(tool2);
				}
				var popupMenuTool = tool as PopupMenuTool;
				if (popupMenuTool != null)
				{
					foreach (var tool3 in popupMenuTool.Tools)
					{
						var popupControlContainerTool = tool3 as PopupControlContainerTool;
						if (popupControlContainerTool != null && popupControlContainerTool.Control == null)
						{
							HerstelPopupControlContainerTool(popupControlContainerTool);
						}
					}
				}
			}
			foreach (RibbonTab tab in TradToolBarsManager.Ribbon.Tabs)
			{
				foreach (RibbonGroup group in tab.Groups)
				{
					foreach (var tool in group.Tools)
					{
						var tool2 = tool as PopupControlContainerTool;
						if (tool2 != null)
						{
							HerstelPopupControlContainerTool(tool2);
						}
					}
				}
			}
		}

		/// <summary>
		/// Attaches the hosted control that belongs to the tool's key; tools with other keys are
		/// left unchanged.
		/// </summary>
		private void HerstelPopupControlContainerTool(PopupControlContainerTool tool)
		{
			var key = tool.Key;
			switch (key)
			{
				// The control depends on the active view key: the staart control for blad edit,
				// the meten control for digitizer or drawing, and the general control otherwise.
				// Assignment is skipped if the tool already hosts it. Without a reference child, a
				// project child gets the spiegel control.
				case "Regel types":
					if (m_ActiefTradRefChild != null)
					{
						UserControl control;
						switch (m_ActiefTradRefChild._UcInChild.GeefActiefUc()._Sleutel)
						{
							case EViewKey.VWrBladEdit:
								m_ucStaartRegeltypes._TradBegrChild = m_ActiefTradBegrChild;
								control = m_ucStaartRegeltypes;
								break;

							case EViewKey.Digitizer:
							case EViewKey.VMoMetenTekening:
								m_ucMetenRegeltypes._TradBegrChild = m_ActiefTradBegrChild;
								control = m_ucMetenRegeltypes;
								break;

							default:
								m_ucRegeltypes._TradBegrChild = m_ActiefTradBegrChild;
								control = m_ucRegeltypes;
								break;
						}
						if (tool.Control == control) break;
						tool.Control = control;
						control.Visible = true;
					}
					else if (m_ActiefTradProjectChild != null)
					{
						m_ucSpiegelRegeltypes._ProjectChild = m_ActiefTradProjectChild;
						var control = m_ucSpiegelRegeltypes;
						tool.Control = control;
						control.Visible = true;
					}

					break;

				// Without an active grid the tool is left as is. If the grid child has no active
				// grid, switching to the list view is tried once, then the tool is skipped if
				// still none exists.
				case "Kies opmaak":
					if (ActiefGridChild == null) break;
					m_ucKiesOpmaak._KiesOpmaakTool = tool;
					m_ucKiesOpmaak._GridChild = ActiefGridChild;
					if (ActiefGridChild._ActieveGrid == null)
					{
						ActiefGridChild._UcInChild.SetActiefUc(EViewKey.VWrListview);
					}
					if (ActiefGridChild._ActieveGrid == null) break;
					m_ucKiesOpmaak._Grid = ActiefGridChild._ActieveGrid;
					var control2 = m_ucKiesOpmaak;
					if (tool.Control == control2) break;
					tool.Control = control2;
					control2.Visible = true;
					break;

				// Each call wraps a new panel captioned with the tool's caption around the control
				// that the reference child returns for the view key.
				case "Eigenschappen Uurlonen":
					if (m_ActiefTradRefChild == null) break;
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_ActiefTradRefChild.GeefControl(EViewKey.Uurloon);
					break;
				case "Eigenschappen Valuta":
					if (m_ActiefTradRefChild == null) break;
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_ActiefTradRefChild.GeefControl(EViewKey.Valuta);
					break;
				case "Eigenschappen Meetstaten":
					if (m_ActiefTradRefChild == null) break;
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_ActiefTradRefChild.GeefControl(EViewKey.BeheerMtsBgr);
					break;
				case "Eigenschappen Meetstaatmodellen":
					if (m_ActiefTradRefChild == null) break;
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_ActiefTradRefChild.GeefControl(EViewKey.BeheerModelMts);
					break;
				// Builds a new tree list view and assigns it to the tool found by this key in
				// Tools, not to the passed instance directly.
				case "Nieuw begroting":
					MaakBasisViewNieuw();
					break;
				case "Beheer Basisbegrotingen":
					((PopupControlContainerTool)tool).Control = m_WeergaveBestanden._Basis;

					break;

				case "Beheer Begrotingen":
					((PopupControlContainerTool)tool).Control = m_WeergaveBestanden._Begroting;
					break;

				case "Beheer Projecten":
					((PopupControlContainerTool)tool).Control = m_WeergaveBestanden._BucProjecten;
					break;

				case "Beheer Referentiebegrotingen":
					((PopupControlContainerTool)tool).Control = m_WeergaveBestanden._Referentie;
					break;

				case "CmValutaBestand":
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_WeergaveBestanden._Valuta;
					break;

				case "CmKopteksEnVoettekst":
					((PopupControlContainerTool)tool).Control = m_WeergaveBestanden._Kopvoet;
					break;

				case "CmCodelijstBestanden":
					((PopupControlContainerTool)tool).Control = m_WeergaveBestanden._Codelijst;
					break;

				case "Meetstaatmodellen":
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_WeergaveBestanden._MtsAlgModellen;
					break;

				case "CmBegrotingsmodellen":
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_WeergaveBestanden._Modellen;
					break;

				// When no authorization view exists, the tool keeps its current control.
				case "CmAutorisatie":
					if (m_WeergaveBestanden._Autorisatie == null) break;
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_WeergaveBestanden._Autorisatie;
					break;

				case "CmReservekopie":
					((PopupControlContainerTool)tool).Control = m_WeergaveBestanden._Reserve;
					break;

				case "ApplicationMenuLogboek":
					tool.Control = new BucAchterMenuPanel(tool.CaptionResolved);
					((BucAchterMenuPanel)tool.Control)._Control = m_Logboek;
					break;
			}
		}

		/// <summary>
		/// Toolbar events are off during the moves. Tabs from groups 1..n are appended to group 0,
		/// walking both indices backwards so pending indices stay valid: groups [A][B,C] become
		/// [A,C,B]. Each tab is then moved into a new group after group 0 with vertical
		/// orientation. With tabbed MDI off, the MDI windows are tiled vertically instead.
		/// </summary>
		private void ZetVenstersNaastElkaar()
		{
			TradToolBarsManager.EventManager.AllEventsEnabled = false;
			if (TradTabbedMdiManager.Enabled)
			{
				TradTabbedMdiManager.BeginUpdate();
				if (TradTabbedMdiManager.TabGroups.Count > 1)
				{
					for (var i = TradTabbedMdiManager.TabGroups.Count - 1; (i >= 1); i -= 1)
					{
						for (var j = TradTabbedMdiManager.TabGroups[i].Tabs.Count - 1; j >= 0; j -= 1)
						{
							TradTabbedMdiManager.TabGroups[i].Tabs[j].MoveToGroup(TradTabbedMdiManager.TabGroups[0], TradTabbedMdiManager.TabGroups[0].Tabs.Count);
						}
					}
				}
				for (var j = TradTabbedMdiManager.TabGroups[0].Tabs.Count - 1; j >= 0; j -= 1)
				{
					TradTabbedMdiManager.TabGroups[0].Tabs[j].MoveToNewGroup(TradTabbedMdiManager.TabGroups[0], Infragistics.Win.RelativePosition.After, Orientation.Vertical);
				}
			}
			else
			{
				((MdiWindowListTool)TradToolBarsManager.Tools["Venster MDIWindowList"]).TileWindowsVertically();
			}
			TradTabbedMdiManager.EndUpdate();
			TradToolBarsManager.EventManager.AllEventsEnabled = true;
		}

		/// <summary>
		/// Same merge and split as ZetVenstersNaastElkaar, but new groups use horizontal
		/// orientation. With tabbed MDI off, the windows are tiled horizontally.
		/// </summary>
		private void ZetVenstersOnderElkaar()
		{
			TradToolBarsManager.EventManager.AllEventsEnabled = false;
			if (TradTabbedMdiManager.Enabled)
			{
				TradTabbedMdiManager.BeginUpdate();
				if (TradTabbedMdiManager.TabGroups.Count > 1)
				{
					for (var i = TradTabbedMdiManager.TabGroups.Count - 1; (i >= 1); i -= 1)
					{
						for (var j = TradTabbedMdiManager.TabGroups[i].Tabs.Count - 1; (j >= 0); j -= 1)
						{
							TradTabbedMdiManager.TabGroups[i].Tabs[j].MoveToGroup(TradTabbedMdiManager.TabGroups[0], TradTabbedMdiManager.TabGroups[0].Tabs.Count);
						}
					}
				}
				for (var j = TradTabbedMdiManager.TabGroups[0].Tabs.Count - 1; j >= 0; j -= 1)
				{
					TradTabbedMdiManager.TabGroups[0].Tabs[j].MoveToNewGroup(TradTabbedMdiManager.TabGroups[0], Infragistics.Win.RelativePosition.After, Orientation.Horizontal);
				}
			}
			else
			{
				((MdiWindowListTool)TradToolBarsManager.Tools["Venster MDIWindowList"]).TileWindowsHorizontally();
			}
			TradTabbedMdiManager.EndUpdate();
			TradToolBarsManager.EventManager.AllEventsEnabled = true;
		}

		/// <summary>
		/// Keeps the "Venster tabbladen" button state in step with tabbed MDI. Extra tab groups are
		/// merged into the first one, but no new groups are created.
		/// </summary>
		private void ZetVensterTabbladenAanUit(bool aan)
		{
			TradToolBarsManager.EventManager.AllEventsEnabled = false;
			((StateButtonTool)TradToolBarsManager.Tools["Venster tabbladen"]).Checked = aan;
			TradTabbedMdiManager.Enabled = aan;
			if (TradTabbedMdiManager.TabGroups.Count > 1)
			{
				for (var i = TradTabbedMdiManager.TabGroups.Count - 1; i >= 1; i -= 1)
				{
					for (var j = TradTabbedMdiManager.TabGroups[i].Tabs.Count - 1; j >= 0; j -= 1)
					{
						TradTabbedMdiManager.TabGroups[i].Tabs[j].MoveToGroup(TradTabbedMdiManager.TabGroups[0], TradTabbedMdiManager.TabGroups[0].Tabs.Count);
					}
				}
			}
			TradToolBarsManager.EventManager.AllEventsEnabled = true;
		}

		/// <summary>
		/// Creates a hidden tree list view parented to this form, wired to BasisView_NieuwBestand
		/// for double-clicks, and hosts it in the "Nieuw begroting" container tool.
		/// </summary>
		private void MaakBasisViewNieuw()
		{
			var beheerTreeListView = new BucTreeListView(BucTreeListView.Controlweergave.BasisNieuw, BucBeheerBasis.s_BasisKiezenKolommen)
			{
				Visible = false,
				Name = "BucBeheerBasisNieuw",
				Parent = this,
			};
			beheerTreeListView.DubbelKlik += BasisView_NieuwBestand;
			((PopupControlContainerTool)TradToolBarsManager.Tools["Nieuw begroting"]).Control = beheerTreeListView;
		}




		#endregion ToolBarManager

	}
}
