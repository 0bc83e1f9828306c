/*
 * Lets the user choose how the offer overview is printed: the current or another layout, the
 * _Kopvoetbestand, whether the niet-gedekt total line is included, and the printer. The
 * constructor fills the controls from the options object it is given. The OK handler writes the
 * choices back to that same object before the base OK handling runs. The printer is chosen through
 * the print dialog reached via BChild, and the AfdrukType decides whether that dialog offers a
 * page range.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using TalviNix.BL;
using TalviNix.UI.Brink;
using TalviNix.UI.Begroting.Afdrukken;
using static TalviNix.UI.Brink.BPrintDoc;

namespace TalviNix.UI.Modulen.Offertespiegel
{
  public partial class BPrintOfferteOverzichtDlg : BOkCancelDialog
  {
    private readonly BOfferteOverzichtAfdrukgegevens m_OfferteOverzichtAfdrukgegevens;
    private readonly BOpmaakComboSchilder m_OpmaakComboSchilder;
    private readonly AfdrukType m_AfdrukType;

    #region Constructors.

    public BPrintOfferteOverzichtDlg()
    {
      InitializeComponent();
      // Data-binds the layout combo to the other-layout radio button, so the combo follows that
      // button's state without extra event handlers.
      m_cbxOpmaak.DataBindings.Add(c_PropertyEnabled, m_rbtAndereOpmaak, c_MemberChecked);
    }

    public BPrintOfferteOverzichtDlg(BOfferteOverzichtAfdrukgegevens offerteOverzichtAfdrukgegevens, AfdrukType afdrukType)
      : this()
    {
      m_OfferteOverzichtAfdrukgegevens = offerteOverzichtAfdrukgegevens;
      m_AfdrukType = afdrukType;

      var opmaakSjablonen = m_OfferteOverzichtAfdrukgegevens._OpmaakSjablonen;
      m_OpmaakComboSchilder = new BOpmaakComboSchilder(m_cbxOpmaak, opmaakSjablonen);
      m_OpmaakComboSchilder.VulComboBox(null, true);
      if( m_OfferteOverzichtAfdrukgegevens._AndereOpmaak )
      {
        m_rbtAndereOpmaak.Checked = true;
        // The saved layout name is looked up only when another layout was chosen last time.
        m_OpmaakComboSchilder.ZoekOpmaakNaam(m_OfferteOverzichtAfdrukgegevens._OpmaakNaam);
      }
      else
        m_rbtHuidigeOpmaak.Checked = true;

      // The TRGeen item is added first and stays even when no files are returned; in that case no
      // item is selected.
      cbxKopvoetbestand.Items.Add(ProjectResources.TRGeen);
      string[] kopvoetbestanden = m_OfferteOverzichtAfdrukgegevens.GeefKopvoetbestanden();
      if( kopvoetbestanden != null )
      {
        cbxKopvoetbestand.Items.AddRange(kopvoetbestanden);
        // A saved name is matched without regard to case and the list's own spelling is selected:
        // saved KOP1 selects the item Kop1. When nothing matches, TRGeen is selected.
        String selectedItem = ZoekSelectedItem(kopvoetbestanden, m_OfferteOverzichtAfdrukgegevens._Kopvoetbestand, ProjectResources.TRGeen);
        cbxKopvoetbestand.SelectedItem = selectedItem;
      }
      m_cbxNietGedektotaalOpnemen.Checked = m_OfferteOverzichtAfdrukgegevens._NietGedektTotaalregel;

      ZetPrinterNaam();
    }

    /// <summary>
    /// Returns the first list entry equal to the setting when case is ignored, or defaultKeuze when
    /// the list is null, the setting is null or empty, or nothing matches.
    /// </summary>
    public static String ZoekSelectedItem(String[] keuzelijst, String ingesteldeKeuze, String defaultKeuze)
    {
      if( keuzelijst != null && !String.IsNullOrEmpty(ingesteldeKeuze) )
      {
        foreach( String bestandsnaam in keuzelijst )
        {
          if( String.Compare(bestandsnaam, ingesteldeKeuze, StringComparison.OrdinalIgnoreCase) == 0 )
            return bestandsnaam;
        }
      }
      return defaultKeuze;
    }

    #endregion

    #region Event procedures.

    private void cm_AfdrukkenOk_Click(object sender, EventArgs e)
    {
      m_OfferteOverzichtAfdrukgegevens._NietGedektTotaalregel = m_cbxNietGedektotaalOpnemen.Checked;
      if( m_rbtAndereOpmaak.Checked )
        m_OfferteOverzichtAfdrukgegevens.AndereOpmaak(m_OpmaakComboSchilder.GeselecteerdeOpmaak());
      else
        m_OfferteOverzichtAfdrukgegevens._AndereOpmaak = false;
      // Choosing TRGeen stores that item's text as the file name.
      m_OfferteOverzichtAfdrukgegevens._Kopvoetbestand = cbxKopvoetbestand.SelectedItem as string;
      // The options are written back before the base OK handling runs.
      Cm_Ok_Click(sender, e);
    }

    private void PrinterKiesPrinter_Click(object sender, EventArgs e)
    {
      if ( m_AfdrukType == AfdrukType.PdfExportSpecial )
      {
        // The 1 to 9999 range is set only when page selection is first switched on, so a range
        // chosen on an earlier click is kept.
        if( !BChild._PrintDialog.AllowSomePages )
        {
          BChild._PrintDialog.AllowSomePages       = true;
          BChild._PrintDialog.PrinterSettings.FromPage =
            BChild._PrintDialog.PrinterSettings.MinimumPage = 1;
          BChild._PrintDialog.PrinterSettings.ToPage =
            BChild._PrintDialog.PrinterSettings.MaximumPage = 9999;
        }
      }
      else
      {
        // Every other print type gets no page selection.
        if( BChild._PrintDialog.AllowSomePages )
          BChild._PrintDialog.AllowSomePages = false;
      }
      // Cancelling the printer dialog leaves the label showing the previous printer.
      if( BChild._PrintDialog.ShowDialog() == DialogResult.OK )
        ZetPrinterNaam();
    }

    private void ZetPrinterNaam()
    {
      String name = BChild._PrintDialog.PrinterSettings.PrinterName;
      // The default printer is shown with TRStandaard in parentheses after its name.
      if( BChild._PrintDialog.PrinterSettings.IsDefaultPrinter )
        name = name + " (" + ProjectResources.TRStandaard + ")";

      m_lblPrinterNaam.Text = name;
    }

    #endregion
  }
}
