/*
 * Builds the setting controls of a settings dialog one category at a time and checks the folder
 * text boxes of the general category. MaakControls builds a category only while its entry in
 * m_ControlsLijsten is null, picks the builder for it, then styles and hides every control in the
 * new list. The builders share two cursors, curTop and curTab, passed by ref, so each Maak* call
 * that gets them advances the next row position and tab order. Each folder box records its text in
 * m_Map on Enter, and on Leave calls DirnaamControleren if the text has changed. ZoekConflict and
 * ZelfdeDir let other code find another folder box that already holds a given folder, and
 * IsMapTextBox tells which general-category boxes are folder boxes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using TalviNix.Configuratie;
using TalviNix.UI.Brink;
using Ixtavo.Configuratiebeheer.UI;

namespace TalviNix.UI.Programma
{
    public partial class BTradInstellingenDlg : BDialog
    {
        /// <summary>
        /// Checks the begroting, referentie and basis boxes, then the box whose tag is extraTag, in
        /// that order, and returns the first whose text matches dir. Returns null when none
        /// matches. Any box that GeefControl returns as null is skipped, since not every box is
        /// built for every database type.
        /// </summary>
        private UltraTextEditor ZoekConflict(string dir, object extraTag)
        {
            UltraTextEditor te = GeefControl<UltraTextEditor>(ECategorie.Algemeen, EAlgemeenControl.BestandenBegroting);
            if (te != null && ZelfdeDir(dir, te.Text))
                return te;
            te = GeefControl<UltraTextEditor>(ECategorie.Algemeen, EAlgemeenControl.BestandenReferentie);
            if (te != null && ZelfdeDir(dir, te.Text))
                return te;
            te = GeefControl<UltraTextEditor>(ECategorie.Algemeen, EAlgemeenControl.BestandenBasis);
            if (te != null && ZelfdeDir(dir, te.Text))
                return te;
            // The box for extraTag is looked up in the general category like the three fixed
            // boxes.
            te = GeefControl<UltraTextEditor>(ECategorie.Algemeen, extraTag);
            if (te != null && ZelfdeDir(dir, te.Text))
                return te;
            return null;
        }

        /// <summary>
        /// An empty dir_2 never matches, so two empty boxes are not treated as the same folder. The
        /// comparison ignores case under the current culture, so "C:\Data" matches "c:\data". Paths
        /// are not normalised, so "C:\Data\" and "C:\Data" differ.
        /// </summary>
        private static bool ZelfdeDir(string dir_1, string dir_2)
        {
            return dir_2.Length > 0 &&
                string.Compare(dir_1, dir_2, true, System.Globalization.CultureInfo.CurrentCulture) == 0;
        }

        /// <summary>
        /// Returns true only for an UltraTextEditor with a non-null Tag that is in the general
        /// category's list and whose tag is one of the folder values below. The list check keeps a
        /// control from another category whose tag has the same integer value from counting.
        /// </summary>
        private bool IsMapTextBox(UltraControlBase ctrl)
        {
            if (!(ctrl is UltraTextEditor) ||
                ctrl.Tag == null ||
                !m_ControlsLijsten[(int) ECategorie.Algemeen].Contains(ctrl))
                return false;
            // Each listed tag is a folder box: every Bestanden* box plus the box for a temporary
            // folder the user chooses. Any other tag returns false.
            switch ((int) ctrl.Tag)
            {
                case (int) EAlgemeenControl.BestandenWerk:
                case (int) EAlgemeenControl.BestandenBackup:
                case (int) EAlgemeenControl.BestandenProject:
                case (int) EAlgemeenControl.BestandenBegroting:
                case (int) EAlgemeenControl.BestandenReferentie:
                case (int) EAlgemeenControl.BestandenBasis:
                case (int) EAlgemeenControl.BestandenReservekopie:
                case (int) EAlgemeenControl.BestandenStandaard:
                case (int) EAlgemeenControl.BestandenBitmap:
                case (int) EAlgemeenControl.BestandenWordSjalonen:
                case (int) EAlgemeenControl.TijdelijkeBestandenZelfOpgeven:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Nothing is checked while the dialog is closing with Cancel. The check runs only when the
        /// text differs from the value saved on Enter, ignoring case. For example, a box entered as
        /// "C:\A" and left as "c:\a" is not checked again. The out result of the check is
        /// discarded.
        /// </summary>
        private void Dirnaam_Leave(object sender, EventArgs e)
        {
            if (DialogResult == DialogResult.Cancel)
                return;
            var ute = sender as UltraTextEditor;
            if (ute != null && string.Compare(ute.Text, m_Map, StringComparison.OrdinalIgnoreCase) != 0)
                DirnaamControleren(ute, true, m_Map, out var _);
        }

        /// <summary>
        /// m_Map is one field shared by all folder boxes. It holds the text of the box most
        /// recently entered, and Leave compares against it.
        /// </summary>
        private void Dirnaam_Enter(object sender, EventArgs e)
        {
            var ute = sender as UltraTextEditor;
            if (ute != null)
                m_Map = ute.Text;
        }

        /// <summary>
        /// Builds a category's controls only the first time it is asked for. Returns true when it
        /// built them and false when the list already existed or the module check refused them.
        /// </summary>
        private bool MaakControls(ECategorie categorie)
        {
            // A non-null list means the category is already built, so the method falls through and
            // returns false without building anything again.
            if (m_ControlsLijsten[(int) categorie] == null)
            {
                // Layout is suspended on the dialog, the panel's client area and the panel while
                // the controls are added, and resumed in reverse order below.
                SuspendLayout();
                m_ultraPanelCategorieInstellingen.ClientArea.SuspendLayout();
                m_ultraPanelCategorieInstellingen.SuspendLayout();

                bool bLicentieOk = true;

                switch (categorie)
                {
                    case ECategorie.Algemeen:
                        MaakAlgemeenControls();
                        break;
                    case ECategorie.Werkblad:
                        MaakWerkbladControls();
                        break;
                    case ECategorie.Meten:
                        // Without module 'B' no controls are built, so the list for this category
                        // stays null: a later call will try to build it again, and this call
                        // returns false, so no settings are read into controls that do not exist.
                        bLicentieOk = TradClient.ControleerModule('B');
                        if (bLicentieOk) MaakMetenControls();
                        break;
                    case ECategorie.Meldingen:
                        MaakMeldingenControls();
                        break;
                    case ECategorie.Codelijsten:
                        MaakCodelijstenControls();
                        break;
                    case ECategorie.Functies:
                        MaakFunctiesControls();
                        break;
                    case ECategorie.IxtavoArtikelenService:
                        MaakIxtavoArtikelenServiceControls();
                        break;
                }

                // Every control of a newly built category has app styling turned off, uses GDI+
                // text rendering and starts hidden.
                if (bLicentieOk)
                    foreach (UltraControlBase ctrl in m_ControlsLijsten[(int) categorie])
                    {
                        ctrl.UseAppStyling = false;
                        ctrl.TextRenderingMode = TextRenderingMode.GDIPlus;
                        ctrl.Visible = false;
                    }

                // Only the client area gets an explicit PerformLayout; the panel and the dialog
                // resume without an immediate layout pass.
                m_ultraPanelCategorieInstellingen.ClientArea.ResumeLayout(false);
                m_ultraPanelCategorieInstellingen.ClientArea.PerformLayout();
                m_ultraPanelCategorieInstellingen.ResumeLayout(false);
                ResumeLayout(false);
                return bLicentieOk;
            }
            return false;
        }

        /// <summary>
        /// The list is stored before anything is added. When _ibHosts is null or empty, the
        /// category stays built with an empty list.
        /// </summary>
        private void MaakIxtavoArtikelenServiceControls()
        {
            if (m_ControlsLijsten[(int) ECategorie.IxtavoArtikelenService] != null)
                return;

            m_CatControls = new List<UltraControlBase>();
            m_ControlsLijsten[(int) ECategorie.IxtavoArtikelenService] = m_CatControls;

            // Rows start 12 pixels below the heading label, and tab order continues from the
            // heading's tab index.
            int curTop = m_ultraLabelOpschrift.Bottom + 12;
            int curTab = m_ultraLabelOpschrift.TabIndex;

            if (_ibHosts != null && _ibHosts.Length > 0)
            {
                MaakSectie(ref curTop, ref curTab, ProjectResources.IBPlatformInstellingen);

                // The label goes on a copy of the row position, so it does not move curTop. The
                // combobox then sits on the same row and moves curTop down.
                var tempTop = curTop;

                MaakLabel(16, ref tempTop, ref curTab, ProjectResources.StandaardOmgeving);

                // Despite its name, posY is used as the left x coordinate of the combobox. It is
                // derived from the scale factor and the length of the label text.
                var posY =
                    new BepaalLinkerpositieCombobox(ScaleFactor.Width, ProjectResources.StandaardOmgeving.Length)
                        .BepaalLinkerpositie();

                var combobox = MaakCombobox(posY, ref curTop, ref curTab, EIxtavoArtikelenServiceControl.StandaardIBHost,
                    200);

                // Hosts appear in the combobox in the same order as in _ibHosts.
                foreach (var ibHost in _ibHosts)
                {
                    combobox.Items.Add(ibHost);
                }
            }

        }

        /// <summary>
        /// Builds the general category top to bottom. Some rows exist only for a licensed module or
        /// for one database type.
        /// </summary>
        private void MaakAlgemeenControls()
        {
            if (m_ControlsLijsten[(int) ECategorie.Algemeen] != null)
                return;
            m_CatControls = new List<UltraControlBase>();
            m_ControlsLijsten[(int) ECategorie.Algemeen] = m_CatControls;
            int curTop = m_ultraLabelOpschrift.Bottom + 12;
            int curTab = m_ultraLabelOpschrift.TabIndex;
            MaakSectie(ref curTop, ref curTab, ProjectResources.TRA015012286).Tag = EAlgemeenControl.LabelTaal;
            UltraComboEditor uce = MaakCombobox(16, ref curTop, ref curTab, EAlgemeenControl.Taal, 200);
            uce.Items.Add("Nederlands");
            uce.Items.Add("Français");
            uce.Items.Add("English");
            uce.Items.Add("Deutsch");
            uce.SelectionChanged += ComboBoxTaal_SelectionChanged;

            // The database type section and its combobox are built only when the check for module
            // 'F' passes.
            if (TradClient.ControleerModule('F') == true)
            {
                MaakSectie(ref curTop, ref curTab, ProjectResources.TRDatabase_type).Tag =
                    EAlgemeenControl.LabelDatabaseType;
                UltraComboEditor cboDbType = MaakCombobox(16, ref curTop, ref curTab,
                    EAlgemeenControl.DatabaseType, 200);
                cboDbType.Items.Add(DatabaseTypeXtbf);
                cboDbType.Items.Add(DatabaseTypeSqlServer);
                cboDbType.SelectionChanged += ComboBoxDatabaseType_SelectionChanged;
            }

            MaakSectie(ref curTop, ref curTab, ProjectResources.TRA015012271).Tag = EAlgemeenControl.LabelBestandenlijst;
            MaakLabel(16, ref curTop, ref curTab, ProjectResources.TRA015012272);
            // Each folder row follows one pattern. The label sits 3 pixels lower than the box, on
            // its own copy of the row position. The text box uses a second copy. Only the button
            // call moves curTop down, so label, box and button stay on one row. The label's tag is
            // the same folder value as its box.
            int tempTop = curTop + 3;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012273).Tag = EAlgemeenControl.BestandenWerk;
            // The box column scales with the display. For example, a scale factor of 1.25 gives x
            // = 300, and a box width of 300 gives z = 300 + 300 + 7 = 607, since 6 × 1.25 = 7.5 is
            // truncated.
            int x = (int) (240 * ScaleFactor.Width);
            tempTop = curTop;
            UltraTextEditor uteWerk = MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenWerk);
            int tebwidth = uteWerk.Width;
            uteWerk.TextChanged += TextboxBestandenlijst_TextChanged;
            int z = x + tebwidth + (int) (6 * ScaleFactor.Width);
            MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenWerk).Click +=
                MapButtonClick;

            // The backup row exists only without SQL Server. The project row exists only with SQL
            // Server. The reservekopie and standaard rows below also exist only without SQL
            // Server.
            if (!m_IsSqlServerDb)
            {
                tempTop = curTop + 3;
                MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012275).Tag =
                    EAlgemeenControl.BestandenBackup;
                tempTop = curTop;
                MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenBackup).TextChanged +=
                    TextboxBestandenlijst_TextChanged;
                MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenBackup)
                    .Click += MapButtonClick;
            }

            if (m_IsSqlServerDb)
            {
                tempTop = curTop + 3;
                MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012276).Tag =
                    EAlgemeenControl.BestandenProject;
                tempTop = curTop;
                MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenProject).TextChanged +=
                    TextboxBestandenlijst_TextChanged;
                MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenProject)
                    .Click += MapButtonClick;
            }

            tempTop = curTop + 3;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012277).Tag =
                EAlgemeenControl.BestandenBegroting;
            tempTop = curTop;
            MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenBegroting).TextChanged +=
                TextboxBestandenlijst_TextChanged;
            MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenBegroting)
                .Click += MapButtonClick;
            tempTop = curTop + 3;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012278).Tag =
                EAlgemeenControl.BestandenReferentie;
            tempTop = curTop;
            MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenReferentie).TextChanged +=
                TextboxBestandenlijst_TextChanged;
            MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenReferentie)
                .Click += MapButtonClick;
            tempTop = curTop + 3;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012279).Tag =
                EAlgemeenControl.BestandenBasis;
            tempTop = curTop;
            MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenBasis).TextChanged +=
                TextboxBestandenlijst_TextChanged;
            MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenBasis)
                .Click += MapButtonClick;

            if (!m_IsSqlServerDb)
            {
                tempTop = curTop + 3;
                MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA01501228).Tag =
                    EAlgemeenControl.BestandenReservekopie;
                tempTop = curTop;
                MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenReservekopie).TextChanged +=
                    TextboxBestandenlijst_TextChanged;
                MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274,
                    EAlgemeenControl.BestandenReservekopie).Click += MapButtonClick;
                tempTop = curTop + 3;
                MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012280).Tag =
                    EAlgemeenControl.BestandenStandaard;
                tempTop = curTop;
                MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenStandaard).TextChanged +=
                    TextboxBestandenlijst_TextChanged;
                MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274,
                    EAlgemeenControl.BestandenStandaard).Click += MapButtonClick;
            }

            tempTop = curTop + 3;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012281).Tag =
                EAlgemeenControl.BestandenBitmap;
            tempTop = curTop;
            MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenBitmap).TextChanged +=
                TextboxBestandenlijst_TextChanged;
            MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenBitmap)
                .Click += MapButtonClick;
            tempTop = curTop + 3;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.WordSjablonen).Tag =
                EAlgemeenControl.BestandenWordSjalonen;
            tempTop = curTop;
            MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.BestandenWordSjalonen).TextChanged +=
                TextboxBestandenlijst_TextChanged;
            MaakButton(z, ref curTop, ref curTab, ProjectResources.TRA015012274, EAlgemeenControl.BestandenWordSjalonen)
                .Click += MapButtonClick;
            MaakLabel(16, ref curTop, ref curTab, ProjectResources.TRA015012282);
            // The radio buttons start 18 pixels left of the box column.
            int y = x - 18;
            MaakRadioButtons(y, ref curTop, ref curTab,
                new[] {ProjectResources.TRWindowsStandaard, ProjectResources.TRZelfOpTeGevenMap},
                EAlgemeenControl.TijdelijkeBestanden);
            // The custom temporary-folder box and its button go 32 pixels above the position the
            // radio buttons left. They sit beside the radio buttons and do not move curTop.
            tempTop = curTop - 32;
            MaakTextboxMap(x, ref tempTop, ref curTab, EAlgemeenControl.TijdelijkeBestandenZelfOpgeven).TextChanged +=
                TextboxBestandenlijst_TextChanged;
            tempTop = curTop - 32;
            MaakButton(z, ref tempTop, ref curTab, ProjectResources.TRA015012274,
                EAlgemeenControl.TijdelijkeBestandenZelfOpgeven).Click += MapButtonClick;

            // The backup title depends on the database type. It is used as the section heading, at
            // the start of the interval label, and in lower case in the trailing label.
            string sReserveKopieTitel = m_IsSqlServerDb ? ProjectResources.TRA015012284 : ProjectResources.TRA015012285;
            MaakSectie(ref curTop, ref curTab, sReserveKopieTitel);
            tempTop = curTop + 3;
            // The numeric editor starts right after the label. For example, a label width of 180
            // gives x = 16 + 180 + 6 = 202. tempTop is reset beforehand, so the trailing label
            // after the editor shares its row.
            int w = MaakLabel(16, ref tempTop, ref curTab,
                sReserveKopieTitel + BL.Brink.BStatics.c_Spatie + ProjectResources.TRA015012287 +
                BL.Brink.BStatics.c_Spatie).Width;
            tempTop = curTop + 3;
            x = 16 + w + 6;
            UltraNumericEditor una = MaakNumericEditor(x, ref curTop, ref curTab,
                EAlgemeenControl.ReservekopieCyclus);
            // The backup cycle is capped at 60.
            una.MaxValue = 60;
            // x now points past the editor and is reused below as one of the candidates when the
            // color pickers are aligned.
            x += una.Width + 6;
            MaakLabel(x, ref tempTop, ref curTab,
                ProjectResources.TRA015012288 + BL.Brink.BStatics.c_Spatie + sReserveKopieTitel.ToLower() + ")");
            m_cbReserveDialogTonen =
                MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA01501229,
                    EAlgemeenControl.ReservekopieDialogtonen);
            m_cbReserveDialogAuto = MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA015012290,
                EAlgemeenControl.ReservekopieAutomatisch);
            m_cbReserveDialogTonen.CheckedChanged += CbReserveDialogTonen_CheckedChanged;
            MaakSectie(ref curTop, ref curTab, ProjectResources.TRA015012291).Tag = EAlgemeenControl.LabelAutomatischOpenen;
            MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA015012292,
                EAlgemeenControl.LaatstGewijzigdeBegroting).CheckedChanged += CheckBoxAutomatischopenen_CheckedChanged;
            MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA015012293,
                EAlgemeenControl.LaatstGebruikteReferentie).CheckedChanged += CheckBoxAutomatischopenen_CheckedChanged;
            MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA015012294,
                EAlgemeenControl.OpkomenBegrotingsbeheer).CheckedChanged += CheckBoxAutomatischopenen_CheckedChanged;
            MaakSectie(ref curTop, ref curTab, ProjectResources.TRA015012295);
            tempTop = curTop + 3;
            w = MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA015012296).Width;
            una = MaakNumericEditor(16 + w + 6, ref curTop, ref curTab, EAlgemeenControl.MaxAantalBestanden);
            // The number of recent files is capped at 20.
            una.MaxValue = 20;
            MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA015012297, EAlgemeenControl.InclReferentie);
            MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA015012298,
                EAlgemeenControl.LaatstGebruiktOnthouden);
            MaakCheckbox(16, ref curTop, ref curTab, ProjectResources.TRA015012299,
                EAlgemeenControl.ToonPadInTitelbalk);
            // One left position, computed for a label length of 0, is shared by all comboboxes and
            // color pickers below, so they form one column.
            var posY =
                new BepaalLinkerpositieCombobox(ScaleFactor.Width, 0).BepaalLinkerpositie();
            MaakSectie(ref curTop, ref curTab, ProjectResources.TROpmaakcategorieEnVasteOpmaken);
            MaakLabel(16, ref curTop, ref curTab, ProjectResources.TRCategorie);
            tempTop = curTop;
            // Each label here uses a copy of the row position, so the combobox next to it on the
            // same row is what moves curTop.
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA0150192);
            MaakCombobox(posY, ref curTop, ref curTab, EAlgemeenControl.OpmaakSchermCategorie, 200);
            tempTop = curTop;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TRA0150193);
            MaakCombobox(posY, ref curTop, ref curTab, EAlgemeenControl.OpmaakAfdrukCategorie, 200);
            MaakLabel(16, ref curTop, ref curTab, ProjectResources.TRVasteOpmaken);
            tempTop = curTop;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TROpmaakurenoverzicht);
            MaakCombobox(posY, ref curTop, ref curTab, EAlgemeenControl.Opmaakurenoverzicht, 200);
            tempTop = curTop;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TROpmaakvalutaoverzicht);
            MaakCombobox(posY, ref curTop, ref curTab, EAlgemeenControl.Opmaakvalutaoverzicht, 200);
            tempTop = curTop;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TROpmaakCodelijst);
            MaakCombobox(posY, ref curTop, ref curTab, EAlgemeenControl.OpmaakCodelijst, 200);
            tempTop = curTop;
            MaakLabel(16, ref tempTop, ref curTab, ProjectResources.TROpmaakValutaStamgegevens);
            MaakCombobox(posY, ref curTop, ref curTab, EAlgemeenControl.OpmaakValutaStamgegevens, 200);
            MaakSectie(ref curTop, ref curTab, ProjectResources.TRA0150194);
            tempTop = curTop;
            // The two plain color labels are indented to 34 pixels, while the checkboxes start at
            // 16.
            Control lbl1 = MaakLabel(34, ref tempTop, ref curTab, ProjectResources.TRA0150195);
            Control cp1 = MaakColorpicker(posY, ref curTop, ref curTab, EAlgemeenControl.KleurNietActieveRegel);
            tempTop = curTop;
            Control lbl2 = MaakLabel(34, ref tempTop, ref curTab, ProjectResources.TRA0150196);
            Control cp2 = MaakColorpicker(posY, ref curTop, ref curTab, EAlgemeenControl.KleurNietAfdrukkenRegel);
            tempTop = curTop;
            Control cb3 = MaakCheckbox(16, ref tempTop, ref curTab, ProjectResources.TRA0150197,
                EAlgemeenControl.KleurAchtergrond);
            Control cp3 = MaakColorpicker(posY, ref curTop, ref curTab, EAlgemeenControl.KleurAchtergrond);
            // Data binding ties the background picker to its checkbox, using the property and
            // member names held in the two constants.
            cp3.DataBindings.Add(c_PropertyEnabled, cb3, c_MemberChecked);
            tempTop = curTop;
            Control cb4 =
                MaakCheckbox(16, ref tempTop, ref curTab, ProjectResources.TRA0150198,
                    EAlgemeenControl.KleurVoorgrond);
            Control cp4 = MaakColorpicker(posY, ref curTop, ref curTab, EAlgemeenControl.KleurVoorgrond);
            // The foreground picker is bound to its checkbox in the same way.
            cp4.DataBindings.Add(c_PropertyEnabled, cb4, c_MemberChecked);
            // maxRight is the largest of the four right edges and x, where x still holds the
            // position after the backup interval editor. For example, right edges of 150, 170, 210
            // and 190 with x = 260 give 260, so the pickers stay at posY. An edge of 280 would
            // move all four pickers to 280.
            int maxRight = new List<int>
            {
                lbl1.Right, lbl2.Right, cb3.Right, cb4.Right, x
            }.Max(p => p);
            if (maxRight > x)
            {
                cp1.Left = maxRight;
                cp2.Left = maxRight;
                cp3.Left = maxRight;
                cp4.Left = maxRight;
            }
            // A 6-pixel gap and an empty label end the category as its last row.
            curTop += 6;
            MaakLabel(16, ref curTop, ref curTab, string.Empty);
        }
    }
}
