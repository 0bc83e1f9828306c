/*
 * Shows a panel of row-type buttons for the active budget grid and writes the chosen type code
 * into column 1 of the active row. Assigning _TradBegrChild is what drives it: the setter calls
 * KnoppenInstellen. KnoppenInstellen colours the buttons from the grid's table format and shows
 * one heading button for each element level of the active row, stacked in a column. It then sets
 * the control's height to fit those buttons. Each button's Tag selects its code in m_button_Click,
 * which writes the code through the table and refreshes the view when the write succeeds.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.Controls
{
    public partial class BTucRegeltypes : BUserControl
    {
        #region Declaraties
        /// <summary>
        /// De basis van de opmaak van de gridbutton: alleen bij wijzigingen de kleuren aanpassen.
        /// </summary>
        private BTabelOpmaak m_Opmaak;
        /// <summary>
        /// Starts with the three designer heading buttons. GeefKopButton appends a button for each
        /// higher level it creates, found again by its "kop"+level tag, and the list is never
        /// trimmed.
        /// </summary>
        private readonly List<Button> m_KopButtons;
        /// <summary>
        /// Backing field for _TradBegrChild; write it only through the property so the buttons are
        /// recalculated.
        /// </summary>
        private BTradBegrChild m_BegrChild;
        #endregion

        #region Constructor
        /// <summary>
        /// The list is built after InitializeComponent because the designer button fields are null
        /// before it runs.
        /// </summary>
        public BTucRegeltypes(bool visible)
        {
            InitializeComponent();
            Visible = visible;
            m_KopButtons = new List<Button>() { m_buttonKop1, m_buttonKop2, m_buttonKop3 };
        }
        #endregion

        #region Private methoden
        /// <summary>
        /// Every assignment, even of the same value, runs KnoppenInstellen again; this is how
        /// callers refresh the panel.
        /// </summary>
        public BTradBegrChild _TradBegrChild
        {
            get
            {
                return m_BegrChild;
            }
            set
            {
                m_BegrChild = value;
                KnoppenInstellen();
            }
        }

        /// <summary>
        /// Y-positie van de onderkant van de eerste van de drie hoogste buttons.
        /// </summary>
        private int _YHoogsteButtons
        {
            get
            {
                // KnoppenInstellen places the first visible heading button at this y and stacks
                // the others below it.
                return m_buttonNormaal.Top;
            }
        }
        /// <summary>
        /// X-positie van de drie eerste kopbuttons (voor de overige buttons nemen we deze waarde over).
        /// </summary>
        private int _XKopButtons
        {
            get
            {
                return 2;
            }
        }
        /// <summary>
        /// De hoogte van een button + witruimte eronder.
        /// </summary>
        private int _ButtonHoogteverschil
        {
            get
            {
                // Derived from the designer positions of two buttons, for example 55 - 30 = 25, so
                // moving either button in the designer changes the heading spacing.
                return m_buttonVoorlopig.Top - m_buttonNormaal.Top;
            }
        }
        /// <summary>
        /// De minimume hoogte van de control (is gelijk aan de positie van de verzamelpost verrekenbaar + de ruimte eronder).
        /// </summary>
        private int _MinHeight
        {
            get
            {
                // For example, a Top of 300 plus a step of 25 gives a minimum height of 325.
                return m_buttonVzpVerrekenbaar.Top + _ButtonHoogteverschil;
            }
        }

        /// <summary>
        /// Maakt op basis van de ingestelde Begroting en actieve rij de goede opmaak voor
        /// de onderliggende buttons (zowel de kleur als de tekst van de buttons).
        /// Neemt de hoogte van de control zodanig dat hij past bij het aantal knoppen. Met min-height dat hij niet te klein wordt.
        /// </summary>
        private void KnoppenInstellen()
        {
            // Without an active grid nothing is recoloured or laid out, and the height stays as it
            // was.
            if (_TradBegrChild == null || _TradBegrChild._ActieveGrid == null)
            {
                return;
            }
            BTabelOpmaak opmaak = _TradBegrChild._ActieveGrid._Opmaak;
            // Recolouring happens only when a different format object is assigned, by reference;
            // the chars passed to KleurButton select row kinds in that format.
            if (opmaak != null && opmaak != m_Opmaak)
            {
                m_Opmaak = opmaak;
                KleurButton('H', m_buttonKop1);
                KleurButton('S', m_buttonKop2);
                KleurButton('P', m_buttonKop3);
                // Opslagposten
                KleurButton('O', m_buttonOpslagPercentage, m_buttonOpslagTussentotaal, m_buttonOpslagOverTussentotaal, m_buttonOpslagOverEindtotaal, m_buttonOpslagElementTussentotaal);
                // Verzamelposten
                KleurButton('K', m_buttonVzpBruto, m_buttonVzpNetto, m_buttonVzpG, m_buttonVzpStelpost, m_buttonVzpVerrekenbaar);
                // Commentaarregel
                KleurButton('C', m_buttonCommentaar);
            }
            /// Voor nu maken de rijsoorten niet uit en tonen we alle rijsoortbuttons.
            if (_TradBegrChild != null && _TradBegrChild._UcBegroting != null && _TradBegrChild._UcBegroting._BegrotingUi != null)
            {
                BTucBegrotingGrid tucBegrotingGrid = _TradBegrChild._ActieveGrid as BTucBegrotingGrid;
                BBegrotingTabel begrotingTabel = _TradBegrChild._UcBegroting._Tabel as BBegrotingTabel;
                IBegroting begroting = _TradBegrChild._UcBegroting._BegrotingUi._Begroting;
                if (tucBegrotingGrid != null && begrotingTabel != null && begroting != null)
                {
                    // A negative index means there is no active row, so the heading layout and the
                    // height are left unchanged.
                    int gridRijIndex = tucBegrotingGrid.BGetActiveRowIndex();
                    if (gridRijIndex >= 0)
                    {
                        // The grid row index is first mapped to a stu index, which is then used to
                        // fetch the element levels.
                        int stuIndex = begrotingTabel.StuIndex(gridRijIndex);
                        IList<int> elementNiveaus = begroting._Stu.ElementNiveaus(stuIndex);
                        // Eerst alle kopbuttons onzichtbaar maken.
                        foreach (Button button in m_KopButtons)
                        {
                            // This also hides buttons added earlier by GeefKopButton, so only the
                            // levels of the current row remain.
                            button.Enabled = button.Visible = false;
                        }
                        int yButtons = _YHoogsteButtons;
                        // Max throws on an empty list, so -1 makes the loop below skip and no
                        // heading button is shown.
                        int maxNiveau = elementNiveaus.Count == 0 ? -1 : elementNiveaus.Max();
                        // Only levels present in the list get a button, stacked without gaps;
                        // levels {1, 3} put Kop 1 at y and Kop 3 at y + step. Levels of 0 or below
                        // are never shown.
                        for (int niveau = 1; niveau <= maxNiveau; niveau++)
                        {
                            if (elementNiveaus.Contains(niveau))
                            {
                                Button button = GeefKopButton(niveau);
                                button.Enabled = button.Visible = true;
                                button.Location = new System.Drawing.Point(_XKopButtons, yButtons);
                                yButtons = yButtons + _ButtonHoogteverschil;
                            }
                        }
                        // With no headings, yButtons is still the start y, so the height falls
                        // back to _MinHeight whenever that is larger.
                        Height = Math.Max(yButtons, _MinHeight);
                    }
                }
            }
        }
        #endregion

        #region Publieke methoden
        #endregion

        #region Protected methoden
        private void KleurButton(char rijsoort, params Button[] buttons)
        {
            // Returns with the buttons unchanged when m_Opmaak is null or the format has no entry
            // for this row kind.
            BOpmaakRijSoort opmaakRijsoort = m_Opmaak?.GeefRijSoort(rijsoort, false);
            if (opmaakRijsoort != null)
            {
                // Each colour falls back to the system default when the row kind has no colour
                // property.
                System.Drawing.Color achtergrondkleur = System.Drawing.SystemColors.Control;
                BTGE_Kleur kleur = opmaakRijsoort._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom) as BTGE_Kleur;
                if (kleur != null)
                {
                    achtergrondkleur = kleur._Waarde;
                }
                System.Drawing.Color voorgrondkleur = System.Drawing.SystemColors.ControlText;
                kleur = opmaakRijsoort._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelForegroundKolom) as BTGE_Kleur;
                if (kleur != null)
                {
                    voorgrondkleur = kleur._Waarde;
                }
                foreach (Button button in buttons)
                {
                    button.BackColor = achtergrondkleur;
                    button.ForeColor = voorgrondkleur;
                }
            }
        }

        private Button GeefKopButton(int niveau)
        {
            // The tag is the key, so the tag built here must match the "kop"+level form that
            // m_button_Click parses.
            string tag = "kop" + niveau.ToString();
            Button button = m_KopButtons.Find(b => b.Tag as string == tag);
            if (button == null)
            {
                // Reached for levels above 3. The new button copies size, flat style and alignment
                // from Kop 1 and is coloured as row kind 'E'. The caller sets its location, and it
                // is kept in Controls and in the list so it is reused later.
                button = new Button();
                button.Text = "Kop " + niveau.ToString();
                button.Tag = tag;
                button.Size = m_buttonKop1.Size;
                KleurButton('E', button);
                button.FlatStyle = m_buttonKop1.FlatStyle;
                button.TextAlign = m_buttonKop1.TextAlign;
                button.Click += m_button_Click;
                Controls.Add(button);
                m_KopButtons.Add(button);
            }
            return button;
        }

        /// <summary>
        /// Roept knop functies aan.
        /// </summary>
        private void m_button_Click(object sender, EventArgs e)
        {
            // Each guard ends the handler silently when its object is missing, leaving the row
            // unchanged.
            if (sender is Button button && _TradBegrChild != null && _TradBegrChild._UcBegroting != null)
            {
                BTucBegrotingGrid tucBegrotingGrid = _TradBegrChild._ActieveGrid as BTucBegrotingGrid;
                if (tucBegrotingGrid != null)
                {
                    BBegrotingTabel begrotingTabel = _TradBegrChild._UcBegroting._Tabel as BBegrotingTabel;
                    if (begrotingTabel != null)
                    {
                        // Every button writes its type code into this column of the active row.
                        const int kolomNummer = 1;
                        int gridRijIndex = tucBegrotingGrid.BGetActiveRowIndex();
                        if (gridRijIndex >= 0)
                        {
                            // Null means no write takes place; the normal-row button writes an
                            // empty string, which is different from null.
                            string nieuweWaarde = null;
                            // Welke button is ingedrukt?
                            switch (button.Tag as string)
                            {
                                case "kop1": nieuweWaarde = "1"; break;
                                case "kop2": nieuweWaarde = "2"; break;
                                case "kop3": nieuweWaarde = "3"; break;
                                case "rgln": nieuweWaarde = ""; break;
                                case "rglv": nieuweWaarde = "?"; break;
                                // When the budget already has a _VttId above zero, the message is
                                // shown, but nieuweWaarde stays "$" and is still written below.
                                case "rglpvt":
                                    nieuweWaarde = "$";
                                    if (begrotingTabel._Begroting._VttId > 0)
                                    {
                                        _TradBegrChild.ToonMeldingStr(ProjectResources.TRD1616);
                                    }
                                    break; // Er bestaat al een Vast Totaal Post
                                case "rglc": nieuweWaarde = "\""; break;
                                case "ospp": nieuweWaarde = "^"; break;
                                case "ospt": nieuweWaarde = ">"; break;
                                case "ospet": nieuweWaarde = "="; break;
                                case "ospto": nieuweWaarde = "%"; break;
                                case "ospeo": nieuweWaarde = "@"; break;
                                case "vzpb": nieuweWaarde = "A"; break;
                                case "vzpn": nieuweWaarde = "M"; break;
                                case "vzpg": nieuweWaarde = "G"; break;
                                case "vzps": nieuweWaarde = "S"; break;
                                case "vzpv": nieuweWaarde = "V"; break;
                                // Handles tags of buttons created by GeefKopButton, for example
                                // "kop4" gives "4" and "kop12" gives "12". Any other tag leaves
                                // nieuweWaarde null.
                                default:
                                    string tag = button.Tag as string;
                                    if (tag.StartsWith("kop", StringComparison.Ordinal)) // We gebruiken hier DIT en niet de TagToKopID methode aangezien die te veel controle doet waardoor
                                    {                                                    // - door tab-wissel - niet alle kopjes worden gevonden
                                        nieuweWaarde = tag.Substring(3);
                                    }
                                    break;
                            }
                            // The whole view is refreshed and the active row recoloured only when
                            // VeldString reports success.
                            if (nieuweWaarde != null && begrotingTabel.VeldString(kolomNummer, gridRijIndex, nieuweWaarde))
                            {
                                _TradBegrChild.Verversen(ETeVerversen.Alles);
                                tucBegrotingGrid.ToonAktieveRijKleur(gridRijIndex);
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
