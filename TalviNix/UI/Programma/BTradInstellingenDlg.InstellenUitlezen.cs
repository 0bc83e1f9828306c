using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using static TalviNix.UI.Programma.BTradInstellingenDlg;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Basis voor de instellingendialoog van het programma.
    /// </summary>
    public partial class BTradInstellingenDlg : BDialog
    {
        #region private - methods
        #region codelijsten

        /// <summary>
        /// Ontkoppelt het codelijstengrid, stelt de instellingen van het grid in en laadt de gegevens uit het bronbestand.
        /// </summary>
        /// <param name="xPos">Positie van het grid (default 0).</param>
        /// <param name="yPos">Positie van het grid (default 0).</param>
        private void                                MaakCodelijstenGrid(int xPos = 0, int yPos = 0)
        {
            // als het grid bestaat; het grid en zijn eigenschappen opslaan en het grid verwijderen
            if (m_CodelijstGrid != null)
            {
                // instellingen opslaan
                xPos        = m_CodelijstGrid.Left;
                // The old grid's position is kept so a rebuilt grid appears where the previous one
                // stood, not at the default arguments.
                yPos        = m_CodelijstGrid.Top;

                // grid opruimen
                m_ultraPanelCategorieInstellingen.ClientArea.Controls.Remove(m_CodelijstGrid);

                // The old grid is removed from the panel before the reference is cleared.
                // Otherwise every rebuild would leave an orphaned grid in the panel.
                m_CodelijstGrid  = null;
            }

            // als er geen toepassingscodes op deze database zijn, gaan we er niet mee verder
            if (m_ToepassingsCodes == null) return;

            // eerst alle codelijsten ophalen waarvoor in deze versie codecheck is ingebouwd
            string[]                                sBronSoorten    = BCodeBeheer.GeefInstance().GeefCodeSoorten();
            // The sort fixes the order of the combo list built below. The lookup further down
            // turns positions in this same sorted array into selection indexes, so both must use
            // this one array.
            Array.Sort(sBronSoorten);

            // Database maken met data
            m_CodeKoppelTabel       = new BCodeKoppelTabel(m_ToepassingsCodes, sBronSoorten);
            // The grid set-up, combo list and selections all depend on the link table built here.
            if (m_CodeKoppelTabel != null)
            {
                //---------- opmaak tabel maken
                BTabelOpmaak            oTabelOpmaak        = new BTabelOpmaak("Codering");
                // Column 0 shows the budget code (text, 15 characters) and column 1 the linked
                // code list (text, 20 characters).
                oTabelOpmaak.MaakOpmaakKolom(0, -1, new SDatatype(EDatatype.Tekst, 15), ProjectResources.TRCode_in_begroting,  260);
                oTabelOpmaak.MaakOpmaakKolom(1, -1, new SDatatype(EDatatype.Tekst, 20), ProjectResources.TRCodelijst,         140);

                // Each row kind in the link table gets its own layout row kind, named by the
                // table.
                foreach (char cSoort in m_CodeKoppelTabel.RijSoorten())
                {
                    BOpmaakRijSoort         oRijSoort   = new BOpmaakRijSoort(cSoort);
                    oRijSoort._Naam                     = m_CodeKoppelTabel.RijSoortNaam(cSoort);

                    oTabelOpmaak.RijSoortToevoegen(oRijSoort);
                }

                // grid maken
                m_CodelijstGrid = new BucGrid(m_CodeKoppelTabel, oTabelOpmaak);
                m_CodelijstGrid.SetInstellingenDlgte(false);

                m_CodelijstGrid.Location    = new Point(xPos, yPos);
                // The minimum size is in unscaled pixels. The size below is multiplied by the
                // display scale, for example 410 × 1.5 = 615 by 230 × 1.5 = 345 at 150 %.
                m_CodelijstGrid.MinimumSize = new Size(410, 230);
                m_CodelijstGrid.Size        = new Size((int)(410 * ScaleFactor.Width), (int)(230 * ScaleFactor.Height));
                // Anchored left and right but not bottom, so the grid widens with the dialog while
                // its height stays fixed.
                m_CodelijstGrid.Anchor      = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                m_CodelijstGrid.InitGrid();
                m_CodelijstGrid._Instellingen = EGridInstelling.MaxTabelRegels;

                // The row count must be set before cells are locked, typed or given a selection,
                // because those calls address rows by index.
                m_CodelijstGrid.BSetRowCount(m_CodeKoppelTabel.AantalRijen());

                m_CodelijstGrid.BSetEditModePermanent(false);
                m_CodelijstGrid.BSetButtonDrawMode(EGridButtonDrawmode.Current);
                m_CodelijstGrid.BSetRowHeadersShow(false);

                // The grid is drawn before the per-cell settings below.
                m_CodelijstGrid.Tekenen();

                // celinstellingen
                string[]                sKeuzeList  = new string[sBronSoorten.Length + 1];
                sKeuzeList[0]                       = BCodeKoppelTabel._sTaalversieGeen;
                for (int i = 0; i < sBronSoorten.Length; i++) sKeuzeList[i + 1] = sBronSoorten[i];

                // The second column is addressed as iColIndex + 1 throughout.
                int                     iColIndex   = 0;       // de eerste kolom
                // Grid row i maps to table row i - iRow0. With iRow0 at 0 they are the same.
                int                     iRow0       = 0;       // de bovenrij

                // eerste kolom - read only
                m_CodelijstGrid.BSetLock(iColIndex, -1, true);

                // tweede kolom is combo
                m_CodelijstGrid.BSetCellTypeE(iColIndex + 1, -1, ECellType.Button, true);
                // The same list is used for every row, so a row's selection index always refers to
                // the layout shown above.
                m_CodelijstGrid.BSetTypeComboBoxList(iColIndex + 1, -1, sKeuzeList);

                // The loop covers exactly AantalRijen() rows, matching the row count set earlier.
                for (int i = iRow0; i < m_CodeKoppelTabel.AantalRijen() + iRow0; i++)
                {
                    string              sBronSoort  = m_CodeKoppelTabel.VeldString(1, i - iRow0);
                    int                 iSelected   = -1;

                    // The "none" marker selects list entry 0.
                    if (sBronSoort == BCodeKoppelTabel._sTaalversieGeen)
                    {
                        // lege spatie is geselecteerd
                        iSelected                   = 0;
                    }
                    else
                    {
                        // we zoeken naar de index m.b.v. de string
                        for (int j = 0; j < sBronSoorten.Length; j++)
                        {
                            // Matching is an exact, case-sensitive string comparison.
                            if (sBronSoorten[j] == sBronSoort)
                            {
                                // The + 1 skips the "none" entry at index 0.
                                iSelected           = j + 1;
                                break;
                            }
                        }
                    }
                    // A stored source that is no longer among sBronSoorten keeps iSelected at -1
                    // and is passed on unchanged.
                    m_CodelijstGrid.BSetTypeComboBoxCurSel(iColIndex + 1, i, (short)iSelected);
                }
            }

            // grid opslaan in het paneel
            m_ultraPanelCategorieInstellingen.ClientArea.Controls.Add(m_CodelijstGrid);
        }
        #endregion
        #region control uitlezen - combobox

        /// <summary>
        /// Maps a stored string to a combo index. Only the OpmaakTabelVoorkeuren control is mapped;
        /// every other tag, and any unknown value, gives -1. This table must mirror
        /// InstellingIndexNaam and the item order of that combo.
        /// </summary>
        private static int                          InstellingNaamIndex(object tag,             string waarde)
        {
            int                                     retVal = -1;

            // The tag is cast directly, so a tag that is not an EAlgemeenControl throws here.
            if ((EAlgemeenControl)tag == EAlgemeenControl.Taal)
            {
                switch (waarde)
                {
                    // An empty stored value maps to the first combo item.
                    case ""     : retVal = 0; break;
                    case "fr"   : retVal = 1; break;
                    case "en"   : retVal = 2; break;
                    case "de"   : retVal = 3; break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// The reverse of InstellingNaamIndex: the index is turned back into the stored string.
        /// Other tags and indexes outside 0–3, including -1 for no selection, give null.
        /// </summary>
        private static string                       InstellingIndexNaam(object tag,             int index)
        {
            string                                  retVal = null;

            if ((EAlgemeenControl)tag == EAlgemeenControl.Taal)
            {
                switch (index)
                {
                    // Index 0 writes an empty string, so reading it back selects index 0 again.
                    case  0:
                        retVal = string.Empty;
                        break;
                    case 1:
                        retVal = "fr";
                        break;
                    case 2:
                        retVal = "en";
                        break;
                    case 3:
                        retVal = "de";
                        break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Stelt een combobox uit de instellingendialoog in op een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de combobox voorkomt.</param>
        /// <param name="tag">Tag van de combobox. Deze tag wordt gebruikt om de combobox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        /// <remarks>Deze versie slaat een integer op -> de index van de geselecteerde combobox waarde wordt opgeslagen.</remarks>
        private void                                ComboBoxInstellenInt(
            ECategorie      categorie,
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraComboEditor                        oControl    = GeefControl<UltraComboEditor>(categorie, tag);
            // A missing control is skipped silently, so a tag that is not present in the category
            // changes nothing.
            if (oControl != null)
            {
                // Waarde uit het register lezen
                int                                 iWaarde     = m_Instellingen.LeesIntDef(-1, _RegSubKey, naam, 0);

                // Naar selectie-index omzetten (-1 -> 0)...
                int                                 iWaardeOm   = (iWaarde < 0) ? 0 : iWaarde;

                // ...en selecteren
                oControl.SelectedIndex              = iWaardeOm;
            }
        }

        /// <summary>
        /// Stelt een combobox uit de instellingendialoog in op een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de combobox voorkomt.</param>
        /// <param name="tag">Tag van de combobox. Deze tag wordt gebruikt om de combobox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        private void                                ComboBoxInstellen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraComboEditor                        oControl    = GeefControl<UltraComboEditor>(categorie, tag);
            // The stored string is translated through InstellingNaamIndex, so only values known to
            // that table select anything other than the first item.
            if (oControl != null)
            {
                // Waarde uit het register lezen
                string                              sWaarde     = m_Instellingen.LeesString(-1, _RegSubKey, naam);

                // Naar selectie-index omzetten
                int                                 iKeuze      = InstellingNaamIndex(tag, sWaarde);

                // Naar selectie-index omzetten (-1 -> 0)...
                int                                 iWaardeOm   = (iKeuze < 0) ? 0 : iKeuze;

                // ...en selecteren
                oControl.SelectedIndex              = iWaardeOm;
            }
        }

        #endregion
        #region control wegschrijven - combobox

        /// <summary>
        /// Leest de waarde van een control uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de control voorkomt.</param>
        /// <param name="tag">Tag van de control. Deze tag wordt gebruikt om de control te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register moet worden geregistreerd.</param>
        /// <remarks>Deze versie slaat een integer op -> de index van de geselecteerde combobox waarde wordt opgeslagen.</remarks>
        private void                                ComboBoxUitlezenInt(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraComboEditor                        oControl    = GeefControl<UltraComboEditor>(categorie, tag);
            // When nothing is selected, SelectedIndex is -1 and -1 is what gets stored. On the
            // next read ComboBoxInstellenInt turns it into 0.
            if (oControl != null)
            {
                // Selectie-index opvragen
                int                                 iKeuze      = oControl.SelectedIndex;

                // Naar te registreren waarde omzetten, en naar register schrijven
                m_Instellingen.SchrijfInt(-1, _RegSubKey, naam, iKeuze);
            }
        }

        /// <summary>
        /// Leest de waarde van een control uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de control voorkomt.</param>
        /// <param name="tag">Tag van de control. Deze tag wordt gebruikt om de control te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register moet worden geregistreerd.</param>
        private void                                ComboBoxUitlezenTekst(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraComboEditor                        oControl    = GeefControl<UltraComboEditor>(categorie, tag);
            if (oControl != null)
            {
                // Ingevulde waarde opvragen
                string                              cWaarde     = oControl.Text;

                // Register bijwerken
                m_Instellingen.SchrijfString(-1, _RegSubKey, naam, cWaarde);
            }
        }

        /// <summary>
        /// Leest de waarde van een control uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de control voorkomt.</param>
        /// <param name="tag">Tag van de control. Deze tag wordt gebruikt om de control te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register moet worden geregistreerd.</param>
        private void                                ComboBoxUitlezen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraComboEditor                        oControl = GeefControl<UltraComboEditor>(categorie, tag);
            // The stored value comes from InstellingIndexNaam. For tags it does not know, that
            // value is null.
            if (oControl != null)
            {
                // Selectie-index opvragen
                int                                 iKeuze   = oControl.SelectedIndex;
                
                // Naar te registreren waarde omzetten
                string                              cWaarde  = InstellingIndexNaam(tag, iKeuze);

                // Register bijwerken
                m_Instellingen.SchrijfString(-1, _RegSubKey, naam, cWaarde);
            }
        }
        #endregion
        #region control uitlezen - textbox
        /// <summary>
        /// Stelt een textbox uit de instellingendialoog in op een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de textbox voorkomt.</param>
        /// <param name="tag">Tag van de textbox. Deze tag wordt gebruikt om de textbox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        private UltraTextEditor                     TextBoxInstellen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraTextEditor                         oControl = GeefControl<UltraTextEditor>(categorie, tag);
            // The control is returned, or null if it is not found, so the caller can adjust it
            // further.
            if( oControl != null)
            {
                bool                                bIsMap      = IsMap(categorie, tag);
                // The SQL store applies only to map settings. A control that is not a map never
                // reads from it.
                bool                                bIsMapInSql = bIsMap && IsMapInSql(categorie, tag);

                // Waarde uit het register lezen
                string                              sWaarde     = bIsMapInSql
                                                                  ? m_Instellingen.LeesStringsql(-1, _RegSubKey, naam)
                                                                  : m_Instellingen.LeesString(-1, _RegSubKey, naam);

                // Waarde is een map, maar ander register is leeg...
                if (bIsMap && string.IsNullOrEmpty(sWaarde))
                {
                    // ...dan wordt de standaard waarde gebruikt
                    sWaarde = bIsMapInSql ? BClient.GeefLocalMachineKeySql(naam) : BClient.GeefLocalMachineKey(naam);
                    // Location placeholders are expanded only in the local-machine default. The
                    // SQL default and any value already stored are shown as they are.
                    if (!bIsMapInSql)
                    {
                        sWaarde = BApplicatie.ReplaceLocaties(sWaarde);
                    }
                }

                // En in de textbox zetten
                oControl.Text = sWaarde;

                // Map paths from the SQL store can be longer than the box, so the overflow
                // indicator is shown.
                if (bIsMapInSql)
                {
                    // Vanwege de mogelijk lange tekst de overflow-indicator tonen
                    oControl.ShowOverflowIndicator = true;
                }
            }
            return oControl;
        }

        /// <summary>
        /// Leest de waarde van een textbox uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de textbox voorkomt.</param>
        /// <param name="tag">Tag van de textbox. Deze tag wordt gebruikt om de textbox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register moet worden geregistreerd.</param>
        private void                                TextBoxUitlezen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraTextEditor                         oControl = GeefControl<UltraTextEditor>(categorie, tag);
            if (oControl != null)
            {
                // Ingevulde waarde opvragen
                string                              sWaarde     = oControl.Text;

                // The write target follows IsMapInSql, so the value goes back to the same store
                // TextBoxInstellen read it from.
                if (IsMapInSql(categorie, tag))
                {
                    // Register bijwerken
                    m_Instellingen.SchrijfStringSql(-1, _RegSubKey, naam, sWaarde);
                }
                else
                {
                    // Register bijwerken
                    m_Instellingen.SchrijfString(-1, _RegSubKey, naam, sWaarde);
                }
            }
        }

        /// <summary>
        /// Vergelijkt een textbox - waarde uit de instellingendialoog met een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de textbox voorkomt.</param>
        /// <param name="tag">Tag van de textbox. Deze tag wordt gebruikt om de textbox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        /// <param name="isMap">Geeft aan of de waarde een map is.</param>
        /// <returns>true als er wijzigingen zijn ingetypt in de dialoog en false als er geen wijzigingen ten opzichte van de
        /// actuele instelling zijn ingetypt.</returns>
        private bool                                TextBoxWijziging(
            ECategorie      categorie, 
            object          tag,
            string          naam,
            bool            isMap = false)
        {
            // Control zoeken
            UltraTextEditor                         oControl = GeefControl<UltraTextEditor>(categorie, tag);
            // A missing control counts as "not changed".
            if (oControl != null)
            {
                // Waarde uit het register lezen
                string                              sWaarde     = isMap && m_IsSqlServerDb
                                                                  ? m_Instellingen.LeesStringsql(-1, _RegSubKey, naam)
                                                                  : m_Instellingen.LeesString(-1, _RegSubKey, naam);

                // Waarde van de textbox vergelijken met opgevraagde waarde
                return string.Compare(oControl.Text, sWaarde, isMap ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal) != 0;
            }
            return false;
        }
        #endregion
        #region control uitlezen - radiobuttons
        /// <summary>
        /// Stelt een reeks radiobuttons uit de instellingendialoog in op de actuele instelling die in het register is vastgelegd.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de radiobuttons voorkomen.</param>
        /// <param name="tag">Tag van de radiobuttons. Deze tag wordt gebruikt om de radiobuttons te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        private void                                RadioButtonsInstellen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // The default index is 0, so the first radio button is checked when nothing is stored.
            // The sub key depends on the category.
            int                                     iIndex      = m_Instellingen.LeesIntDef(-1, GeefSubKey(categorie), naam, 0);
            RadioButtonsInstellen(categorie, tag, iIndex);
        }

        private UltraOptionSet                      RadioButtonsInstellen(
            ECategorie      categorie,
            object          tag,
            int             index)
        {
            UltraOptionSet                          oControl    = GeefControl<UltraOptionSet>(categorie, tag);
            if (oControl != null)
            {
                // An index outside the item range, including -1, leaves the current check state
                // untouched.
                if (index >= 0 && index < oControl.Items.Count)
                {
                    oControl.Items[index].CheckState = CheckState.Checked;
                }
            }
            return oControl;
        }

        /// <summary>
        /// Meten settings live under their own sub key. Every other category uses _RegSubKey. The
        /// Instellen and Uitlezen methods must both go through this method to read and write the
        /// same place.
        /// </summary>
        private string                              GeefSubKey(ECategorie categorie)
        {
            switch (categorie)
            {
                case ECategorie.Meten:
                    return "meetstaat";
                default:
                    break;
            }
            return _RegSubKey;
        }

        /// <summary>
        /// Leest de waarde van een reeks radiobuttons uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de radiobuttons voorkomen.</param>
        /// <param name="tag">Tag van de radiobuttons. Deze tag wordt gebruikt om de radiobuttons te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register moet worden geregistreerd.</param>
        private void                                RadioButtonsUitlezen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // CheckedIndex is -1 when no button is checked, and -1 is then stored.
            // RadioButtonsInstellen ignores it on the next read.
            int                                     iWaarde     = GeefControl<UltraOptionSet>(categorie, tag).CheckedIndex;
            m_Instellingen.SchrijfInt(-1, GeefSubKey(categorie), naam, iWaarde);
        }
        #endregion
        #region control uitlezen - checkboxen
        /// <summary>
        /// Stelt een checkbox uit de instellingendialoog in op een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de checkbox voorkomt.</param>
        /// <param name="tag">Tag van de checkbox. Deze tag wordt gebruikt om de checkbox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        private void                                CheckboxInstellen(
            ECategorie      categorie, 
            object          tag,
            string          naam,
            bool            defWaarde = false)
        {
            // Control zoeken
            UltraCheckEditor                        oControl = GeefControl<UltraCheckEditor>(categorie, tag);
            if (oControl != null)
            {
                // Waarde uit het register lezen
                bool                                bWaarde = m_Instellingen.LeesBoolDef(-1, GeefSubKey(categorie), naam, defWaarde);
                // En in de checkbox zetten
                oControl.Checked                    = bWaarde;
            }
        }

        /// <summary>
        /// Stelt een checkbox uit de instellingendialoog in op een gegeven waarde.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de checkbox voorkomt.</param>
        /// <param name="tag">Tag van de checkbox. Deze tag wordt gebruikt om de checkbox te vinden binnen de categorie.</param>
        /// <param name="isChecked">Bepaalt of de checkbox wordt aangevinkt (true) of niet (false).</param>
        private void                                CheckboxInstellen(
            ECategorie      categorie, 
            object          tag,
            bool            isChecked)
        {
            // Control zoeken
            UltraCheckEditor                        oControl = GeefControl<UltraCheckEditor>(categorie, tag);
            if (oControl != null)
            {
                // Gegeven waarde instellen
                oControl.Checked                    = isChecked;
            }
        }

        /// <summary>
        /// Leest de waarde van een checkbox uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de checkbox voorkomt.</param>
        /// <param name="tag">Tag van de checkbox. Deze tag wordt gebruikt om de checkbox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        private void                                CheckboxUitlezen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraCheckEditor oControl = GeefControl<UltraCheckEditor>(categorie, tag);
            if (oControl != null)
            {
                // Waarde opvragen
                bool        bWaarde = oControl.Checked;

                // Register bijwerken
                m_Instellingen.SchrijfBool(-1, GeefSubKey(categorie), naam, bWaarde);
            }
        }

        /// <summary>
        /// Vergelijkt de checkbox - waarde uit de instellingendialoog met een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de checkbox voorkomt.</param>
        /// <param name="tag">Tag van de checkbox. Deze tag wordt gebruikt om de checkbox te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        /// <returns>true als er wijzigingen zijn aangebracht in de dialoog en false als er geen wijzigingen ten opzichte van de
        /// actuele instelling zijn aangebracht.</returns>
        private bool                                CheckboxWijziging(
            ECategorie      categorie,
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraCheckEditor                        oControl = GeefControl<UltraCheckEditor>(categorie, tag);
            // A missing control counts as "not changed".
            if (oControl != null)
            {
                // Waarde uit het register lezen
                bool                                bWaarde = m_Instellingen.LeesBool(-1, _RegSubKey, naam);

                // The comparison reads from _RegSubKey directly, not through GeefSubKey.
                return oControl.Checked != bWaarde;
            }
            return false;
        }
        #endregion
        #region control uitlezen - numeric
        /// <summary>
        /// Stelt een numeric editor uit de instellingendialoog in op een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de editor voorkomt.</param>
        /// <param name="tag">Tag van de editor. Deze tag wordt gebruikt om de editor te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        /// <param name="defaultWaarde">Waarde die wordt ingesteld als de waarde in het register niet gevonden kan worden.</param>
        private void                                NumericInstellen(
            ECategorie      categorie, 
            object          tag,
            string          naam,
            int             defaultWaarde)
        {
            // Control zoeken
            UltraNumericEditor                      oControl    = GeefControl<UltraNumericEditor>(categorie, tag);
            if (oControl != null)
            {
                // Waarde uit het register lezen
                int                                 iWaarde     = m_Instellingen.LeesIntDef(-1, _RegSubKey, naam, defaultWaarde);

                // En in de editor zetten
                oControl.Value                      = iWaarde;
            }
        }

        /// <summary>
        /// Leest de waarde van een numeric editor uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de editor voorkomt.</param>
        /// <param name="tag">Tag van de editor. Deze tag wordt gebruikt om de editor te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register moet worden geregistreerd.</param>
        private void                                NumericUitlezen(
            ECategorie      categorie, 
            object          tag,
            string          naam)
        {
            // Control zoeken
            UltraNumericEditor                      oControl = GeefControl<UltraNumericEditor>(categorie, tag);
            if (oControl != null)
            {
                // Ingevulde waarde opvragen
                int                                 iWaarde = (int) oControl.Value;

                // Register bijwerken
                m_Instellingen.SchrijfInt(-1, _RegSubKey, naam, iWaarde);
            }
        }
        #endregion
        #region control uitlezen - color
        /// <summary>
        /// Stelt een color editor uit de instellingendialoog in op een waarde uit het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de editor voorkomt.</param>
        /// <param name="tag">Tag van de editor. Deze tag wordt gebruikt om de editor te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register is geregistreerd.</param>
        /// <param name="defaultKleur">Kleur die wordt ingesteld als de waarde in het register niet gevonden kan worden.</param>
        /// <param name="checkboxInstellen">Als true wordt de bijbehorende checkbox geinitialiseerd aan de hand van de waarde uit het register</param>
        private void                                ColorPickerInstellen(
            ECategorie      categorie, 
            object          tag,
            string          naam,
            Color           defaultKleur,
            bool            checkboxInstellen = false)
        {
            // Control zoeken
            UltraColorPicker                        oControl    = GeefControl<UltraColorPicker>(categorie, tag);

            // Waarde uit het register lezen
            Color                                   kleur       = m_Instellingen.LeesColorDef(-1, GeefSubKey(categorie), naam, defaultKleur);
            // An empty colour means "no colour". The picker then keeps its current colour instead
            // of being cleared.
            if (kleur != Color.Empty)
            {
                // En in de editor zetten
                oControl.Color                      = kleur;
            }

            // The checkbox is looked up with the same category and tag as the picker. It is
            // checked exactly when a colour is stored.
            if (checkboxInstellen)
            {
                // Control zoeken
                UltraCheckEditor                    oCheckbox = GeefControl<UltraCheckEditor>(categorie, tag);
                if (oCheckbox != null)
                {
                    // En in de editor zetten
                    oCheckbox.Checked               = kleur != Color.Empty;
                }
            }
        }

        /// <summary>
        /// Leest de waarde van een color editor uit de instellingendialoog uit en schrijft die naar het register.
        /// </summary>
        /// <param name="categorie">Id van de categorie waarin de editor voorkomt.</param>
        /// <param name="tag">Tag van de editor. Deze tag wordt gebruikt om de editor te vinden binnen de categorie.</param>
        /// <param name="naam">Naam waarop het bijbehorende register moet worden geregistreerd.</param>
        /// <param name="kleurIndex">De index van de speciale kleur die wordt gewijzigd.</param>
        /// <param name="leesCheckbox">Indien true wordt de kleur die in het register geschreven wordt bepaald door de aan: uit stand van de 
        /// bijbehorende checkbox.</param>
        /// <remarks>De checkbox wordt gezocht met dezelfde categorie en tag als de kleuren editor.</remarks>
        private void                                ColorPickerUitlezen(
            ECategorie      categorie, 
            object          tag,
            string          naam,
            int             kleurIndex,
            bool            leesCheckbox = false)
        {
            // Control zoeken
            UltraColorPicker                        oControl    = GeefControl<UltraColorPicker>(categorie, tag);

            // Waarde opvragen
            Color                                   cKleur      = oControl.Color;

            // With an unchecked checkbox, Color.Empty is stored, which ColorPickerInstellen reads
            // back as an unchecked box.
            if (leesCheckbox)
            {
                // Control zoeken
                UltraCheckEditor                    oCheckbox   = GeefControl<UltraCheckEditor>(categorie, tag);
                if (oCheckbox != null)
                {
                    // Bepaald of aan het control wel of geen kleur moet worden toegekend
                    if (oCheckbox.Checked == false)
                    {
                        // This gives the special cell "no colour", whatever the picker shows.
                        cKleur  = Color.Empty;
                    }
                }
            }

            // Als de kleuren van de speciale cellen zijn veranderd, dan worden die kleuren aangepast
            if (cKleur != BucGrid.GeefSpecialeKleur(kleurIndex))
            {
                // The grid's special colour is updated before it is stored, so the next comparison
                // with GeefSpecialeKleur sees the new value. Nothing is written when the colour is
                // unchanged.
                BucGridEgsVerdeler.WijzigSpecialeKleur(kleurIndex, cKleur);
                // De nieuwe kleur wordt weggeschreven
                m_Instellingen.SchrijfKleur(-1, GeefSubKey(categorie), naam, cKleur);
            }
        }
        #endregion

        /// <summary>
        /// Fills the screen and print category combos with every distinct, non-empty category found
        /// in non-model layouts of the tables "bgr", "bbd" and "mid". "All" is placed first.
        /// </summary>
        private void                                OpmaakCategorieenInstellen()
        {
            // The list is both the combo source and the set used to check that a stored category
            // still exists.
            List<string>                            oCategorieen    = new List<string>();
            string                                  sCategorie;

            BTabelOpmaakUi                          oOpmaak         = new BTabelOpmaakUi();
            ITabelOpmaakDb                          oTabelOpmaakDb  = oOpmaak.GeefOpmaakDb();

            // Alle categorieen lezen van berekeningstabel opmaken (actief en nieuw)
            foreach (BOpmaakSjabloon oSjabloon in oOpmaak.GeefTabelOpmaken("bgr", "", true))
            {
                // mogelijke model-sjablonen niet meenemen
                if (!oSjabloon.IsModelSjabloon)
                {
                    // opmaak inlezen
                    oTabelOpmaakDb.LeesTabelOpmaak(oSjabloon);

                    // categorie verwerken
                    if (oSjabloon.Opmaak != null)
                    {
                        // The category is read only after LeesTabelOpmaak has loaded the layout. A
                        // template whose layout stays null is skipped.
                        sCategorie                      = oSjabloon.Opmaak._Categorie;

                        // toevoegen als unieke waarde
                        if (!string.IsNullOrEmpty(sCategorie) && !oCategorieen.Contains(sCategorie))
                            oCategorieen.Add(sCategorie);
                    }
                }
            }

            // Alle categorieen lezen van tabel opmaken "bbd" (actief en nieuw)
            foreach (BOpmaakSjabloon oSjabloon in oOpmaak.GeefTabelOpmaken("bbd", "", true))
            {
                // mogelijke model-sjablonen niet meenemen
                if (!oSjabloon.IsModelSjabloon)
                {
                    // opmaak inlezen
                    oTabelOpmaakDb.LeesTabelOpmaak(oSjabloon);

                    // categorie verwerken
                    if (oSjabloon.Opmaak != null)
                    {
                        sCategorie                      = oSjabloon.Opmaak._Categorie;

                        // toevoegen als unieke waarde
                        if (!string.IsNullOrEmpty(sCategorie) && !oCategorieen.Contains(sCategorie))
                            oCategorieen.Add(sCategorie);
                    }
                }
            }

            // Alle categorieen lezen van tabel opmaken "mid" (actief en nieuw)
            foreach (BOpmaakSjabloon oSjabloon in oOpmaak.GeefTabelOpmaken("mid", "", true))
            {
                // mogelijke model-sjablonen niet meenemen
                if (!oSjabloon.IsModelSjabloon)
                {
                    // opmaak inlezen
                    oTabelOpmaakDb.LeesTabelOpmaak(oSjabloon);

                    // categorie verwerken
                    if (oSjabloon.Opmaak != null)
                    {
                        sCategorie                      = oSjabloon.Opmaak._Categorie;

                        // toevoegen als unieke waarde
                        if (!string.IsNullOrEmpty(sCategorie) && !oCategorieen.Contains(sCategorie))
                            oCategorieen.Add(sCategorie);
                    }
                }
            }

            // sorteren van de categorieen
            oCategorieen.Sort();

            // 'alle' toevoegen als eerste categorie
            oCategorieen.Insert(0, AlleTekst);

            // ValueListItem array maken
            ValueListItem[]                         arrItems        = new ValueListItem[oCategorieen.Count];
            // Each combo gets its own ValueListItem instances, so the two combos do not share item
            // objects.
            ValueListItem[]                         arrBijlageItems = new ValueListItem[oCategorieen.Count];

            for (int i = 0; i < oCategorieen.Count; i++)
            {
                arrItems[i]                         = new ValueListItem(oCategorieen[i]);
                arrBijlageItems[i]                  = new ValueListItem(oCategorieen[i]);
            }

            UltraComboEditor                        oSchermCategorie    = GeefControl<UltraComboEditor>(ECategorie.Algemeen, EAlgemeenControl.OpmaakSchermCategorie);
            oSchermCategorie.Items.Clear();
            oSchermCategorie.Items.AddRange(arrItems);
            // An empty stored value means "all". Because the empty string is never added to the
            // list, it falls through to AlleTekst below.
            sCategorie                              = m_Instellingen.LeesStringDef(-1, "Opmaken", "CategorieScherm", string.Empty);
            // A stored category that no longer occurs in any layout also falls back to "All".
            if (oCategorieen.Contains(sCategorie))
            {
                oSchermCategorie.Text               = sCategorie;
            }
            else
            {
                oSchermCategorie.Text               = AlleTekst;
            }

            UltraComboEditor                        oAfdrukCategorie    = GeefControl<UltraComboEditor>(ECategorie.Algemeen, EAlgemeenControl.OpmaakAfdrukCategorie);
            oAfdrukCategorie.Items.Clear();
            oAfdrukCategorie.Items.AddRange(arrBijlageItems);
            sCategorie                              = m_Instellingen.LeesStringDef(-1, "Opmaken", "CategorieAfdrukken", string.Empty);
            if (oCategorieen.Contains(sCategorie))
            {
                oAfdrukCategorie.Text               = sCategorie;
            }
            else
            {
                oAfdrukCategorie.Text               = AlleTekst;
            }
            // Filled last, after both category combos are set.
            m_VulAlleComboboxOpmakenTbvMeertaligOpmakenBijAfdrukken.Vullen(this);
        }

        /// <summary>
        /// The reverse of OpmaakCategorieenInstellen. "All" is stored as an empty string so the
        /// value does not depend on the text of AlleTekst.
        /// </summary>
        private void                                OpmaakCategorieenUitlezen()
        {
            UltraComboEditor                        oComboBoxSchermCategorie    = GeefControl<UltraComboEditor>(ECategorie.Algemeen, EAlgemeenControl.OpmaakSchermCategorie);
            // The text is stored, not an index, because the item list changes with the layouts
            // present.
            string                                  cCategorieScherm            = oComboBoxSchermCategorie.Text;

            if (cCategorieScherm == AlleTekst)
            {
                cCategorieScherm                    = string.Empty;
            }

            m_Instellingen.SchrijfString(-1, "Opmaken", "CategorieScherm", cCategorieScherm);

            UltraComboEditor                        oComboBoxAfdrukCategorie    = GeefControl<UltraComboEditor>(ECategorie.Algemeen, EAlgemeenControl.OpmaakAfdrukCategorie);
            string                                  cCategorieBijAfdrukken      = oComboBoxAfdrukCategorie.Text;

            if (cCategorieBijAfdrukken == AlleTekst)
            {
                cCategorieBijAfdrukken              = string.Empty;
            }

            m_Instellingen.SchrijfString(-1, "Opmaken", "CategorieAfdrukken", cCategorieBijAfdrukken);

            // Written after the two category values, in the same order in which they were filled.
            m_VulAlleComboboxOpmakenTbvMeertaligOpmakenBijAfdrukken.SchrijfInstellingen();
        }

        private void                        CbReserveDialogTonen_CheckedChanged(object sender, EventArgs e)
        {
            ZetReservekopieDialoogStatus();
        }

        /// <summary>
        /// Zet de status van de reservekopie-dialoog (aankruisvakken)
        /// </summary>
        private void                        ZetReservekopieDialoogStatus()
        {
            // Automatic backup can only be chosen while the backup dialog is not shown. Showing
            // the dialog also clears the automatic option, so the two are never both on.
            m_cbReserveDialogAuto.Enabled = !m_cbReserveDialogTonen.Checked;

            if (m_cbReserveDialogTonen.Checked)
            {
                m_cbReserveDialogAuto.Checked = false;
            }
        }

        #endregion

        #region BDialog

        #region protected - methods

        /// <summary>
        /// Het Dialog component wordt verwijderd als het component wordt verwijderd.
        /// </summary>
        /// <param name="disposing">true als de beheerde resources verwijderd moeten worden; anders false.</param>
        protected override void             Dispose( bool disposing )
        {
            // Only the designer components are disposed here. The base class handles the rest.
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion
        #endregion
    }
}
