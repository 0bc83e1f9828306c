/*
 * Builds the controls for each settings category of this dialog the first time that category is
 * needed, and lays them out on the category panel. Each category builder runs only while its slot
 * in m_ControlsLijsten is still null. It stores a new list there and points the shared field
 * m_CatControls at it, so m_CatControls must be set before any helper runs, because every helper
 * appends to it. The helpers share two ref cursors: yPos moves down by a gap plus the new
 * control's height, and tabIndex counts up. Tags link controls to enum values. ScaleControl
 * records the scaling factor that the helpers apply to their sizes.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

using FarPoint.Win.Spread;

using TalviNix.BL;
using TalviNix.Data;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Programma
{
	public partial class BTradInstellingenDlg : BDialog
	{
		private void MaakWerkbladControls()
		{
			// A null slot means this category has not been built yet, so later calls for the
			// Werkblad category add nothing.
			if (m_ControlsLijsten[(int) ECategorie.Werkblad] == null)
			{
				m_CatControls = new List<UltraControlBase>();
				m_ControlsLijsten[(int) ECategorie.Werkblad] = m_CatControls;

				// Layout starts 12 pixels below the header label, and tab order carries on from
				// the header's tab index.
				int yPos	= m_ultraLabelOpschrift.Bottom + 12;
				int tabIndex	= m_ultraLabelOpschrift.TabIndex;

				UltraLabel sectieSep		= MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA0150191);
				// Only this section label gets a tag, so it can be found later by
				// EWerkbladControl.LabelScheidingstekens.
				sectieSep.Tag			= EWerkbladControl.LabelScheidingstekens;

				// Controls that share a row are placed with a copy of yPos (startY). Only the last
				// control in the row gets yPos itself, so the row moves the cursor down once. Here
				// the label at x 200 uses startY and the label at 350 advances yPos.
				int startY = yPos;
				MaakLabel(200, ref startY, ref tabIndex, ProjectResources.TRA0150199);
				MaakLabel(350, ref yPos, ref tabIndex, ProjectResources.TRA01501910);

				startY						= yPos;
				// The decimal and thousands combos share a row and have the same three items. The
				// width of 120 is passed unscaled, because MaakCombobox does not scale it.
				UltraComboEditor cbDecimaal	= MaakCombobox(180, ref startY, ref tabIndex, EWerkbladControl.Decimaal, 120);
				cbDecimaal.Items.AddRange(new ValueListItem[] {new ValueListItem(ProjectResources.TRA01501911), new ValueListItem(ProjectResources.TRA01501912), new ValueListItem(ProjectResources.TRA01501913)});
				cbDecimaal.SelectionChanged	+= Decimaalteken_SelectionChanged;

				UltraComboEditor cbDuizendtal	= MaakCombobox(330, ref yPos, ref tabIndex, EWerkbladControl.Duizendtal, 120);
				cbDuizendtal.Items.AddRange(new ValueListItem[] {new ValueListItem(ProjectResources.TRA01501911), new ValueListItem(ProjectResources.TRA01501912), new ValueListItem(ProjectResources.TRA01501913)});
				cbDuizendtal.SelectionChanged	+= Duizendtalteken_SelectionChanged;

				// Column headings sit over the editable columns at x 180 and 330 and the Windows
				// columns at x 230 and 380. Only the last heading advances yPos.
				startY = yPos;
				MaakLabel(180, ref startY, ref tabIndex, c_Ixtavo);
				startY = yPos;
				MaakLabel(230, ref startY, ref tabIndex, c_Windows);
				startY = yPos;
				MaakLabel(330, ref startY, ref tabIndex, c_Ixtavo);
				MaakLabel(380, ref yPos, ref tabIndex, c_Windows);

				startY = yPos;
				MaakLabel(16, ref startY, ref tabIndex, ProjectResources.TRA01501914);
				startY = yPos;
				// In each row the editable boxes raise ScheidingstekensTextBox_TextChanged. The
				// Windows boxes beside them are read-only and left out of the tab order. The width
				// of 20 is scaled in MaakTextbox and the boxes are not anchored to the right.
				Control tsi	= MaakTextbox(180, ref startY, ref tabIndex, EWerkbladControl.GetalIxtavoDecimaal, false, 20);
				tsi.MouseHover	+= UltraTextEditor_MouseHover;
				tsi.TextChanged	+= ScheidingstekensTextBox_TextChanged;
				startY = yPos;
				UltraTextEditor tsw	= MaakTextbox(230, ref startY, ref tabIndex, EWerkbladControl.GetalWindowsDecimaal, false, 20);
				tsw.MouseHover	+= UltraTextEditor_MouseHover;
				tsw.ReadOnly	= true;
				tsw.TabStop		= false;
				startY = yPos;
				Control tmi	= MaakTextbox(330, ref startY, ref tabIndex, EWerkbladControl.GetalIxtavoDuizendtal, false, 20);
				tmi.MouseHover	+= UltraTextEditor_MouseHover;
				tmi.TextChanged	+= ScheidingstekensTextBox_TextChanged;
				UltraTextEditor tmw	= MaakTextbox(380, ref yPos, ref tabIndex, EWerkbladControl.GetalWindowsDuizendtal, false, 20);
				tmw.MouseHover	+= UltraTextEditor_MouseHover;
				tmw.ReadOnly	= true;
				tmw.TabStop		= false;
				startY = yPos;
				MaakLabel(16, ref startY, ref tabIndex, ProjectResources.TRA01501915);
				startY = yPos;
				Control tdi	= MaakTextbox(180, ref startY, ref tabIndex, EWerkbladControl.BedragIxtavoDecimaal, false, 20);
				tdi.MouseHover	+= UltraTextEditor_MouseHover;
				tdi.TextChanged	+= ScheidingstekensTextBox_TextChanged;
				startY = yPos;
				UltraTextEditor tdw	= MaakTextbox(230, ref startY, ref tabIndex, EWerkbladControl.BedragWindowsDecimaal, false, 20);
				tdw.MouseHover	+= UltraTextEditor_MouseHover;
				tdw.ReadOnly	= true;
				tdw.TabStop		= false;
				startY = yPos;
				Control tei	= MaakTextbox(330, ref startY, ref tabIndex, EWerkbladControl.BedragIxtavoDuizendtal, false, 20);
				tei.MouseHover	+= UltraTextEditor_MouseHover;
				tei.TextChanged	+= ScheidingstekensTextBox_TextChanged;
				UltraTextEditor tew	= MaakTextbox(380, ref yPos, ref tabIndex, EWerkbladControl.BedragWindowsDuizendtal, false, 20);
				tew.MouseHover	+= UltraTextEditor_MouseHover;
				tew.ReadOnly	= true;
				tew.TabStop		= false;
				startY = yPos;
				MaakLabel(16, ref startY, ref tabIndex, ProjectResources.TRA01501916);
				startY = yPos;
				// The percentage row has decimal columns only, so its Windows decimal box (x 230)
				// ends the row and advances yPos.
				Control tfi	= MaakTextbox(180, ref startY, ref tabIndex, EWerkbladControl.PercIxtavoDecimaal, false, 20);
				tfi.MouseHover	+= UltraTextEditor_MouseHover;
				tfi.TextChanged	+= ScheidingstekensTextBox_TextChanged;
				UltraTextEditor tfw	= MaakTextbox(230, ref yPos, ref tabIndex, EWerkbladControl.PercWindowsDecimaal, false, 20);
				tfw.MouseHover	+= UltraTextEditor_MouseHover;
				tfw.ReadOnly	= true;
				tfw.TabStop		= false;
				
				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA01501917);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501918, EWerkbladControl.EenheidsprijsTonen);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501920, EWerkbladControl.TotalenTonen);
			}
		}

		private void MaakMeldingenControls()
		{
			// Builds the Meldingen category once. It has three sections of checkboxes in one
			// column at x 16, each tagged with an EMeldingControl value.
			if (m_ControlsLijsten[(int) ECategorie.Meldingen] == null)
			{
				m_CatControls = new List<UltraControlBase>();
				m_ControlsLijsten[(int) ECategorie.Meldingen] = m_CatControls;

				int yPos		= m_ultraLabelOpschrift.Bottom + 12;
				int tabIndex	= m_ultraLabelOpschrift.TabIndex;

				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA01501919);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501921, EMeldingControl.PassiefMetTotaal);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501922, EMeldingControl.PassiefZonderTotaal);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501923, EMeldingControl.Doorrekenteken);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501924, EMeldingControl.BtwGeen);

				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA01501925);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501926, EMeldingControl.UniekMiddel);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501927, EMeldingControl.Promotie);

				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA01501928);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501929, EMeldingControl.Controlevraag);
			}
		}

		private void MaakMetenControls()
		{
			// Builds the Meten category once. Checkboxes and radio-button sets are stacked under
			// five sections, with two colour pickers placed beside their labels.
			if (m_ControlsLijsten[(int) ECategorie.Meten] == null)
			{
				m_CatControls = new List<UltraControlBase>();
				m_ControlsLijsten[(int) ECategorie.Meten] = m_CatControls;

				int yPos		= m_ultraLabelOpschrift.Bottom + 12;
				int tabIndex	= m_ultraLabelOpschrift.TabIndex;

				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA01501930);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501931, EMetenControl.InterneKopieVragen);
				// The radio set carries the same tag as the checkbox above it
				// (EMetenControl.InterneKopieVragen), so two controls share that tag. The
				// external-copy pair below does the same.
				MaakRadioButtons(c_radioButtonWidthSmall, ref yPos, ref tabIndex, new[] {ProjectResources.TRA01501991, ProjectResources.TRA01501992, ProjectResources.TRA01501993, ProjectResources.TRA01501994}, EMetenControl.InterneKopieVragen);
				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA01501995);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501996, EMetenControl.ExterneKopieVragen);
				MaakRadioButtons(c_radioButtonWidthSmall, ref yPos, ref tabIndex, new[] {ProjectResources.TRA01501991, ProjectResources.TRA01501993}, EMetenControl.ExterneKopieVragen);
				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA01501997);
				MaakRadioButtons(c_radioButtonWidthLarge, ref yPos, ref tabIndex, new[] {ProjectResources.TRA01501998, ProjectResources.TRA01501999}, EMetenControl.MeetstatenPlakken);
				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA015019910);
				// startXpos holds a y position here. The label moves this copy while yPos stays
				// put, so the colour picker lands on the same row.
				int startXpos = yPos;
				int breedte = MaakLabel(16, ref startXpos, ref tabIndex, ProjectResources.TRA015019911).Width;
				// The pickers start at twice the first label's reported width past the left
				// margin. For example, a width of 90 gives x = 16 + 180 = 196. The second picker
				// reuses this x so the two line up.
				int xPos = 16 + 2 * breedte;
				MaakColorpicker(xPos, ref yPos, ref tabIndex, EMetenControl.KleurActieveKoppeling);
				startXpos = yPos;
				MaakLabel(16, ref startXpos, ref tabIndex, ProjectResources.TRA015019912);
				MaakColorpicker(xPos, ref yPos, ref tabIndex, EMetenControl.KleurNietActieveKoppeling);

				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA015019913);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA015019914, EMetenControl.MeetstaatRelatieTonen);

				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA015019915);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA015019916, EMetenControl.OpschonenMeetstaten);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA015019918, EMetenControl.OpschonenMeetstaatmodellen);
			}
		}

		private void MaakCodelijstenControls()
		{
			if (m_ControlsLijsten[(int) ECategorie.Codelijsten] == null)
			{
				m_CatControls = new List<UltraControlBase>();
				m_ControlsLijsten[(int) ECategorie.Codelijsten] = m_CatControls;

				// The gap scales with the height factor. For example, a factor of 1.5 gives
				// afstandY = 9, so the section starts 18 pixels below the header.
				int afstandY	= (int) (6 * ScaleFactor.Height);
				int yPos		= m_ultraLabelOpschrift.Bottom + (2 * afstandY);
				int tabIndex	= m_ultraLabelOpschrift.TabIndex;
				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA0150199171);
				// The label row starts one extra gap below the section.
				int startXpos = yPos + afstandY;

				// The active-table row is only built when the database is not SQL Server.
				// Otherwise the grid follows directly below the section.
				if(!m_IsSqlServerDb)
				{
					int breedte = MaakLabel(16, ref startXpos, ref tabIndex, ProjectResources.TRA0150199172).Width;
					// The text box starts right of the label plus two gaps. For example, label
					// width 110 and afstandY 6 give x = 16 + 110 + 12 = 138.
					int xPos = 16 + breedte + (2 * afstandY);
					// The text box and the button are placed from yPos, not from where the label
					// left startXpos. After this branch, startXpos ends below the button.
					startXpos = yPos;
					UltraTextEditor tb = MaakTextbox(xPos, ref startXpos, ref tabIndex, ECodelijstControl.ActieveTabel, true,
						c_radioButtonWidthSmall);
					tb.Enabled = false;
					breedte = tb.Width;
					startXpos = yPos;
					xPos += breedte + afstandY;
					UltraButton btn = MaakButton(xPos, ref startXpos, ref tabIndex, ProjectResources.TRA015012274, ECodelijstControl.ActieveTabel);
					btn.Click += BladerenActieveCodetabel_Click;
				}

				// One more gap before the grid. Without the branch this gives yPos + 2 * afstandY;
				// with it, the button's bottom plus afstandY.
				startXpos += afstandY;

				yPos = startXpos;
				MaakCodelijstenGrid(16, yPos);
			}
		}

		private void MaakFunctiesControls()
		{
			// Builds the Functies category once. It has a column of checkboxes, then a section
			// with a checkbox and a two-choice radio set.
			if (m_ControlsLijsten[(int) ECategorie.Functies] == null)
			{
				m_CatControls = new List<UltraControlBase>();
				m_ControlsLijsten[(int) ECategorie.Functies] = m_CatControls;

				int yPos		= m_ultraLabelOpschrift.Bottom + 12;
				int tabIndex	= m_ultraLabelOpschrift.TabIndex;
				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA015019917);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501991710, EFunctieControl.F4VolgendVeld);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501991711, EFunctieControl.F7Automatisch);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501991712, EFunctieControl.F9Erboven);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501991713, EFunctieControl.F9ZelfdeSoort);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA0150199173, EFunctieControl.F9NaarBegin);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA0150199174, EFunctieControl.EerstePositie);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA0150199175, EFunctieControl.Meedegraderen);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA0150199176, EFunctieControl.Bewakingscode);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA0150199178, EFunctieControl.F11Selectie);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA0150199179, EFunctieControl.MappenlijstSynchroon);

				MaakSectie(ref yPos, ref tabIndex, ProjectResources.TRA0150199177);
				MaakCheckbox(16, ref yPos, ref tabIndex, ProjectResources.TRA01501999112, EFunctieControl.VraagUmc);
				// This radio set's width is 250 scaled by the width factor, and it has its own tag
				// (UmcMiddel), separate from the VraagUmc checkbox above it.
				MaakRadioButtons((int) (250 * ScaleFactor.Width), ref yPos, ref tabIndex, new[] {ProjectResources.TRA0150199911, ProjectResources.TRA01501999111}, EFunctieControl.UmcMiddel);
			}
		}

		/// <summary>
		/// Places a checkbox 6 pixels below the cursor, with the next tab index and the given tag,
		/// and adds it to the panel and to m_CatControls.
		/// </summary>
		private UltraCheckEditor MaakCheckbox(int x, ref int yPos, ref int tabIndex, string tekst, object tag)
		{
			var checkbox = new UltraCheckEditor();
			checkbox.BeginInit();
			yPos += 6;
			checkbox.Location = new Point(x, yPos);
			checkbox.AutoSize = true;
			// The height is 17 scaled by the height factor. AutoSize is on, so the width of 40 is
			// only a starting value.
			checkbox.Size = new Size(40, (int) (17 * ScaleFactor.Height));
			checkbox.TabIndex = ++tabIndex;
			checkbox.Text = tekst;
			// The cursor moves by the height read before EndInit and before the checkbox joins the
			// panel.
			yPos += (checkbox).Height;
			checkbox.EndInit();
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(checkbox);
			m_CatControls.Add(checkbox);
			checkbox.Tag = tag;

			return checkbox;
		}

		/// <summary>
		/// Labels get a tab index but no tag. The cursor moves by the height read right after the
		/// initializer, with AutoSize already set.
		/// </summary>
		private UltraLabel MaakLabel(int xPos, ref int yPos, ref int tabIndex, string tekst)
		{
			yPos += 6;
			var label = new UltraLabel
						{
							AutoSize = true,
							Location = new Point(xPos, yPos),
							Size = new Size(46, (int) (14 * ScaleFactor.Height)),
							TabIndex = ++tabIndex,
							Text = tekst
						};
			yPos += (label).Height;
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(label);
			m_CatControls.Add(label);
			return label;
		}

		/// <summary>
		/// A section header spans the panel with a 9-pixel margin on each side. Its left, top and
		/// right anchors make it stretch as the panel is resized.
		/// </summary>
		private UltraLabel MaakSectie(ref int yPos, ref int tabIndex, string tekst)
		{
			var lbl = new UltraLabel();
			var appearance = new Infragistics.Win.Appearance
			                 {
			                 	BackColor = SystemColors.ControlLight,
			                 	ForeColor = SystemColors.ControlDarkDark,
			                 	TextVAlignAsString = "Middle",
			                 };
			lbl.Appearance = appearance;
			// Sections are preceded by c_SectieAfstand instead of the 6-pixel gap the other
			// helpers use.
			yPos += c_SectieAfstand;
			lbl.Location = new Point(9, yPos);
			lbl.Size = new Size(m_ultraPanelCategorieInstellingen.ClientArea.Width - 18, (int) (23*ScaleFactor.Height));
			lbl.Anchor = ((AnchorStyles) (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right));
			lbl.TabIndex = ++tabIndex;
			// Three leading spaces indent the heading text inside its shaded band.
			lbl.Text = "   " + tekst;
			yPos += (lbl).Height;
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(lbl);
			m_CatControls.Add(lbl);
			return lbl;
		}

        /// <summary>
        /// Builds a numeric editor 50 by 21 pixels, scaled, that is always in edit mode and shows
        /// spin buttons. MinValue 0 keeps entries at zero or above.
        /// </summary>
        private UltraNumericEditor MaakNumericEditor(int xPos, ref int yPos, ref int tabIndex, object tag)
		{
			var ed = new UltraNumericEditor();
			ed.BeginInit();
			yPos += 6;
			ed.Location = new Point(xPos, yPos);
			ed.Size = new Size((int) (50 * ScaleFactor.Width), (int) (21 * ScaleFactor.Height));
			ed.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.Always;
			ed.AlwaysInEditMode = true;
			ed.MinValue = 0;
			ed.TabIndex = ++tabIndex;
			ed.EndInit();
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(ed);
			m_CatControls.Add(ed);
			ed.Tag = tag;
			yPos += (ed).Height;
			return ed;
		}

		private UltraComboEditor MaakCombobox(int xPos, ref int yPos, ref int tabIndex, object tag, int breedte = 200)
		{
			var cb = new UltraComboEditor();
			cb.BeginInit();
			yPos += 6;
			cb.Location = new Point(xPos, yPos);
			cb.Size = new Size(breedte, (int) (21 * ScaleFactor.Height));
			// DropDownList limits the combo to its listed items. The width is used as given, while
			// the height is scaled.
			cb.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			cb.TabIndex = ++tabIndex;
			cb.EndInit();
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(cb);
			m_CatControls.Add(cb);
			cb.Tag = tag;
			yPos += (cb).Height;
			return cb;
		}

		private UltraColorPicker MaakColorpicker(int xPos, ref int yPos, ref int tabIndex, object tag)
		{
			var cp = new UltraColorPicker();
			cp.BeginInit();
			yPos += 6;
			cp.Location = new Point(xPos, yPos);
			// The width of 140 is fixed; only the height is scaled.
			cp.Size = new Size(140, (int) (21 * ScaleFactor.Height));
			cp.TabIndex = ++tabIndex;
			cp.Text = "Control";
			cp.EndInit();
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(cp);
			m_CatControls.Add(cp);
			cp.Tag = tag;
			yPos += (cp).Height;
			return cp;
		}

		/// <summary>
		/// WinForms calls this during auto-scaling. The factor is stored before the base scaling so
		/// that controls built later by the helpers are sized to match. Each call replaces the
		/// stored factor rather than multiplying it.
		/// </summary>
		protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
		{
			ScaleFactor.Width = factor.Width;
			ScaleFactor.Height = factor.Height;
			base.ScaleControl(factor, specified);
		}

		private UltraTextEditor MaakTextbox(int xPos, ref int yPos, ref int tabIndex, object tag, bool anchorRight = true, int breedte = 250)
		{
			var tb = new UltraTextEditor();
			tb.BeginInit();
			// The requested width is multiplied by the width factor. For example, 20 at a factor
			// of 1.25 becomes 25 pixels.
			breedte = (int) (breedte * ScaleFactor.Width);
			yPos += 6;
			tb.Location = new Point(xPos, yPos);
			tb.Size = new Size(breedte, (int) (21 * ScaleFactor.Height));
			// With anchorRight the box stretches with the panel; without it, the box keeps its
			// width.
			tb.Anchor = anchorRight ? ((AnchorStyles) (AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right)) : ((AnchorStyles) (AnchorStyles.Left | AnchorStyles.Top));
			tb.TabIndex = ++tabIndex;
			tb.EndInit();
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(tb);
			m_CatControls.Add(tb);
			tb.Tag = tag;
			yPos += (tb).Height;
			return tb;
		}

		private UltraTextEditor MaakTextboxMap(int xPos, ref int yPos, ref int tabIndex, object tag)
		{
			// The width fills the panel from xPos up to a button's width plus 24 pixels. For
			// example, 600 - 16 - 75 - 24 = 485.
			int breedte = m_ultraPanelCategorieInstellingen.ClientArea.Width - xPos - c_DefaultButtonWidth - 24;
			// This divides by the factor because MaakTextbox multiplies again. For example, 485 /
			// 1.25 = 388, and 388 * 1.25 = 485, up to integer truncation.
			breedte = (int) (breedte / ScaleFactor.Width);
			UltraTextEditor tb = MaakTextbox(xPos, ref yPos, ref tabIndex, tag, true, breedte);
			tb.Enter	+= Dirnaam_Enter;
			tb.Leave	+= Dirnaam_Leave;
			return tb;
		}

		public UltraButton MaakButton(int xPos, ref int yPos, ref int tabIndex, string tekst, object tag)
		{
			var btn = new UltraButton();
			yPos += 6;
			// The button sits one pixel above the cursor row. Its height of 23 is scaled by the
			// width factor, and its top and right anchors keep it at the right edge.
			btn.Location = new Point(xPos, yPos - 1);
			btn.Size = new Size(c_DefaultButtonWidth, (int) (23 * ScaleFactor.Width));
			btn.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			btn.Text = tekst;
			btn.TabIndex = ++tabIndex;
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(btn);
			m_CatControls.Add(btn);
			btn.Tag = tag;
			yPos += btn.Height;
			return btn;
		}

		/// <summary>
		/// Builds one option set at x 16 with one item per text. Each item's data value is its
		/// index, 0 to n-1.
		/// </summary>
		private void MaakRadioButtons(int breedte, ref int yPos, ref int tabIndex, string[] teksten, object tag)
		{
			var ro = new UltraOptionSet();
			ro.BeginInit();
			yPos += 6;
			ro.Location = new Point(16, yPos);
			int n = teksten.Length;
			var choices = new ValueListItem[n];
			for (int i = 0; i < n; i++)
				choices[i] = new ValueListItem(i, teksten[i]);
			ro.Items.AddRange(choices);
			ro.ItemSpacingVertical = c_SectieAfstand;
			// Each item gets 25 pixels scaled by the height factor, truncated before multiplying.
			// For example, four items at 1.25 give 31 * 4 = 124 pixels, and the cursor then moves
			// by that height.
			ro.Size = new Size(breedte, (int) (25 * ScaleFactor.Height) * n);
			ro.TabIndex = ++tabIndex;
			ro.BorderStyle = UIElementBorderStyle.None;
			ro.EndInit();
			m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(ro);
			m_CatControls.Add(ro);
			ro.Tag = tag;
			yPos += ro.Height;
		}
	}
}
