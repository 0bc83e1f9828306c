/*
 * A list-view control for managing layout templates ("opmaken") in one of three modes: program
 * models, general measurement-sheet models and document measurement-sheet models. The mode decides
 * the columns, the enabled popup-menu items and where each operation goes. In program-model mode
 * the shared IOpmaakUi is used; in the other modes each operation builds a BMeetstaatOpmaakUi over
 * the current measurement-sheet model. Data is loaded into m_OpmaakSjablonen by one of the
 * ToonModel overloads and then drawn by Verversen. Changes are announced through the
 * template-changed publisher, so other open instances for the same table can refresh.
 */
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink.Publishers;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.ApplicationInsights;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Hidden from the designer toolbox. It handles template-changed notifications and answers
	/// export queries through OnMoetExporteren.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class BucBeheerOpmaken : BucListview, ISjabloonGewijzigdSubscriber, IMoetExporterenHandler
	{
		/// <summary>
		/// Column index of the "Voor afdrukken" check column. That column exists only in the
		/// four-column layout that MaakKolommen builds outside program-model mode.
		/// </summary>
		private const int c_AfdrukopmaakKolom = 2;
		private const int c_AlgAltToetsKolom = 2;
		private const int c_MstAltToetsKolom = 3;
		/// <summary>
		/// Table kind and table name whose templates are shown. The constructor and ToonModel keep
		/// them non-null, so the string comparisons and Length checks elsewhere can rely on that.
		/// </summary>
		private string m_TabelSoort;
		private string m_TabelNaam;
		/// <summary>
		/// Static, so every instance shares one client. The static VraagXmlNaam also uses it for
		/// the remembered start folder.
		/// </summary>
		private static readonly ITradClient _client = IoC.Resolve<ITradClient>();
		private readonly IMeetstaatModelDbMaker _meetstaatModelDbMaker = IoC.Resolve<IMeetstaatModelDbMaker>();
		private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();
		private readonly IVoorbeeldTabelFactory _voorbeeldTabelFactory = IoC.Resolve<IVoorbeeldTabelFactory>();
		private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();
		private readonly ISjabloonGewijzigdPublisher _sjabloonGewijzigdPublisher = IoC.Resolve<ISjabloonGewijzigdPublisher>();
		/// <summary>
		/// Created once in the constructor. It serves program-model mode directly and also serves
		/// import and export of table layouts.
		/// </summary>
		private readonly IOpmaakUi m_OpmaakUi;
		private readonly BucBeheerModellen.ESjabloonBeheer m_Mode;
		/// <summary>
		/// The templates currently drawn by Verversen. Entries marked IsModelSjabloon are kept in
		/// the list but never shown.
		/// </summary>
		private IList<BOpmaakSjabloon> m_OpmaakSjablonen;
		private const string CMNU_IMPORTEREN = "Importeren";
		private const string CMNU_EXPORTEREN = "Exporteren";
		private const string CMNU_OPENEN = "Openen";
		private const string CMNU_NIEUW = "Nieuw";
		private const string CMNU_HERNOEMEN = "Hernoemen";
		private const string CMNU_OPMAAK_VOOR_AFDRUKKEN = "Opmaak voor afdrukken";
		private const string CMNU_VERWIJDEREN = "Verwijderen";
		/// <summary>
		/// Name of the template flagged for printing. Verversen compares it case-insensitively
		/// against each template name to place the check mark.
		/// </summary>
		private string m_PrintOpmaak;
		private BMeetstaatModel m_MeetstaatModel;
		private IMeetstaatModelVzl m_MeetstaatModelVzl;
		/// <summary>
		/// -1 means the constructor was told read-only, 0 means editable, and 1 means ToonModel
		/// found that the model does not belong to the IMeetstaatModelVzl. Only 0 allows new,
		/// rename and delete.
		/// </summary>
		private int m_AlleenLezen;
		protected UltraToolbarsManager m_ToolbarsManager;
		private UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _BucGrid_Toolbars_Dock_Area_Top;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// m_Mode must be assigned before MaakKolommen, because IsProgrammaModelMode reads it.
		/// InitializeComponent must run before MaakPopupMenu, because it creates m_ToolbarsManager.
		/// </summary>
		public BucBeheerOpmaken(UserControl parent, string tabelsoort, string tabelnaam, BucBeheerModellen.ESjabloonBeheer mode, bool alleenlezen)
			: base(parent)
		{
			this.InitializeComponent();
			this.Name = nameof(BucBeheerOpmaken);
			this.m_Mode = mode;
			// A read-only start is stored as -1, which ToonModel never overwrites, so that
			// restriction lasts for the life of the control.
			this.m_AlleenLezen = alleenlezen ? -1 : 0;
			this.m_OpmaakUi = BTabelOpmaakUi.MaakOpmaakUi();
			// Table names are kept only with a table layout UI and both names present. Otherwise
			// they become empty, and cmNieuw_Click refuses to create a template until ToonModel
			// supplies a table.
			if (this.m_OpmaakUi is BTabelOpmaakUi && tabelsoort != null && tabelnaam != null)
			{
				this.m_TabelSoort = tabelsoort;
				this.m_TabelNaam = tabelnaam;
			}
			else
			{
				this.m_TabelSoort =
				this.m_TabelNaam = string.Empty;
			}
			this.Dock = DockStyle.Fill;
			this.MaakKolommen();
			_ListView.Dock = DockStyle.Fill;
			this.SetIxtavo7TitelStyle();
			_ToonProductNaam = false;
			_Titel = ProjectResources.BRB0566; // "Opmaken";
			this.MaakPopupMenu();
		}

		private void MaakKolommen()
		{
			var ch_KolNaam = new ColumnHeader()
			{
				Text = ProjectResources.BRB0227, // 'Naam'
				Width = 100
			};
			var ch_KolOmsch = new ColumnHeader()
			{
				Text = ProjectResources.BRB0353, // 'Omschrijving'
				Width = 300
			};
			var ch_KolAltToets = new ColumnHeader()
			{
				Text = ProjectResources.BRB0567, // 'Ctrl toets'
				Width = 60
			};
			ColumnHeader[] chArray;
			if (this.IsProgrammaModelMode())
			{
				chArray = new ColumnHeader[] { ch_KolNaam, ch_KolOmsch, ch_KolAltToets };
			}
			else
			{
				var ch_KolAfdOpmaak = new ColumnHeader()
				{
					Text = ProjectResources.BRB0568, // 'Voor afdrukken'
					Width = 100,
					TextAlign = HorizontalAlignment.Center
				};
				chArray = new ColumnHeader[] { ch_KolNaam, ch_KolOmsch, ch_KolAfdOpmaak, ch_KolAltToets };
			}
			_ListView.Columns.AddRange(chArray);
		}

		/// <summary>
		/// Default action, for example a double-click or Enter: opens the focused template when
		/// authorized. If the user is not authorized, IsGeautoriseerd has already shown the
		/// message.
		/// </summary>
		public override void DefaultAktie(object sender, EventArgs e)
		{
			if (this.IsGeautoriseerd(true))
			{
				this.OpenActieveOpmaak();
			}
			else
			{
				// Marks a triggering key press as handled, so it is not processed further after
				// the refusal.
				if (e is KeyEventArgs kea)
				{
					kea.Handled = true;
				}
			}
		}

		/// <summary>
		/// Checks the authorization flag that matches the current mode against
		/// BTabelOpmaak.ModelAutorisatie. Any mode not listed counts as authorized. With melding
		/// false the check is silent, which the popup handler needs.
		/// </summary>
		private bool IsGeautoriseerd(bool melding)
		{
			bool raar = true;
			if (m_Mode == BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel && 
				(BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.AlgDerden) == 0)
			{
				raar = false;
			}
			else
			{
				if (m_Mode == BucBeheerModellen.ESjabloonBeheer.DocMeetstaatModel && 
					(BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.Meetstaatmodellen) == 0)
				{
					raar = false;
				}
				else
				{
					if (m_Mode == BucBeheerModellen.ESjabloonBeheer.ProgrammaModel && 
						(BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.Programmamodellen) == 0)
					{
						raar = false;
					}
				}
			}
			if (raar == false && melding == true)
			{
				// 'U beschikt niet over de benodigde autorisatie om opmaken te beheren.'
				string onderwerp = ProjectResources.BRM0005;
				// 'Onvoldoende autorisatie'
				string splitsing = ProjectResources.BRM0006;
				MessageBox.Show(onderwerp, splitsing);
			}
			return raar;
		}

		/// <summary>
		/// Opens the template in BSjabloonDlg over a sample table. The sample comes from the
		/// factory in program-model mode and from the model's sample sheet otherwise. After OK the
		/// template list is reloaded and redrawn. Exceptions are logged and shown, not rethrown.
		/// </summary>
		private void OpenOpmaak(BOpmaakSjabloon sjb)
		{
			try
			{
				IFCTabel tabel;
				IOpmaakUi op = this.m_OpmaakUi;

				// Meetstaat modes replace the shared UI with one bound to the current model and
				// its administrator. This requires ToonModel(IMeetstaatModelVzl, BMeetstaatModel)
				// to have run first.
				if (m_Mode == BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
				{
					tabel = this._voorbeeldTabelFactory.MaakVoorbeeldTabel(sjb.TabelSoort);
				}
				else
				{
					tabel = m_MeetstaatModel.GeefVoorbeeldMeetstaat();
					op = new BMeetstaatOpmaakUi(m_MeetstaatModel, m_MeetstaatModelVzl);
				}
				if (tabel == null)
				{
					// 'Geen kolommen om te presenteren.'
					string onderwerp = ProjectResources.BRM0009;
					// 'Geen voorbeeldtabel'
					string splitsing = ProjectResources.BRM0008;
					MessageBox.Show(this, onderwerp, splitsing);
				}
				else
				{
					// The last argument is passed as true. A null result means the layout could
					// not be read and ends in the failure message.
					var tabopmAanwezig = op.Inlezen(tabel, sjb.Naam, true);
					if (tabel is null
						|| tabopmAanwezig is null)
					{
						// 'Het openen van de opmaak is mislukt.'
						string onderwerp = ProjectResources.BRB0764;
						// 'Openen opmaak'
						string splitsing = ProjectResources.BRB0765;
						MessageBox.Show(this, onderwerp, splitsing);
					}
					else
					{
						using (var sjabloonDlg = new BSjabloonDlg(null, tabel, op, EgsKen.Tabel, m_AlleenLezen != 0))
						{
							if (sjabloonDlg.ShowDialog() == DialogResult.OK)
							{
								// A new template takes the name the user saved under in the
								// dialog, so the later name checks and GaNaarItem find it.
								if (sjb._MutatieStatus == BewaarItemMutatieStatus.Nieuw)
								{
									sjb.Naam = op._Naam;
								}
								if (m_Mode != BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
								{
									m_MeetstaatModelVzl.LeesOpmaakSjablonen(m_MeetstaatModel, true, false);
									m_OpmaakSjablonen = m_MeetstaatModel._OpmaakSjablonen;
									// After the reload the template is appended only when no entry
									// has the same name. This keeps a freshly saved template
									// visible without adding a duplicate.
									if (m_OpmaakSjablonen?.All(os => os.Naam != sjb.Naam) == true)
									{
										m_OpmaakSjablonen.Add(sjb);
									}
									this.Verversen();
								}
								else
								{
									// Program-model mode rereads the full template set from the
									// shared UI instead.
									m_OpmaakSjablonen = m_OpmaakUi.GeefTabelOpmaken(true);
									this.Verversen();
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(this, ex);
			}
		}

		/// <summary>
		/// Opens the focused item after a mode-specific authorization check. That check covers
		/// program models and general measurement-sheet models; other modes keep
		/// ontgrendelToegestaan true.
		/// </summary>
		private void OpenActieveOpmaak()
		{
			bool ontgrendelToegestaan = true;

			switch (m_Mode)
			{
				case BucBeheerModellen.ESjabloonBeheer.ProgrammaModel:
					ontgrendelToegestaan =
						(BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.Programmamodellen) != 0;
					break;

				case BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel:
					ontgrendelToegestaan =
						(BTabelOpmaak.ModelAutorisatie & ModelAutorisatie.AlgDerden) != 0;
					break;
			}

			if (ontgrendelToegestaan == true)
			{
				var lvi = _ListView.FocusedItem;
				if (lvi is not null)
				{
					var sjb = lvi.Tag as BOpmaakSjabloon;
					// OpenOpmaak may rename or reload, so the item is found again by name
					// afterwards.
					this.OpenOpmaak(sjb);
					// De nieuwe opmaak zou altijd bovenaan moeten staan,
					// maar om toch iets in de presentatie te zien is het
					// veiliger om de nieuwe/bewaarde opmaak te selecteren.
					this.GaNaarItem(sjb.Naam, 0);
				}
			}
			else
			{
				// 'U beschikt niet over de benodigde autorisatie om opmaken te beheren.'
				string onderwerp = ProjectResources.BRM0005;
				// 'Onvoldoende autorisatie'
				string splitsing = ProjectResources.BRM0006;
				MessageBox.Show(onderwerp, splitsing);
			}
		}

		public void OpmaakUiVerversen()
		{
			if (m_Mode == BucBeheerModellen.ESjabloonBeheer.ProgrammaModel && m_OpmaakUi is not null)
			{
				m_OpmaakUi.Verversen();
			}
		}

		/// <summary>
		/// Switches the shown table. Templates are reloaded only when forceerverversen is set, when
		/// either name changes, or when both names are empty. Example: calling again with the same
		/// names and false leaves the list and the print name untouched.
		/// </summary>
		public void ToonModel(string tabelNaam, string tabelSoort, bool forceerverversen)
		{
			// Normalizing null to empty keeps the comparisons with the fields meaningful, since
			// those are never null.
			tabelNaam ??= string.Empty;
			tabelSoort ??= string.Empty;
			var databaseisgewijzigd = forceerverversen;
			if (tabelNaam != m_TabelNaam)
			{
				m_TabelNaam = tabelNaam;
				databaseisgewijzigd = true;
			}
			if (tabelSoort != m_TabelSoort)
			{
				m_TabelSoort = tabelSoort;
				databaseisgewijzigd = true;
			}
			if (string.IsNullOrEmpty(tabelNaam) && string.IsNullOrEmpty(tabelSoort))
			{
				databaseisgewijzigd = true;
			}
			if (databaseisgewijzigd == true)
			{
				var uui = m_OpmaakUi;
				if (uui is not null)
				{
					m_OpmaakSjablonen = uui.GeefTabelOpmaken(m_TabelSoort, m_TabelNaam);
					m_PrintOpmaak = string.Empty;
					this.Verversen();
				}
			}
		}

		/// <summary>
		/// Binds the control to a measurement-sheet model. The template list and print name are
		/// taken from the model, and the table kind is fixed to "mst".
		/// </summary>
		public void ToonModel(IMeetstaatModelVzl meetstaatModelVzl, BMeetstaatModel model)
		{
			this.m_MeetstaatModelVzl = meetstaatModelVzl;
			m_OpmaakSjablonen = model._OpmaakSjablonen;
			m_PrintOpmaak = model._PrintOpmaak;
			this.m_MeetstaatModel = model;
			m_TabelNaam = model._TabelNaam;
			m_TabelSoort = "mst";
			// Unless the control was opened read-only (-1), editing is allowed (0) only when the
			// administrator reports it holds this model. Otherwise the state becomes 1.
			if (m_AlleenLezen != -1)
			{
				m_AlleenLezen = meetstaatModelVzl.HeeftModel(model) == true ? 0 : 1;
			}
			this.Verversen();
		}

		/// <summary>
		/// Rebuilds all rows from m_OpmaakSjablonen and restores the previously focused row by its
		/// text. A null list leaves the view empty.
		/// </summary>
		public void Verversen()
		{
			// Captured before Items.Clear, because clearing loses the focus that GaNaarItem
			// restores afterwards.
			string focustekst = GeefFocusTekst(0);
			_ListView.Items.Clear();
			if (this.IsProgrammaModelMode())
			{
				if (m_OpmaakSjablonen == null)
				{
					return;
				}
				foreach (var sjb in m_OpmaakSjablonen)
				{
					if (sjb.IsModelSjabloon == false)
					{
						this.ToevoegenLvi(sjb, null);
					}
				}
			}
			else
			{
				if (m_OpmaakSjablonen != null)
				{
					foreach (var sjb in m_OpmaakSjablonen)
					{
						string checkedopmaak = string.Empty;
						// Example: with m_PrintOpmaak "Standaard", a template named "standaard"
						// still gets the check mark, because the comparison ignores case.
						if (string.Compare(sjb.Naam, m_PrintOpmaak, true) == 0)
						{
							checkedopmaak = BStatics.VinkTeken;
						}
						if (sjb.IsModelSjabloon == false)
						{
							this.ToevoegenLvi(sjb, checkedopmaak);
						}
					}
				}
			}
			this.GaNaarItem(focustekst, 0);
		}

		/// <summary>
		/// Builds one row whose layout follows the columns from MaakKolommen. A null checkedopmaak
		/// gives the three-column program layout. Any string, even an empty one, gives the
		/// four-column layout with the print mark in column 2.
		/// </summary>
		private void ToevoegenLvi(BOpmaakSjabloon sjb, string checkedopmaak)
		{
			string[] lviStr;
			if (checkedopmaak is null)
			{
				lviStr = new string[3];
			}
			else
			{
				lviStr = new string[4];
			}
			// A Sneltoets of -1 means no shortcut. Example: 3 becomes "Ctrl + 3".
			var alttn = sjb.Sneltoets != -1
				? "Ctrl + " + sjb.Sneltoets
				: string.Empty;
			lviStr[0] = sjb.Naam;
			lviStr[1] = sjb.Omschrijving;
			if (checkedopmaak != null)
			{
				lviStr[2] = checkedopmaak;
				lviStr[3] = alttn;
			}
			else
			{
				lviStr[2] = alttn;
			}
			var item = new ListViewItem(lviStr)
			{
				Tag = sjb
			};
			_ListView.Items.Add(item);
		}

		/// <summary>
		/// Deletes all selected templates after confirmation, with No as the default button. It
		/// shows progress in the status bar, removes each row as it goes, then notifies other
		/// instances and moves the cursor back to the old position.
		/// </summary>
		public void Verwijder()
		{
			if (this.IsGeautoriseerd(true) == false)
			{
				return;
			}
			int a = _ListView.SelectedItems.Count;
			// The focus index is saved before rows disappear, so the cursor can land near where it
			// was.
			int phCursor = GeefFocusIndex();
			if (a > 0)
			{
				string vraag;
				if (a > 1)
				{
					// '{0} geselecteerde opmaakstijlen verwijderen?'
					vraag = string.Format(ProjectResources.BRB0569, a);
				}
				else
				{
					// '''{0}'' verwijderen?'
					vraag = string.Format(ProjectResources.BRB0570, _ListView.SelectedItems[0].Text);
				}
				// 'Opmaak verwijderen'
				string koptekst = ProjectResources.VerwijderenOpmaak;
				if (MessageBox.Show(vraag, koptekst, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				{
					return;
				}
				_bucStatusbar.UpdateValue(0);
				using (new BZandloper())
				{
					IOpmaakUi op = this.m_OpmaakUi;
					// Outside program-model mode the deletes go through a UI bound to the current
					// model.
					if (m_Mode != BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
					{
						op = new BMeetstaatOpmaakUi(m_MeetstaatModel, m_MeetstaatModelVzl);
					}
					int cursor = 1;
					_ListView.BeginUpdate();
					foreach (ListViewItem lvi in _ListView.SelectedItems)
					{
						// 'Verwijderen {0}'
						_bucStatusbar.StatusbarMsg(string.Format(ProjectResources.BRB0572, lvi.Text));
						var sjb = lvi.Tag as BOpmaakSjabloon;
						op.VerwijderOpmaak(sjb.Id);
						_bucStatusbar.UpdateValue(cursor++, a);
						_ListView.Items.Remove(lvi);
					}
					_bucStatusbar.StatusbarMsg(string.Empty);
					_ListView.EndUpdate();
					_bucStatusbar.UpdateValue(-1);
					// Other instances for the same table refresh. OnSjabloonGewijzigd ignores this
					// notification in the sending instance.
					_sjabloonGewijzigdPublisher.Publish(this, m_TabelSoort, m_TabelNaam);
					this.GaNaarItem(phCursor);
				}
			}
		}

		/// <summary>
		/// Routes through the click handler, so telemetry, authorization and the read-only check
		/// also apply to external callers.
		/// </summary>
		public void Verwijderen(object sender)
		{
			this.cmVerwijderen_Click(sender, new EventArgs());
		}

		/// <summary>
		/// Writes the selected templates to one XML file. Both format versions are offered;
		/// VraagXmlNaam narrows vnm to the version the user picked, and that version goes to
		/// ConversieNaarXml.
		/// </summary>
		private void ExporteerProgrammaModelOpmaak()
		{
			ListView.SelectedListViewItemCollection items = _ListView.SelectedItems;
			int items_count = items.Count;
			if (items_count == 0)
			{
				return;
			}
			// Export of table layouts needs the table layout UI; with any other UI nothing
			// happens.
			if (m_OpmaakUi is not BTabelOpmaakUi opUi)
			{
				return;
			}
			string titel = items_count == 1
				? ProjectResources.BRB0573 // 'Exporteren opmaak'
				: ProjectResources.BRB0574; // 'Exporteren opmaken'
			var vnm = BTabelOpmaak.EOpmaakXmlVersie.Versie1_0 | BTabelOpmaak.EOpmaakXmlVersie.Versie1_1;
			string exp_bestand = VraagXmlNaam(this, titel, false, ref vnm);
			if (exp_bestand is null
				|| exp_bestand.Length == 0)
			{
				return;
			}
			using (new BZandloper())
			{
				var sjablonen = new List<BOpmaakSjabloon>(items_count);
				foreach (ListViewItem lvi in items)
				{
					var sjb = lvi.Tag as BOpmaakSjabloon;
					sjablonen.Add(sjb);
					// 'Exporteren {0}'
					_bucStatusbar.StatusbarMsg(string.Format(ProjectResources.BRB0575, lvi.SubItems[0].Text));
				}
				// The templates are collected in selection order before one conversion call writes
				// them all.
				opUi.ConversieNaarXml(this, exp_bestand, m_TabelSoort, m_TabelNaam, sjablonen, vnm);
				_bucStatusbar.StatusbarMsg(string.Empty);
				if (sjablonen.Count > 0)
				{
					string msg;
					if (sjablonen.Count == 1)
					{
						// 'Eén opmaak geëxporteerd.'
						msg = ProjectResources.BRB0576;
					}
					else
					{
						// '{0} opmaken geëxporteerd.'
						msg = string.Format(ProjectResources.BRB0577, sjablonen.Count);
					}
					this.ToonMeldingStr(msg);
				}
			}
		}

		/// <summary>
		/// Writes the whole current model through BMeetstaatXml. The confirmation message counts
		/// the selected rows, not the templates written.
		/// </summary>
		private void ExporteerMeetstaatModelOpmaak()
		{
			int items_count = _ListView.SelectedItems.Count;
			if (items_count > 0)
			{
				string bestandsnaam = VraagXmlNaam(this, ProjectResources.BRB0546, false); // 'Exporteren meetstaat opmaak'
				if (bestandsnaam != null
					&& bestandsnaam.Length > 0)
				{
					// This control is passed twice. Its OnMoetExporteren answers true for the
					// current model and for the templates of selected rows.
					var mxml = new BMeetstaatXml(this, bestandsnaam, this);
					mxml.SchrijfXml(new BMeetstaatModel[] { m_MeetstaatModel });
					string msg;
					if (items_count == 1)
					{
						msg = ProjectResources.BRB0576; // 'Eén opmaak geëxporteerd.'
					}
					else
					{
						msg = string.Format(ProjectResources.BRB0577, items_count); // '{0} opmaken geëxporteerd.'
					}
					this.ToonMeldingStr(msg);
				}
			}
		}

		private void Exporteer()
		{
			if (m_Mode == BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
			{
				this.ExporteerProgrammaModelOpmaak();
			}
			else
			{
				this.ExporteerMeetstaatModelOpmaak();
			}
		}

		/// <summary>
		/// Uses the default file type name and offers both format versions; the chosen version is
		/// discarded.
		/// </summary>
		public static string VraagXmlNaam(IWin32Window owner, string titel, bool openen)
		{
			var vnm = BTabelOpmaak.EOpmaakXmlVersie.Versie1_0 | BTabelOpmaak.EOpmaakXmlVersie.Versie1_1;
			return VraagXmlNaam(owner, titel, openen, ProjectResources.BRB0579, ref vnm); // 'BRTabelopmaak'
		}

		public static string VraagXmlNaam(IWin32Window owner, string titel, bool openen, ref BTabelOpmaak.EOpmaakXmlVersie versie)
		{
			return VraagXmlNaam(owner, titel, openen, ProjectResources.BRB0579, ref versie); // 'BRTabelopmaak'
		}

		/// <summary>
		/// Shows an open or save dialog starting in the remembered "XmlPad" folder and returns the
		/// chosen path, or an empty string on cancel. On save, versieInUit both decides which
		/// format entries appear and returns the chosen format.
		/// </summary>
		public static string VraagXmlNaam(IWin32Window owner, string titel, bool openen, string bestandstype, ref BTabelOpmaak.EOpmaakXmlVersie versieInUit)
		{
			FileDialog dlg;
			if (openen)
			{
				dlg = new OpenFileDialog();
			}
			else
			{
				dlg = new SaveFileDialog();
			}
			dlg.Title = titel;
			string firmaForSettings = "XmlPad";
			var opdrachtgeverPad = IoC.Resolve<Configuratie.Interfaces.ILanraVan>().GetLocation(ApplicationLocation.Opdrachtgever) ?? string.Empty;
			// The start folder is looked up with the client-location path from configuration, or
			// an empty string when that path is null.
			dlg.InitialDirectory = _client.GeefStartPad(firmaForSettings, opdrachtgeverPad);
			string brxExt = ".xml";
			dlg.DefaultExt = brxExt.SubstringSafe(1); // '.'-teken weghalen
			string filter = string.Empty;
			if (openen)
			{
				// '{0} (*{1})|*{1}'
				filter = $"{bestandstype} (*{brxExt})|*{brxExt}";
			}
			else
			{
				// Version 1.1 is listed first. With both flags the filter is "T Versie 1.1
				// (*.xml)|*.xml|T Versie 1.0 (*.xml)|*.xml", so FilterIndex 1 means 1.1 and 2
				// means 1.0.
				if ((versieInUit & BTabelOpmaak.EOpmaakXmlVersie.Versie1_1) != 0)
				{
					// '{0} Versie 1.1 (*{1})|*{1}'
					filter += $"{bestandstype} Versie 1.1 (*{brxExt})|*{brxExt}";
				}
				if ((versieInUit & BTabelOpmaak.EOpmaakXmlVersie.Versie1_0) != 0)
				{
					if (string.IsNullOrEmpty(filter) == false)
					{
						filter += "|";
					}
					// '{0} Versie 1.0 (*{1})|*{1}'
					filter += $"{bestandstype} Versie 1.0 (*{brxExt})|*{brxExt}";
				}
			}
			dlg.Filter = filter;
			dlg.RestoreDirectory = true;
			string pad = string.Empty;
			if (DialogResult.OK == dlg.ShowDialog(owner))
			{
				_client.RegistreerStartPad(firmaForSettings, Path.GetDirectoryName(dlg.FileName));
				pad = dlg.FileName;
				if (!openen)
				{
					// FilterIndex is 1-based, matching the order the entries were added above.
					switch (dlg.FilterIndex)
					{
						case 1:
							versieInUit = BTabelOpmaak.EOpmaakXmlVersie.Versie1_1;
							break;
						case 2:
							versieInUit = BTabelOpmaak.EOpmaakXmlVersie.Versie1_0;
							break;
					}
				}
			}
			dlg.Dispose();
			return pad;
		}

		private bool IsProgrammaModelMode()
		{
			return m_Mode == BucBeheerModellen.ESjabloonBeheer.ProgrammaModel;
		}

		/// <summary>
		/// Attaches the popup menu tool created in InitializeComponent, by its key, as the list
		/// view's context menu.
		/// </summary>
		private void MaakPopupMenu()
		{
			m_ToolbarsManager.SetContextMenuUltra(this._ListView, "Opmaken beheer popup menu");
			this.InitialiseerPopupMenu();
		}

		/// <summary>
		/// Gives each tool a one-letter tag that cmPopup_Popup matches against its letter sets. It
		/// then turns every option off and turns on only those for the mode.
		/// </summary>
		private void InitialiseerPopupMenu()
		{
			m_ToolbarsManager.Tools[CMNU_OPENEN].Tag = "O";
			m_ToolbarsManager.Tools[CMNU_NIEUW].Tag = "N";
			m_ToolbarsManager.Tools[CMNU_HERNOEMEN].Tag = "H";
			m_ToolbarsManager.Tools[CMNU_VERWIJDEREN].Tag = "V";
			m_ToolbarsManager.Tools[CMNU_IMPORTEREN].Tag = "I";
			m_ToolbarsManager.Tools[CMNU_EXPORTEREN].Tag = "E";
			m_ToolbarsManager.Tools[CMNU_OPMAAK_VOOR_AFDRUKKEN].Tag = "A";

			// Alle menu items van het popup menu uitzetten.
			var menuOpties = new string[] { CMNU_OPENEN, CMNU_NIEUW, CMNU_HERNOEMEN,
				CMNU_VERWIJDEREN, CMNU_IMPORTEREN, CMNU_EXPORTEREN, CMNU_OPMAAK_VOOR_AFDRUKKEN  };
			m_ToolbarsManager.ZetMenuoptiesAanUit(menuOpties, false, false);

			// Nu specifieke menuopties aanzetten afhankelijk van m_Mode
			var menulst = new List<string>();
			// Program models get import and export but no print choice. The other modes get the
			// print choice, whose column exists only there, but no import or export.
			if (IsProgrammaModelMode())
			{
				menulst.AddRange(new string[]
				{
					CMNU_OPENEN,
					CMNU_NIEUW,
					CMNU_HERNOEMEN,
					CMNU_VERWIJDEREN,
					CMNU_IMPORTEREN,
					CMNU_EXPORTEREN
				});
			}
			else
			{
				menulst.AddRange(new string[]
				{
					CMNU_OPENEN,
					CMNU_NIEUW,
					CMNU_HERNOEMEN,
					CMNU_OPMAAK_VOOR_AFDRUKKEN,
					CMNU_VERWIJDEREN
				});
			}
			m_ToolbarsManager.ZetMenuoptiesAanUit(menulst, true, false);
		}

		/// <summary>
		/// Sets each tagged tool's enabled state before the popup opens. Tools whose tag is in the
		/// chosen set aa get aan; the rest get !aan.
		/// </summary>
		private void cmPopup_Popup(object sender, EventArgs e)
		{
			string AltEnkel = "NHXPVIAOKE";
			string AltEx = "NHXPVIA";
			string AltOk = "NHXPVIAOK";

			string af = AltEnkel;
			// aan is true only when editable (0) and authorized.
			bool aan = m_AlleenLezen == 0;
			bool focus = _ListView.FocusedItem is not null;
			string aa = AltEnkel;
			var mag = this.IsGeautoriseerd(false);
			if (aan) aan = mag;

			// Read-only with a focused row selects AltEx. It lacks O and E, so only Openen and
			// Exporteren get !aan, which is true. Read-only with no focus keeps the full set, so
			// everything is off. Editable and authorized keeps the full set, so everything is on.
			switch (m_AlleenLezen)
			{
				case -1:
				case 1: // lees only, verwijderen niet bij sommige beheermodellen.
					if (focus)
					{
						aa = AltEx;
					}
					else
					{
						aa = af;
					}
					break;
				case 0:
					if (focus)
					{
						aa = AltEnkel;
					}
					break;
			}
			// Not authorized: AltOk lacks only E, so Exporteren alone receives !aan (true).
			if (!mag)
			{
				aa = AltOk;
			}
			foreach (ToolBase tl in ((UltraToolbarsManager)sender).Tools)
			{
				if (tl.Tag is not null)
				{
					if (aa.IndexOf(tl.Tag.ToString()) >= 0)
					{
						tl.ZetMenuoptieAanUit(tl.VisibleResolved, aan);
					}
					else
					{
						tl.ZetMenuoptieAanUit(tl.VisibleResolved, !aan);
					}
				}
			}
		}

		/// <summary>
		/// After the popup closes, every disabled tool is switched back on, so the state chosen for
		/// one popup does not carry over.
		/// </summary>
		private void cmPopup_PopupClosed(object sender, EventArgs e)
		{
			foreach (ToolBase tl in ((UltraToolbarsManager)sender).Tools)
			{
				if (tl.EnabledResolved == false)
				{
					tl.ZetMenuoptieAanUit(tl.VisibleResolved, true);
				}
			}
		}

		private void cmExportXml_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem(nameof(BucBeheerOpmaken) + ".cmExportXml_Click");
			this.Exporteer();
		}

		/// <summary>
		/// Renames the focused template through the mode's UI. If it was the print template, the
		/// print name follows the rename. For general models the updated model is also written to
		/// the database.
		/// </summary>
		private void cmHernoemen_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem(nameof(BucBeheerOpmaken) + ".cmHernoemen_Click");

			if (IsGeautoriseerd(true) == false)
			{
				return;
			}
			if (m_AlleenLezen == 0)
			{
				var lvi = _ListView.FocusedItem;
				if (lvi is not null)
				{
					var sjb = lvi.Tag as BOpmaakSjabloon;
					// 'Nieuwe naam voor opmaak {0} opgeven'
					string titel = string.Format(ProjectResources.BRB0583, sjb.Naam);
					var dlg = new BVraagNaamDlg(titel, sjb.Naam, 20, 250);
					if (DialogResult.OK == dlg.ShowDialog())
					{
						if (sjb.Naam != dlg._Naam)
						{
							IOpmaakUi op = this.m_OpmaakUi;
							if (m_Mode != BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
							{
								op = new BMeetstaatOpmaakUi(m_MeetstaatModel, m_MeetstaatModelVzl);
							}
							// Decided against the old name before HernoemOpmaak runs. Afterwards
							// the print name and refocus are taken from sjb.Naam.
							bool isprint = false;
							if (m_Mode != BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
							{
								isprint = string.Compare(m_MeetstaatModel._PrintOpmaak, sjb.Naam, StringComparison.OrdinalIgnoreCase) == 0;
							}
							if (op.HernoemOpmaak(sjb, dlg._Naam))
							{
								if (isprint == true)
								{
									m_MeetstaatModel._PrintOpmaak = sjb.Naam;
									m_PrintOpmaak = sjb.Naam;
									// Only general measurement-sheet models are saved here; the
									// database object may be null, and then nothing is written.
									if (m_Mode == BucBeheerModellen.ESjabloonBeheer.AlgMeetstaatModel)
									{
										var db = _meetstaatModelDbMaker.MaakMeetstaatModelDb();
										db?.SchrijfMeetstaatModel(m_MeetstaatModel, false.VanBooleans(false, false), -1, false);
									}
								}
								this.Verversen();
								this.GaNaarItem(sjb.Naam, 0);
							}
						}
					}
					dlg.Dispose();
				}
			}
			else
			{
				string msg = $"{ProjectResources.BRB0778}\r\n" + // 'Geblokkeerd bewerken van meetstaatmodel!'
					$"{ProjectResources.BRB0562}"; // 'U kunt de gegevens van een model niet wijzigen.'
				this.ToonMeldingStr(msg);
			}
		}

		/// <summary>
		/// Imports templates from XML and reloads the list from the UI (program models) or from the
		/// model administrator (other modes). It then notifies other instances and returns the
		/// cursor to its old index. Cancelling the dialog still refreshes.
		/// </summary>
		private void cmImportXml_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem(nameof(BucBeheerOpmaken) + ".cmImportXml_Click");

			if (this.IsGeautoriseerd(true) == false)
			{
				return;
			}
			// Import requires the table layout UI in both modes; otherwise the handler does
			// nothing.
			if (m_OpmaakUi is not BTabelOpmaakUi op)
			{
				return;
			}
			using (new BZandloper())
			{
				string pad;
				int phCursor = GeefFocusIndex();
				if (m_Mode == BucBeheerModellen.ESjabloonBeheer.ProgrammaModel)
				{
					pad = VraagXmlNaam(this, ProjectResources.BRB0507, true); // 'Importeren opmaak'
					if (string.IsNullOrEmpty(pad) == false)
					{
						op.ConversieVanXml(this, pad);
						m_OpmaakSjablonen = m_OpmaakUi.GeefTabelOpmaken(true);
					}
				}
				else
				{
					pad = VraagXmlNaam(this, ProjectResources.BRB0585, true); // 'Importeren meetstaat opmaak'
					if (pad != null && pad.Length > 0)
					{
						var mxml = new BMeetstaatXml(this, pad);
						mxml.LeesXml(m_MeetstaatModelVzl);
						m_MeetstaatModelVzl.LeesOpmaakSjablonen(m_MeetstaatModel, true, false);
						m_OpmaakSjablonen = m_MeetstaatModel._OpmaakSjablonen;
					}
				}
				_sjabloonGewijzigdPublisher.Publish(this, m_TabelSoort, m_TabelNaam);
				this.Verversen();
				// Clearing the selection first leaves only the row chosen by GaNaarItem selected.
				_ListView.SelectedItems?.Clear();
				this.GaNaarItem(phCursor);
			}
		}

		/// <summary>
		/// Starts a new template under the standard name and opens it in the editor. This needs
		/// editable state and a known table kind or name.
		/// </summary>
		private void cmNieuw_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem(nameof(BucBeheerOpmaken) + ".cmNieuw_Click");

			if (IsGeautoriseerd(true) == false)
			{
				return;
			}
			if (m_AlleenLezen == 0)
			{
				if (m_TabelSoort.Length > 0 || m_TabelNaam.Length > 0)
				{
					var sjb = new BOpmaakSjabloon(BTabelOpmaakUi._StandaardOpmaakNaam, m_TabelSoort, m_TabelNaam, true);
					this.OpenOpmaak(sjb);
					// The old selection is cleared so the new template becomes the only selected
					// row.
					if (_ListView.SelectedItems.Count > 0)
					{
						_ListView.SelectedItems.Clear();
					}
					this.GaNaarItem(sjb.Naam, 0);
				}
				else
				{
					this.ToonMeldingStr(ProjectResources.BRB0586); // 'Geen tabel aanwezig om een opmaak te creëeren.'
				}
			}
			else
			{
				string msg = $"{ProjectResources.BRB0778}\r\n" + // 'Geblokkeerd bewerken van meetstaatmodel!'
					$"{ProjectResources.BRB0562}"; // 'U kunt de gegevens van een model niet wijzigen.'
				this.ToonMeldingStr(msg);
			}
		}
		private void cmOpenen_Click(object sender, EventArgs e)
		{
			try
			{
				_telemetryClient.TrackMenuItem(nameof(BucBeheerOpmaken) + ".cmOpenen_Click");

				if (this.IsGeautoriseerd(true) == false)
				{
					return;
				}
				this.OpenActieveOpmaak();
			}
			catch (Exception ex)
			{
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(sender, ex);
			}
		}

		/// <summary>
		/// Makes the focused template the print template. The change is announced to the open
		/// document so viewers update, or, without a document, saved to the database. The check
		/// mark then moves in the list.
		/// </summary>
		private void cmOpmTbvAfdruk_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem(nameof(BucBeheerOpmaken) + ".cmOpmTbvAfdruk_Click");

			if (this.IsGeautoriseerd(true) == false)
			{
				return;
			}
			var lvi = _ListView.FocusedItem;
			if (lvi is not null)
			{
				var sjb = lvi.Tag as BOpmaakSjabloon;
				this.m_MeetstaatModel._PrintOpmaak = sjb.Naam;
				m_PrintOpmaak = sjb.Naam;
				if (this.m_MeetstaatModelVzl._MeetstaatDocument is not null)
				{
					// wijziging moet verzonden worden zodat openstaande viewers bijgewerkt worden.
					this.m_MeetstaatModelVzl._MeetstaatDocument.GewijzigdModel(m_MeetstaatModel);
				}
				else
				{
					var db = _meetstaatModelDbMaker.MaakMeetstaatModelDb();
					db.SchrijfMeetstaatModel(m_MeetstaatModel, false.VanBooleans(false, false), -1, false);
				}
				// Alle 'V's weghalen en bij de geselecteerde zetten
				foreach (ListViewItem citem in _ListView.Items)
				{
					// Only one row carries the mark, so the loop stops at the first match.
					if (citem.SubItems[c_AfdrukopmaakKolom].Text == BStatics.VinkTeken)
					{
						citem.SubItems[c_AfdrukopmaakKolom].Text = "";
						break;
					}
				}
				// Column 2 exists here, because this option is enabled only outside program-model
				// mode.
				lvi.SubItems[c_AfdrukopmaakKolom].Text = BStatics.VinkTeken;
			}
		}

		private void cmVerwijderen_Click(object sender, EventArgs e)
		{
			_telemetryClient.TrackMenuItem(nameof(BucBeheerOpmaken) + ".cmVerwijderen_Click");

			if (this.IsGeautoriseerd(true) == false)
			{
				return;
			}
			if (m_AlleenLezen == 0)
			{
				this.Verwijder();
			}
			else
			{
				string msg = $"{ProjectResources.BRB0778}\r\n" + // 'Geblokkeerd bewerken van meetstaatmodel!'
					$"{ProjectResources.BRB0562}"; // 'U kunt de gegevens van een model niet wijzigen.'
				this.ToonMeldingStr(msg);
			}
		}

		/// <summary>
		/// Registration is skipped in design mode. It is paired with the removal in Dispose.
		/// </summary>
		protected override void OnLoad(System.EventArgs e)
		{
			base.OnLoad(e);
			if (this.IsInDesignMode())
			{
				return;
			}
			_sjabloonGewijzigdPublisher.Registreer(this);
		}

		/// <summary>
		/// True when o is the current model by reference, or is the Tag of a selected row;
		/// otherwise false.
		/// </summary>
		public bool OnMoetExporteren(object o)
		{
			bool moetexporteren = false;

			if (o is BMeetstaatModel && (BMeetstaatModel)o == m_MeetstaatModel)
			{
				moetexporteren = true;
			}
			else
			{
				if (o is BOpmaakSjabloon)
				{
					foreach (var lvi in _ListView.SelectedItems)
					{
						if (((ListViewItem)lvi).Tag == o)
						{
							moetexporteren = true;
							break;
						}
					}
				}
			}
			return moetexporteren;
		}

		/// <summary>
		/// Refreshes only for notifications from another sender about the same table kind and name.
		/// The sender already updated its own list.
		/// </summary>
		public void OnSjabloonGewijzigd(object sender, string tabelsoort, string tabelnaam)
		{
			if (sender != this && m_TabelSoort == tabelsoort && m_TabelNaam == tabelnaam)
			{
				this.OpmaakUiVerversen();
				this.Verversen();
			}
		}

		/// <summary>
		/// The sender is the toolbars manager, which cmPopup_Popup casts to read its tools.
		/// </summary>
		private void m_ToolbarsManager_BeforeToolDropdown(object sender, BeforeToolDropdownEventArgs e)
		{
			this.cmPopup_Popup(sender, e);
		}

		private void m_ToolbarsManager_AfterToolCloseup(object sender, ToolDropdownEventArgs e)
		{
			this.cmPopup_PopupClosed(sender, e);
		}

		/// <summary>
		/// Dispatches a menu click by tool key; the keys are the CMNU_ constants used when the
		/// tools were created.
		/// </summary>
		private void m_ToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
				case CMNU_OPENEN:
					this.cmOpenen_Click(sender, e);
					break;
				case CMNU_NIEUW:
					this.cmNieuw_Click(sender, e);
					break;
				case CMNU_HERNOEMEN:
					this.cmHernoemen_Click(sender, e);
					break;
				case CMNU_VERWIJDEREN:
					this.cmVerwijderen_Click(sender, e);
					break;
				case CMNU_IMPORTEREN:
					this.cmImportXml_Click(sender, e);
					break;
				case CMNU_EXPORTEREN:
					this.cmExportXml_Click(sender, e);
					break;
				case CMNU_OPMAAK_VOOR_AFDRUKKEN:
					this.cmOpmTbvAfdruk_Click(sender, e);
					break;
			}
		}

		/// <summary>
		/// Unregisters from the publisher, so a disposed control no longer receives
		/// template-changed calls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				_sjabloonGewijzigdPublisher.Verwijder(this);
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the toolbars manager, its four dock areas and the tools. The root collection
		/// holds the shared tool definitions, including the F9 shortcut on Nieuw, Del on
		/// Verwijderen and F2 on Hernoemen. The popup menu holds tools with the same keys. The
		/// dropdown, closeup and click events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(BucBeheerOpmaken));
			var buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_NIEUW);
			var appearance1 = new Infragistics.Win.Appearance();
			var appearance2 = new Infragistics.Win.Appearance();
			var buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERWIJDEREN);
			var appearance3 = new Infragistics.Win.Appearance();
			var appearance4 = new Infragistics.Win.Appearance();
			var popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Opmaken beheer popup menu");
			var buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPENEN);
			var buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_NIEUW);
			var buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_HERNOEMEN);
			var buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPMAAK_VOOR_AFDRUKKEN);
			var buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_VERWIJDEREN);
			var buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_IMPORTEREN);
			var buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_EXPORTEREN);
			var buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPENEN);
			var appearance5 = new Infragistics.Win.Appearance();
			var appearance6 = new Infragistics.Win.Appearance();
			var buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_HERNOEMEN);
			var buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_OPMAAK_VOOR_AFDRUKKEN);
			var buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_IMPORTEREN);
			var buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool(CMNU_EXPORTEREN);

			m_ToolbarsManager = new UltraToolbarsManager(components);
			_BucGrid_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
			_BucGrid_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
			_BucGrid_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
			_BucGrid_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)m_ToolbarsManager).BeginInit();
			this.SuspendLayout();
			// 
			// m_ToolbarsManager
			// 
			this.m_ToolbarsManager.DesignerFlags = 1;
			this.m_ToolbarsManager.DockWithinContainer = this;
			this.m_ToolbarsManager.MdiMergeable = false;
			this.m_ToolbarsManager.ShowFullMenusDelay = 500;
			this.m_ToolbarsManager.BeforeToolDropdown += m_ToolbarsManager_BeforeToolDropdown;
			this.m_ToolbarsManager.AfterToolCloseup += m_ToolbarsManager_AfterToolCloseup;
			this.m_ToolbarsManager.ToolClick += m_ToolbarsManager_ToolClick;
			//
			// _BucGrid_Toolbars_Dock_Area_Left
			//
			resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Left, "_BucGrid_Toolbars_Dock_Area_Left");
			this._BucGrid_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BucGrid_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._BucGrid_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BucGrid_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BucGrid_Toolbars_Dock_Area_Left.Name = "_BucGrid_Toolbars_Dock_Area_Left";
			this._BucGrid_Toolbars_Dock_Area_Left.ToolbarsManager = this.m_ToolbarsManager;
			//
			// _BucGrid_Toolbars_Dock_Area_Right
			//
			resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Right, "_BucGrid_Toolbars_Dock_Area_Right");
			this._BucGrid_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BucGrid_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._BucGrid_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BucGrid_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BucGrid_Toolbars_Dock_Area_Right.Name = "_BucGrid_Toolbars_Dock_Area_Right";
			this._BucGrid_Toolbars_Dock_Area_Right.ToolbarsManager = this.m_ToolbarsManager;
			//
			// _BucGrid_Toolbars_Dock_Area_Bottom
			//
			resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Bottom, "_BucGrid_Toolbars_Dock_Area_Bottom");
			this._BucGrid_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BucGrid_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._BucGrid_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BucGrid_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BucGrid_Toolbars_Dock_Area_Bottom.Name = "_BucGrid_Toolbars_Dock_Area_Bottom";
			_BucGrid_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.m_ToolbarsManager;
			//
			// _BucGrid_Toolbars_Dock_Area_Top
			//
			resources.ApplyResources(this._BucGrid_Toolbars_Dock_Area_Top, "_BucGrid_Toolbars_Dock_Area_Top");
			this._BucGrid_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BucGrid_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._BucGrid_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BucGrid_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BucGrid_Toolbars_Dock_Area_Top.Name = "_BucGrid_Toolbars_Dock_Area_Top";
			this._BucGrid_Toolbars_Dock_Area_Top.ToolbarsManager = this.m_ToolbarsManager;
			//
			// buttonTool1
			//
			appearance1.Image = global::TalviNix.UI.Properties.Resources.Nieuw_32x32;
			resources.ApplyResources(appearance1, "appearance1");
			buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
			appearance2.Image = global::TalviNix.UI.Properties.Resources.Nieuw_16x16;
			resources.ApplyResources(appearance2, "appearance2");
			buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
			resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
			buttonTool1.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F9;
			buttonTool1.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool2
			// 
			appearance3.Image = global::TalviNix.UI.Properties.Resources.Verwijderen_32x32;
			resources.ApplyResources(appearance3, "appearance3");
			buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
			appearance4.Image = global::TalviNix.UI.Properties.Resources.Verwijderen_16x16;
			resources.ApplyResources(appearance4, "appearance4");
			buttonTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool2.SharedPropsInternal");
			buttonTool2.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.Del;
			buttonTool2.ForceApplyResources = "SharedPropsInternal";
			// 
			// popupMenuTool1
			// 
			resources.ApplyResources(popupMenuTool1.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			buttonTool8.InstanceProps.IsFirstInGroup = true;
			popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6,
			buttonTool7,
			buttonTool8,
			buttonTool9});
			popupMenuTool1.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool10
			// 
			appearance5.Image = global::TalviNix.UI.Properties.Resources.Openen_32x32;
			resources.ApplyResources(appearance5, "appearance5");
			buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
			appearance6.Image = global::TalviNix.UI.Properties.Resources.Openen_16x16;
			resources.ApplyResources(appearance6, "appearance6");
			buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
			buttonTool10.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool11
			// 
			resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
			buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
			buttonTool11.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool12
			// 
			resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
			buttonTool12.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool13
			// 
			resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
			buttonTool13.ForceApplyResources = "SharedPropsInternal";
			// 
			// buttonTool14
			// 
			resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
			buttonTool14.ForceApplyResources = "SharedPropsInternal";
			this.m_ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            popupMenuTool1,
            buttonTool10,
			buttonTool11,
			buttonTool12,
			buttonTool13,
			buttonTool14});
			//
			// BucBeheerOpmaken
			//
			resources.ApplyResources(this, "$this");
			this.Controls.Add(_BucGrid_Toolbars_Dock_Area_Left);
			this.Controls.Add(_BucGrid_Toolbars_Dock_Area_Right);
			this.Controls.Add(_BucGrid_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(_BucGrid_Toolbars_Dock_Area_Top);
			this.Name = "BucBeheerOpmaken";
			((System.ComponentModel.ISupportInitialize)(this.m_ToolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
