/*
 * Builds, at runtime, the contents of each category panel in the budget general-data dialog. A
 * category's UserControl gets a bold heading, plus add, delete and edit buttons unless the dialog
 * is read-only. Below that come rows for text, numeric, amount and date values: a caption label,
 * an editor, a bracketed name label and a hidden marker image. A row can also be a checkbox or the
 * level-list grid. Every row builder takes the running y position by ref and moves it down, so the
 * order of calls sets the vertical layout, and editors carry the data name in Tag. The category
 * helpers map names to integer indexes through the Tags of tree nodes and UserControls, and create
 * a new node, panel and heading when asked.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win;
using System.Drawing;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using System.Data.Common;
using System.Collections.Generic;
using System.Globalization;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    public partial class BBegrotingAlgemeneGegevensDlg : BDialog
    {
        private void MaakOpschrift(UserControl uc, string tekst, ref int y)
        {
            // Leaves a gap of 10 scaled pixels above the heading, so a heading built at y 5 with a
            // height scale of 1 starts at y 15.
            y += (int)(10 * ScaleFactor.Height);

            // The buttons are placed from right to left, starting 32 pixels from the panel's right
            // edge.
            int x = uc.Width - 32;

            if (_AlleenLezen == false)
            {
                // Hier komen de buttons
                m_btnGgvWijzigen = MaakButton(uc,x, y, Properties.Resources.Gegeven_wijzigen_16x16);
                m_btnGgvWijzigen.Click += m_btnGgvWijzigen_Click;
                m_btnGgvWijzigen.Name = c_ButtonGgvWijzigen;
                // Moves x left by the button width plus a 12 pixel gap; with a width of 16 and a
                // start x of 400 the next button lands at 372, then 344.
                x -= m_btnGgvWijzigen.Width + 12;
                m_btnGgvVerwijderen = MaakButton(uc, x, y, Properties.Resources.Gegeven_verwijderen_16x16);
                m_btnGgvVerwijderen.Click += m_btnGgvVerwijderen_Click;
                m_btnGgvVerwijderen.Name = c_ButtonGgvVerwijderen;
                x -= m_btnGgvVerwijderen.Width + 12;
                m_btnGgvToevoegen = MaakButton(uc, x, y, Properties.Resources.Gegeven_toevoegen_16x16);
                m_btnGgvToevoegen.Click += m_btnGgvToevoegen_Click;
                m_btnGgvToevoegen.Name = c_ButtonGgvToevoegen;
                x -= m_btnGgvToevoegen.Width + 12;
            }

            Label lbl = new Label();
            lbl.Text = tekst;
            lbl.Location = new System.Drawing.Point(c_XPosLinks, y);
            // The heading ends just left of the leftmost button, or at the panel's right margin
            // when no buttons were made in read-only mode.
            int w = x - c_XPosLinks;
            lbl.Size = new Size(w, (int)(23 * ScaleFactor.Width));
            lbl.Font = new Font(lbl.Font, FontStyle.Bold);
            // Anchored on both sides so the heading stretches with the panel, while the buttons,
            // anchored Top|Right, stay at the right edge.
            lbl.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
            lbl.BackColor = SystemColors.ControlLight;
            lbl.TextAlign = (ContentAlignment)c_XPosLinks;
            lbl.AutoSize = true;
            // Moves y past the heading plus 20 scaled pixels, so the first field starts below it.
            y += lbl.Height + 2 * (int)(10 * ScaleFactor.Height);
            uc.Controls.Add(lbl);
        }
        /// <summary>
        /// Creates a flat, borderless square image button anchored to the top right and adds it to
        /// the panel; the caller sets its handler and name.
        /// </summary>
        private Button MaakButton(UserControl uc, int x, int y, Image image)
        {
            Button button = new Button();
            button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            button.BackgroundImage = image;
            button.FlatAppearance.BorderSize = 0;
            button.FlatStyle = FlatStyle.Flat;
            // Shifted 4 pixels down so the button sits level with the heading text.
            button.Location = new Point(x, y + 4);
            button.Size = new Size(c_XPosLinks, c_XPosLinks);
            button.UseVisualStyleBackColor = true;
            uc.Controls.Add(button);
            return button;
        }
        /// <summary>
        /// Either reuses progCheckBox, a box that already exists, or creates a new one at (x, y).
        /// Only a newly created box is added to the panel. In both cases the Tag, state and handler
        /// are set, and y moves down one row.
        /// </summary>
        private CheckBox MaakCheckBox(UserControl uc, string naam, string oms, int x, ref int y, int w, int h, bool check, string ttl, CheckBox progCheckBox)
        {
            CheckBox cb = (CheckBox)progCheckBox;
            if (progCheckBox is null)
            {
                cb  = new CheckBox
                {
                    Size = new Size(w, (int)(h * ScaleFactor.Height)),
                    Location = new Point(x, y),
                    TabIndex = 90,
                    Text = ttl
                };
                uc.Controls.Add(cb);
            }
            cb.Tag = naam;
            // A box whose handler is already joined (the option boxes) shows the stored state
            // without storing it again, and keeps one handler.
            cb.CheckedChanged -= cb_CheckedChanged;
            cb.Checked = check;
            cb.CheckedChanged += cb_CheckedChanged;
            // y moves down one row even for a reused box, whose position is not changed here.
            y += _Regelhoogte;
            return cb;
        }
        /// <summary>
        /// Builds a text row. It has a caption, a TextBox at x 220, a bracketed name label right of
        /// the editor and a hidden marker image at x 190. The editor is single-line, or a
        /// multi-line editor five rows high when toonMultiLineEditor is set.
        /// </summary>
        private void MaakInvoer(UserControl uc, string naam, string label, ref int y, int w, int h, HorizontalAlignment align, string waarde, bool readwrite, bool toonMultiLineEditor)
        {
            Label tl = new Label { Location = new System.Drawing.Point(c_XPosLinks, y + 2) };
            // The name label starts 10 pixels right of the editor's right edge (220 + w).
            Label nl = new Label { Location = new System.Drawing.Point(230 + w, y + 2) };
            var progTextBox = new TextBox
            {
                Location = new Point(220, y)
            };
            TextBox tb = progTextBox;
            // Sets the editor height and already moves y to the next row, so the controls created
            // below use tb.Top rather than y for their vertical position.
            StelMultilineEditorIn(tb, w, ref y, h, toonMultiLineEditor);
            tl.Size = new Size(168, (int)(20 * ScaleFactor.Height));
            tl.Text = label;

            // This caption carries the data name in ImageKey, not in Tag as the captions of the
            // numeric and date rows do.
            tl.ImageKey = naam;
            tl.AutoSize = true;

            // The Tag holds the data name, linking the editor to its value for the shared Enter,
            // Leave and KeyDown handlers.
            tb.Tag = naam;
            tb.TextAlign = align;
            tb.Text = waarde;
            // In read-only mode the editor is disabled but still shows its value.
            tb.Enabled = readwrite;
            tb.Enter += tb_Enter;
            tb.Leave += tb_Leave;
            tb.KeyDown += tb_KeyDown;

            nl.Size = new Size(50, (int)(20 * ScaleFactor.Height));
            nl.Text = BStatics.c_LBRacket + naam + BStatics.c_RBRacket;
            nl.TextAlign = (ContentAlignment)c_XPosLinks;
            nl.ForeColor = Color.DarkSlateGray;
            nl.AutoSize = true;
            nl.ImageKey = naam;
            nl.AutoSize = true;

            UltraPictureBox upb = new UltraPictureBox
            {
                BorderShadowColor = Color.Empty,
                Image = Properties.Resources.Geselecteerd_gegeven_16x16,
                Size = new Size(c_XPosLinks, c_XPosLinks),
                Location = new Point(190, tb.Top),
                Visible = false,
                Tag = naam,
                AutoSize = true
            };

            uc.Controls.AddRange(new System.Windows.Forms.Control[] { tl, tb, nl, upb });
        }

        /// <summary>
        /// For a single-line editor the height is h scaled. A multi-line editor gets five times
        /// that height, accepts Return and Tab as input and has a vertical scroll bar. y then moves
        /// by the matching distance from GetVerticalDistanceToNextControl.
        /// </summary>
        private void StelMultilineEditorIn(TextBox tb, int w, ref int y, int h, bool toonMultiLineEditor)
        {
            if (toonMultiLineEditor is false)
                tb.Size = new Size(w, (int)(h * ScaleFactor.Height));
            else
            {
                const int aantalExtraRegels = 5;
                tb.AcceptsReturn = true;
                tb.AcceptsTab = true;
                tb.Multiline = true;
                tb.Size = new Size(w, (int)(aantalExtraRegels * h * ScaleFactor.Height));
                tb.ScrollBars = ScrollBars.Vertical;
            }
            y = y + GetVerticalDistanceToNextControl(h, toonMultiLineEditor);
        }

        /// <summary>
        /// Must agree with the editor heights set in StelMultilineEditorIn. A single-line row takes
        /// _Regelhoogte. A multi-line row takes five scaled rows plus 4 pixels, e.g. h 20 at scale
        /// 1 gives 104 for a 100 pixel editor.
        /// </summary>
        private int GetVerticalDistanceToNextControl(int h, bool toonMultiLineEditor)
        {
            if (toonMultiLineEditor is false)
                return _Regelhoogte;

            return (int)(5 * h * ScaleFactor.Height) + 4;
        }

        /// <summary>
        /// Gives the vertical space a data row takes. Only data of type Tekst is shown as a
        /// multi-line editor. The argument must be a BBegrotingsGegeven, or the cast throws.
        /// </summary>
        private int GetControlHeight(BGebruikersGegeven gegeven)
        {
            bool isTextWrappingAllowed = ((BBegrotingsGegeven)gegeven)._Tpe == EGgvTpe.Tekst;
            return GetVerticalDistanceToNextControl(c_StandaardControlHoogte, isTextWrappingAllowed);
        }

        /// <summary>
        /// Builds a numeric row with a double-valued editor. It adds a PictureBox and the name
        /// label right of the editor, and y moves down one fixed row height.
        /// </summary>
        private void MaakNumeriek(UserControl uc, string naam, string label, ref int y, int w, int h, HorizontalAlignment align, string waarde, bool readwrite)
        {
            Label tl = new Label();
            tl.Size = new Size(168, (int)(20 * ScaleFactor.Height));
            tl.Location = new Point(c_XPosLinks, y);
            tl.Text = label;
            tl.Tag = naam;
            tl.AutoSize = true;

            UltraNumericEditor ne = new UltraNumericEditor
            {
                Tag = naam,
                Size = new Size(w, (int)(h * ScaleFactor.Height)),
                Nullable = true,
                NullText = "0",
                NumericType = NumericType.Double,
                PromptChar = ' ',
                TabNavigation = MaskedEditTabNavigation.NextControl,
                TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus,	// revisie LettertypeIXTAVO
                Location = new Point(220, y)
            };
            if (!string.IsNullOrEmpty(waarde))
            {
                // The text is converted with the application's own number parser. On failure the
                // value stays null and no error is shown or logged.
                var res = _statics.DbfGetalStr2Double(waarde, out var sldOk);
                if (sldOk)
                {                    
                    ne.Value = res;
                }
            }
            ne.Enabled = readwrite;
            ne.Enter += tb_Enter;
            ne.Leave += tb_Leave;

            PictureBox pb = new PictureBox();		// Icoon staat in omgevingsknop
            pb.Size = new Size(c_StandaardControlHoogte, (int)(20 * ScaleFactor.Height));
            // The PictureBox sits 2 pixels right of the editor, and the name label at 244 + w
            // leaves room for it.
            pb.Location = new Point(222+w, y);

            Label nl = new Label();
            nl.Size = new Size(50, (int)(20 * ScaleFactor.Height));
            nl.Location = new Point(244+w, y);
            nl.Text = BStatics.c_LBRacket + naam + BStatics.c_RBRacket;
            nl.TextAlign = (System.Drawing.ContentAlignment)c_XPosLinks;
            nl.ForeColor = Color.DarkSlateGray;
            nl.AutoSize = true;
            nl.ImageKey = naam;

            UltraPictureBox upb = new UltraPictureBox();
            upb.BorderShadowColor = Color.Empty;
            upb.Image = Properties.Resources.Geselecteerd_gegeven_16x16;
            upb.Size = new Size(c_XPosLinks, c_XPosLinks);
            upb.Location = new Point(190, ne.Top);
            upb.Visible = false;
            upb.Tag = naam;

            uc.Controls.AddRange(new System.Windows.Forms.Control[] { tl, ne, pb, nl, upb });

            y += _Regelhoogte;
        }

        /// <summary>
        /// Builds an amount row with a currency editor aligned by align. Its name label sits at 230
        /// + w like the text and date rows, and y moves down one fixed row height.
        /// </summary>
        private void MaakBedrag(UserControl uc, string naam, string label, ref int y, int w, int h, Infragistics.Win.HAlign align, string waarde, bool readwrite)
        {
            Label tl = new Label();
            tl.Size = new Size(168, (int)(20 * ScaleFactor.Height));
            tl.Location = new Point(c_XPosLinks, y);
            tl.Text = label;
            tl.AutoSize = true;


            UltraCurrencyEditor ce = new UltraCurrencyEditor();
            ce.Tag = naam;
            ce.Size = new Size(w, (int)(h * ScaleFactor.Height));
            ce.Appearance.TextHAlign = align;
            ce.Location = new Point(220, y);
            if (!string.IsNullOrEmpty(waarde))
            {
                // A newly constructed NumberFormatInfo is culture-independent, so the stored text
                // is read with '.' as the decimal separator whatever the user's regional settings
                // are.
                NumberFormatInfo provider = new NumberFormatInfo();
                decimal result = 0;
                try
                {
                    result = decimal.Parse(waarde, provider);
                }
                catch (Exception ex)
                {
                    // A parse failure is only logged; result stays 0, so the editor shows 0
                    // instead of being left empty.
                    _logger.LogExceptionWithMessage(ex);
                }
                // For empty waarde this line is skipped and the editor keeps its default value.
                ce.Value = result;
            }
            ce.Enabled = readwrite;
            ce.Enter += tb_Enter;
            ce.Leave += tb_Leave;

            Label nl = new Label();
            nl.Size = new Size(50, (int)(20 * ScaleFactor.Height));
            nl.Location = new Point(230 + w, y);
            nl.Text = BStatics.c_LBRacket + naam + BStatics.c_RBRacket;
            nl.TextAlign = (System.Drawing.ContentAlignment)c_XPosLinks;
            nl.ForeColor = Color.DarkSlateGray;
            nl.AutoSize = true;

            UltraPictureBox upb = new UltraPictureBox();
            upb.BorderShadowColor = Color.Empty;
            upb.Image = Properties.Resources.Geselecteerd_gegeven_16x16;
            upb.Size = new Size(c_XPosLinks, c_XPosLinks);
            upb.Location = new Point(190, ce.Top);
            upb.Visible = false;
            upb.Tag = naam;

            uc.Controls.AddRange(new System.Windows.Forms.Control[] { tl, ce, nl, upb });

            y += _Regelhoogte;
        }

        /// <summary>
        /// Builds a date row with a nullable date editor showing "- geen -" when empty. It accepts
        /// a stored value of digits without separators, and y moves down one fixed row height.
        /// </summary>
        private void MaakDatum(UserControl uc, string naam, string label, ref int y, int w, int h, string waarde, bool readwrite)
        {
            Label tl = new Label
            {
                Size = new Size(168, (int)(20 * ScaleFactor.Height)),
                Location = new Point(c_XPosLinks, y),
                Text = label,
                Tag = naam,
                AutoSize = true
            };


            UltraDateTimeEditor de = new UltraDateTimeEditor
            {
                Tag = naam,
                Size = new Size(w, (int)(h * ScaleFactor.Height)),
                Location = new Point(220, y),
                Nullable = true,
                NullText = "- geen -",
                Enabled = readwrite
            };
            if (!string.IsNullOrEmpty(waarde))
            {
                try
                {
                    // For text without a slash, separators are inserted before parsing: "12345678"
                    // becomes "123456" + c_FSlash + "78", then "1234" + c_FSlash + "56" + c_FSlash
                    // + "78". Inserting at 6 first keeps position 4 unchanged. A 5 character value
                    // gets only the separator at 4; 4 or fewer characters get none.
                    if (waarde.IndexOf('/') < 0)
                    {
                        // datum is niet in een geschikt formaat om direct met DateTimeParse te worden omgezet.
                        if (waarde.Length > 5)
                            waarde = waarde.Insert(6, BStatics.c_FSlash);
                        if (waarde.Length > 4)
                            waarde = waarde.Insert(4, BStatics.c_FSlash);
                        // DateTime.Parse uses the current culture, so how the parts are read
                        // depends on the user's date settings.
                        de.Value = DateTime.Parse(waarde);
                    }
                }
                catch (FormatException ex)
                {
                    _logger.LogExceptionWithMessage(ex);
                    // The message shows the data name and the text after separators were inserted,
                    // not the stored text. Only FormatException is caught; other exceptions from
                    // this block propagate.
                    MessageBox.Show(string.Format(ProjectResources.TRA015019991121, naam, waarde));
                }
            }
            else
            {
                // An empty stored value leaves the editor empty, showing its NullText.
                de.Value = null;
            }

            de.Enter += tb_Enter;
            de.Leave += tb_Leave;

            Label nl = new Label
            {
                Size = new Size(50, (int)(20 * ScaleFactor.Height)),
                Location = new Point(230 + w, y),
                Text = BStatics.c_LBRacket + naam + BStatics.c_RBRacket,
                TextAlign = (ContentAlignment)c_XPosLinks,
                ForeColor = Color.DarkSlateGray,
                AutoSize = true,
                Tag = naam
            };

            UltraPictureBox upb = new UltraPictureBox
            {
                BorderShadowColor = Color.Empty,
                Image = Properties.Resources.Geselecteerd_gegeven_16x16,
                Size = new Size(c_XPosLinks, c_XPosLinks),
                Location = new Point(190, de.Top),
                Visible = false,
                Tag = naam
            };

            uc.Controls.AddRange(new System.Windows.Forms.Control[] { tl, de, nl, upb });

            y += _Regelhoogte;
        }

        /// <summary>
        /// Onderdelen van deze Dlg worden aan Event-methoden gekoppeld in de ontwerpfase (rtp).
        /// Deze methode koppelt een aantal events op runtime en is een aanvulling op ontwerp-rtp-events
        /// </summary>
        private void MaakDataBindings()
        {
            const string enabled = c_PropertyEnabled;
            const string member = c_MemberChecked;
            m_cbRekenniveau.DataBindings.Add(enabled, m_rbTHE, member);
            m_nudAtlDcmHvh.DataBindings.Add(enabled, m_chkHvhAfronden, member);
            m_nudAtlDcmUurNrm.DataBindings.Add(enabled, m_chkUurNrmAfronden, member);
            m_nudAtlDcmPrs.DataBindings.Add(enabled, m_chkPrsAfronden, member);
            m_nudAtlDcmEnhPrs.DataBindings.Add(enabled, m_chkEnhPrsAfronden, member);
            m_nudAtlDcmTot.DataBindings.Add(enabled, m_chkTotAfronden, member);
            m_cbElementenOp0.DataBindings.Add(enabled, m_rbBgrTypeElement, member);
        }

        /// <summary>
        /// Builds the level-list grid for niveauTekens, with a caption label unless lblNiveauLijst
        /// is passed. It replaces m_NiveauLijst and m_NiveauGrid on each call. Three columns are
        /// shown and the grid is sized to show all rows without a scroll bar. y then moves to below
        /// the grid.
        /// </summary>
        private void MaakNiveauLijst(UserControl uc, string naam, ref int y, string niveauTekens, Label lblNiveauLijst)
        {
            int pLocY = y;

            Label lbltext = (Label)lblNiveauLijst;
            if (lblNiveauLijst is null)
            {
                lbltext = new Label();
                lbltext.Size = new Size(100, (int)(20 * ScaleFactor.Height));
                lbltext.Location = new Point(m_lblNiveauTekens.Left, pLocY);
                lbltext.Text = ProjectResources.TRA015017;            // lang/kort
                lbltext.AutoSize = true;
                uc.Controls.Add(lbltext);
            }
            else
            {
                // With an existing caption, the grid is aligned with that label rather than with
                // the y passed in.
                pLocY = lblNiveauLijst.Top;
            }

            const int c_nl_colQCodes    = 0;
            const int c_nl_colOmschr    = 1;
            const int c_nl_colEindNivo  = 2;

            m_NiveauLijst = new BNiveauLijst(niveauTekens);
            BTabelOpmaak tabOpm = new BTabelOpmaak(m_NiveauLijst, ProjectResources.TRA015018);        // Kopteksten AtlBudgNiveauLijst								

            // The grid lines up with the budget description box when that exists, otherwise it
            // goes at x 205.
            int locX = m_tbBgrOmschrijving != null ? m_tbBgrOmschrijving.Left : 205;
            int breedte0 = 130;
            int breedte1 = 150;
            int breedteEindNiveau = 80;
            int w = 360;
            int hy = 100;
            // Sizes are only scaled for a non-unit scale; at a width scale of 1.5 the columns
            // become 195, 225 and 120 and the grid 540 wide.
            if (ScaleFactor.Width != 1 || ScaleFactor.Height != 1)
            {
                breedte0 = (int)(breedte0 * ScaleFactor.Width);
                breedte1 = (int)(breedte1 * ScaleFactor.Width);
                breedteEindNiveau = (int)(breedteEindNiveau * ScaleFactor.Width);

                w = (int)(w * ScaleFactor.Width);
                hy = (int)(hy * ScaleFactor.Height);
                if (m_tbBgrOmschrijving != null)
                {
                    locX = m_tbBgrOmschrijving.Left;
                }    
            }
            tabOpm.GeefKolom(0)._Breedte = breedte0;
            tabOpm.GeefKolom(1)._Breedte = breedte1;
            tabOpm.GeefKolom(2)._Breedte = breedteEindNiveau;

            m_NiveauGrid = new BucGrid(m_NiveauLijst, tabOpm);
            m_NiveauGrid.SuspendLayout();
            m_NiveauGrid.AutoSize = true;
            m_NiveauGrid.Location = new Point(locX, pLocY);
            m_NiveauGrid.Name = "m_NiveauGrid";
            m_NiveauGrid.Size = new Size(w, hy);
            // Puts the grid right after the caption label in tab order.
            m_NiveauGrid.TabIndex = lbltext.TabIndex + 1;
            m_NiveauGrid.Tag = naam;

            m_NiveauGrid._Instellingen = EGridInstelling.MaxTabelRegels;   // geen scrollbar							
            m_NiveauGrid.BSetRowHeadersShow(false);
            m_NiveauGrid.BSetScrollBars(EGridScrollBars.None);
            m_NiveauGrid.BSetBorderStyle(BorderStyle.None);
            m_NiveauGrid._Instellingen |= EGridInstelling.ToonActieveRegel;

            // OBS: kolommen met Lock<>true worden niet door D.Layout bereikt, maar wel door TabKeyStroke
            m_NiveauGrid.BSetLock(c_nl_colQCodes, -1, true);            // c_nl_colQCodes -> QNIVZ
            m_NiveauGrid.BSetLock(c_nl_colOmschr, -1, true);            // c_nl_colOmschr -> TEKSTCODEZ
            m_NiveauGrid.BSetLock(c_nl_colEindNivo, 3, true);    // c_nl_colEindNivo -> EINDNIZ

            // The grid is protected as a whole, so cells are not edited as text; the end-level
            // checkboxes are handled through the button-clicked event below.
            m_NiveauGrid.BSetProtect(true);

            float gridRijhoogte = m_NiveauGrid.BGetDefautHoogte();
            if (ScaleFactor.Height != 1)
            {
                gridRijhoogte *= (float)ScaleFactor.Height;
            }

            m_NiveauGrid.BSetCellTypeE(c_nl_colEindNivo, -1, ECellType.CheckBox, true);
            // kolom en alle rows center rechts uitlijnen voor hokje eindniveau
            for (int rij = m_NiveauGrid.BGetRowCount() - 1; rij >= 0; rij--)
            {                
                m_NiveauGrid.BSetTypeHAlign(c_nl_colEindNivo, rij, ETypeHAlign.Center);
                m_NiveauGrid.BSetRowHeight(rij, (int)gridRijhoogte);
            }
            m_NiveauGrid.BSetTypeHAlign(c_nl_colEindNivo, -1000, ETypeHAlign.Center);
            
            m_NiveauGrid.ResumeLayout();

            // The grid's button-click event is installed before the dialog's handler is attached
            // to it.
            m_NiveauGrid.BInstallButtonClickedEvent();
            m_NiveauGrid._BButtonClickedDlgte += OnGridButtonClicked;

            // The bottom of the grid plus a 10 scaled pixel gap. y only moves down to it, so with
            // the grid at 40, height 100 and scale 1, y 60 becomes 150, while y 200 stays 200.
            pLocY += m_NiveauGrid.Height + (int)(10 * ScaleFactor.Height);
            if (y < pLocY)
            {
                y = pLocY;
            }
            uc.Controls.Add(m_NiveauGrid);
        }

        /// <summary>
        /// Finds the category panel whose Tag equals the index, or null when there is none. A Tag
        /// that is set must be an int, or the cast throws.
        /// </summary>
        private UserControl GeefUserControl(int categorieIndex)
        {
            foreach (UserControl uc in m_UserControls)
            {
                if (uc.Tag != null && (int)uc.Tag == categorieIndex)
                    return uc;
            }
            return null;
        }

        /// <summary>
        /// Starts at 9, the highest fixed index, so the result is at least 9 and the first user
        /// category gets index 10.
        /// </summary>
        private int GeefMaxCategorieIndex()
        {
            int maxCategorieIndex = 9;
            foreach (UserControl uc in m_UserControls)
            {
                if (uc.Tag != null && maxCategorieIndex < (int)uc.Tag)
                    maxCategorieIndex = (int)uc.Tag;
            }
            return maxCategorieIndex;
        }

        /// <summary>
        /// Trim removes the leading spaces added by CategorieNodeTekstInstellen. Gives an empty
        /// string when no node has that index.
        /// </summary>
        private string GeefCategorieNaam(int catIndex)
        {
            foreach (UltraTreeNode node in m_ultraTreeCategorie.Nodes)
            {
                if (node.Tag != null && (int)node.Tag == catIndex)
                    return node.Text.Trim();
            }
            return string.Empty;
        }

        /// <summary>
        /// Resolves a category name to its index. The fixed names map to 0 to 6, regardless of case
        /// and surrounding spaces. Other names are looked up in the tree's node texts, and a
        /// missing one is created when aanmaken is set. Gives -1 when it is missing and not
        /// created. catNaam must not be null.
        /// </summary>
        private int GeefCategorieIndex(string catNaam, bool aanmaken)
        {
            switch (catNaam.Trim().ToLower())
            {
                case "begroting":      return 0;          // Grid: == "Begroting"
                case "totalen":        return 1;
                case "rekenmethodiek": return 2;
                case "raw":            return 3;
                case "nieuwbouw":      return 4;
                case "onderhoud":      return 5;
                case "bim":            return 6;
            }
            foreach (UltraTreeNode node in m_ultraTreeCategorie.Nodes)
                if (string.Compare(node.Text.Trim(), catNaam, StringComparison.OrdinalIgnoreCase) == 0 && node.Tag != null)
                    return (int)node.Tag;

            if (aanmaken)
            {
                // The separator in the tree is shown only when the first user category is added.
                if (HeeftEigenCategorie() == false)
                {
                    ToonStreepInTreeview();
                }

                // The new category takes the index after the highest one in use, e.g. 12 when
                // panels with Tags up to 11 exist.
                int catIndex = GeefMaxCategorieIndex() + 1;
                UltraTreeNode node = m_ultraTreeCategorie.Nodes.Add();
                node.Tag = catIndex;
                CategorieNodeTekstInstellen(node, catNaam);
                UserControl uc = new UserControl();
                uc.Enabled = true;
                UserControlInstellen(uc, catIndex);
                // The new panel's heading starts at 5 and is built before the y below it is stored
                // for this category.
                int yPos = 5;
                MaakOpschrift(uc, catNaam, ref yPos);
                GeefCategorieYPos(catIndex)._YPos = yPos;
                return catIndex;    // gemaakt
            }
            return -1;              // niet gemaakt
        }

        private void CategorieNodeTekstInstellen(UltraTreeNode node, string tekst)
        {
            // Three leading spaces indent the text in the tree; lookups trim them off again.
            node.Text = "   " + tekst;
        }

        /// <summary>
        /// Indexes 0 to 9 are fixed categories, above 9 user-made.
        /// </summary>
        private bool IsVasteCategorie(int categorieIndex)
        {
            return (categorieIndex <= 9);
        }

        /// <summary>
        /// True as soon as any panel has a Tag above 9, a user-made category.
        /// </summary>
        private bool HeeftEigenCategorie()
        {
            foreach (UserControl uc in m_UserControls)
            {
                if (uc.Tag != null && (int)uc.Tag > 9)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// True when the name is neither a fixed name nor in the tree; it never creates a category.
        /// </summary>
        private bool CheckCategorieNaam(string catNaam)
        {
            return (GeefCategorieIndex(catNaam, false) < 0);   // nog niet aanwezig
        }

        // geeft true als het gegeven nog niet aanwezig is
        private bool CheckGegevenNaam(string ggvNaam)
        {
            return (m_Ggv.GeefGebruikersGegeven(ggvNaam) is null);
        }
    }
}
