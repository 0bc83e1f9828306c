/*
 * Shows a bar of buttons that set the row type of the active row in the child's _UcMeetstaat grid.
 * Assigning _TradBegrChild colours each button from the active grid's layout for one row-type
 * character. A click maps the button's Tag to that same character, writes it into column 0 of the
 * current row and refreshes the grid. Entering the control sets FocusNaarRibbon, and leaving it
 * clears the flag and hands focus back to _UcMeetstaat.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;
using TalviNix.UI.Brink;
using TalviNix.UI.Begroting;

namespace TalviNix.UI.Modulen.Meten
{
  public partial class BTucMetenRegeltypes : BUserControl
  {
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();

    private BTabelOpmaak           m_Opmaak;
    private BTradBegrChild         m_BegrChild;

    public BTradBegrChild _TradBegrChild
    {
      get { return m_BegrChild; }
      set { m_BegrChild = value; KnoppenInstellen(); }
    }

    public BTucMetenRegeltypes(bool visible)
    {
      InitializeComponent();
      Visible = visible;
    }

    private void KnoppenInstellen()
    {
      if (_TradBegrChild == null || _TradBegrChild._ActieveGrid == null) return;

      BTabelOpmaak opmaak = _TradBegrChild._ActieveGrid._Opmaak;
      // Colours are redone only when the layout object differs from the last one used, and a null
      // layout keeps the previous colours.
      if (opmaak != null && opmaak != this.m_Opmaak)
      {
        this.m_Opmaak = opmaak;

        KleurButton('*', this.m_buttonTot);
        KleurButton('#', this.m_buttonEltNiv1);
        KleurButton('+', this.m_buttonEltNiv2);
        KleurButton('&', this.m_ButtonEltNiv3);
        KleurButton(' ', this.m_buttonRknInv);
        KleurButton('?', this.m_buttonRknVlp);
      }
    }

    private void KleurButton(char rijsoort, Button button)
    {
      // A row type missing from the layout leaves the button as it is, and a missing colour
      // property falls back to the system control colours.
      BOpmaakRijSoort opmaakRijsoort = this.m_Opmaak?.GeefRijSoort(rijsoort, false);
      if (opmaakRijsoort != null)
      {
        BTGE_Kleur eigenschap = opmaakRijsoort._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelBackgroundKolom) as BTGE_Kleur;
        button.BackColor = eigenschap != null ? eigenschap._Waarde : SystemColors.Control;
        eigenschap = opmaakRijsoort._Eigenschappen.GeefGridEigenschap(EgsID.KleurRegelForegroundKolom) as BTGE_Kleur;
        button.ForeColor = eigenschap != null ? eigenschap._Waarde : SystemColors.ControlText;
      }
    }

    private void m_button_Click(object sender, EventArgs e)
    {
      if (!(sender is Button button)) return;

      if (this._TradBegrChild == null || this._TradBegrChild._ActieveGrid == null) return;

      BucBegrMeetstaat meetstaat = _TradBegrChild._UcMeetstaat;
      if (!meetstaat.Focused)
        meetstaat.Focus();

      BMeetstaat metStaat = meetstaat.Meetstaat;
      BucGrid    telwGrid = meetstaat.GegGrid;
      if (telwGrid != null && metStaat != null)
      {
        int telwTab = 0;
        int rij = telwGrid.BGetActiveRowIndex();
        // A negative index means there is no active row, so nothing is written.
        if (rij >= 0)
        {
          string rijSoortTeken = null;

          // These characters match those in KnoppenInstellen, so each button is coloured like the
          // row type it sets. An unknown Tag leaves rijSoortTeken null, and the click does
          // nothing.
          switch (button.Tag as string)
          {
            case "elttot":
              rijSoortTeken = "*";
              break;
            case "eltniv1":
              rijSoortTeken = "#";
              break;
            case "eltniv2":
              rijSoortTeken = "+";
              break;
            case "eltniv3":
              rijSoortTeken = "&";
              break;
            case "rkninv":
              rijSoortTeken = " ";
              break;
            case "rknvlp":
              rijSoortTeken = "?";
              break;
          }

          if (rijSoortTeken != null)
          {
            // The grid is refreshed and the row recoloured only when VeldString returns true.
            if (((TalviNix.Interfaces.IFCTabel)metStaat).VeldString(telwTab, rij, rijSoortTeken))
            {
              _TradBegrChild._UcMeetstaat.Verversen(ETeVerversen.Alles);
              telwGrid.ToonAktieveRijKleur(rij);
            }
          }
        }
      }
    }

    protected override void OnEnter(EventArgs e)
    {
      _client.FocusNaarRibbon = true;
      base.OnEnter(e);
    }

    protected override void OnLeave(EventArgs e)
    {
      base.OnLeave(e);
      _client.FocusNaarRibbon = false;
      if (_TradBegrChild?._UcMeetstaat != null)
      {
        _TradBegrChild._UcMeetstaat.Focus();
      }
    }
  }
}
