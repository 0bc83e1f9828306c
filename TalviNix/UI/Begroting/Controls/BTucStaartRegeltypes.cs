/*
 * A strip of buttons that set the row type of the active row in the grid of the assigned
 * BTradBegrChild. Each button's Tag string, set in the designer, maps in m_button_Click to a
 * row-type character, whose control code is written into column 1 of the active row before the
 * child is refreshed. Assigning _TradBegrChild colours every button from the grid's row format for
 * the same character. Entering the control sets _client.FocusNaarRibbon, and leaving it clears the
 * flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting.Controls
{
    public partial class BTucStaartRegeltypes : BUserControl
    {
        #region Constructors

        public BTucStaartRegeltypes()

        {
             this.InitializeComponent();
        }

        public BTucStaartRegeltypes(bool visible)
        {
            this.InitializeComponent();

            this.Visible = visible;
        }

        #endregion //Constructors

        #region Fields

        /// <summary>
        /// Last format used to colour the buttons, compared by reference so the buttons are only
        /// recoloured when the active grid's format object changes.
        /// </summary>
        private BTabelOpmaak m_Opmaak;
        private BTradBegrChild m_BegrChild;
        /// <summary>
        /// Resolved from the IoC container once per instance, when fields are initialised.
        /// </summary>
        private readonly ITradClient _client = TalviNix.DependencyConfiguration.IoC.Resolve<ITradClient>();

        #endregion //Fields

        #region Properties

        /// <summary>
        /// The setter recolours the buttons at once; with a null child or no active grid, the
        /// current colours stay as they are.
        /// </summary>
        public BTradBegrChild _TradBegrChild
            {
                get
                {
                    return this.m_BegrChild;
                }
                set
                {
                    this.m_BegrChild = value;

                    this.KnoppenInstellen();
                }
            }

        #endregion //Properties

        #region Methods

        /// <summary>
        /// A null format, or the same format object as last time, leaves the colours untouched, so
        /// switching to another grid that shares the same format object does not recolour.
        /// </summary>
        private void KnoppenInstellen()
        {
            if (this._TradBegrChild != null && this._TradBegrChild._ActieveGrid != null)
            {
                BTabelOpmaak opmaak = this._TradBegrChild._ActieveGrid._Opmaak;

                if (opmaak != null  &&  opmaak != this.m_Opmaak)
                {
                    this.m_Opmaak = opmaak;

                    // Each character here must match the one the click handler's switch assigns to
                    // the same button's tag, e.g. m_buttonOps has Tag "ops", which maps to '%';
                    // otherwise the button's colour would not match the row type it writes.
                    this.KleurButton('%', this.m_buttonOps);
                    this.KleurButton('^', this.m_buttonOpsEt);
                    this.KleurButton('$', this.m_buttonOpsVb);
                    this.KleurButton('A', this.m_ButtonOpsVp);
                    this.KleurButton('.', this.m_buttonAlgC);
                    this.KleurButton('\\', this.m_buttonAlgE);
                    this.KleurButton('+', this.m_buttonTotT);
                    this.KleurButton('/', this.m_buttonTotS);
                    this.KleurButton('*', this.m_buttonTot);
                    this.KleurButton('0', this.m_buttonBtwGg);
                    this.KleurButton('2', this.m_buttonBtwGh);
                    this.KleurButton('1', this.m_buttonBtwGl);
                    this.KleurButton('3', this.m_buttonBtwBt);
                    this.KleurButton('h', this.m_buttonBtwH);
                    this.KleurButton('l', this.m_buttonBtwL);
                }
            }
        }

        /// <summary>
        /// If the format has no entry for the character, the button keeps its current colours; a
        /// missing background or text colour falls back to the system control colours.
        /// </summary>
        private void KleurButton(char rijsoort, Button button)
        {
            BOpmaakRijSoort rijOpmaak = this.m_Opmaak?.GeefRijSoort(rijsoort, false);
            if (rijOpmaak != null)
            {
                BTGE_Kleur achtergrond = rijOpmaak._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom) as BTGE_Kleur;
                button.BackColor = achtergrond != null ? achtergrond._Waarde : SystemColors.Control;
                BTGE_Kleur tekst = rijOpmaak._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelForegroundKolom) as BTGE_Kleur;
                button.ForeColor = tekst != null ? tekst._Waarde : SystemColors.ControlText;
            }
        }

        private void m_button_Click(object sender, EventArgs e)
        {
            Button button = sender as Button;
            if (button == null)
            {
                return;
            }
            if (this._TradBegrChild == null || this._TradBegrChild._ActieveGrid == null)
            {
                return;
            }
            BucGrid grid = this._TradBegrChild._ActieveGrid;
            BBgrBladTabel bladTabel = grid._Tabel as BBgrBladTabel;
            if (bladTabel == null)
            {
                return;
            }
            // The control code is always written to column 1 of the grid's table.
            int iKolomBegr = 1;
            int iRegel = grid.BGetActiveRowIndex();
            // A negative index means there is no active row, so nothing is written.
            if (iRegel < 0)
            {
                return;
            }

            // A Tag outside the known strings returns from the default case before anything is
            // written.
            char cRegelType = '\0';
            switch (button.Tag as string)
            {
                case "ops":
                    cRegelType = '%';
                    break;
                case "opset":
                    cRegelType = '^';
                    break;
                case "opsvb":
                    cRegelType = '$';
                    break;
                case "opsvp":
                    cRegelType = 'A';
                    break;
                case "algc":
                    cRegelType = '.';
                    break;
                case "alge":
                    cRegelType = '\\';
                    break;
                case "tott":
                    cRegelType = '+';
                    break;
                case "tots":
                    cRegelType = '/';
                    break;
                case "tot":
                    cRegelType = '*';
                    break;
                case "btwgg":
                    cRegelType = '0';
                    break;
                case "btwgh":
                    cRegelType = '2';
                    break;
                case "btwgl":
                    cRegelType = '1';
                    break;
                case "btwbt":
                    cRegelType = '3';
                    break;
                case "btwh":
                    cRegelType = 'h';
                    break;
                case "btwl":
                    cRegelType = 'l';
                    break;
                default:
                    return;
            }
            string strStuurCode = BBgrBladFunctieRegel.GeefStuurcode(cRegelType);
            // Refresh and recolouring only happen when VeldString reports success, so a rejected
            // value leaves the view unchanged.
            if (bladTabel.VeldString(iKolomBegr, iRegel, strStuurCode))
            {
                this._TradBegrChild.Verversen(ETeVerversen.Alles);

                // Runs after the full refresh and reapplies the active-row colour at the same row
                // index.
                grid.ToonAktieveRijKleur(iRegel);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            // The flag is set before the base class raises Enter, and in OnLeave it is cleared
            // only after Leave has been raised.
            _client.FocusNaarRibbon = true;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            _client.FocusNaarRibbon = false;
        }

        #endregion //Methods

    }
}
