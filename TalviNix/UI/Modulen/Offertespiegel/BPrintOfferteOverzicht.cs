/*
 * Prints the offer overview table through the BPrintDoc page machinery, with an optional Voorblad
 * page first. The options object passed to the constructor supplies the table, layout name and
 * _Kopvoetbestand, decides which cells are marked, translates KopVoet variables and stores the
 * print options. A bitmask of pending parts drives PrintPagina: BijBeginPrint sets it for each
 * run, and every page call clears parts as they finish. BewaarToestand and HerstelToestand save
 * and restore that mask together with the base state.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Offertespiegel
{
  /// <summary>
  /// Benodigde gegevens om de data van het onderdeel Offerteoverzicht af te drukken. 
  /// </summary>
  public class BPrintOfferteOverzicht : BPrintDoc
  {
    /// <summary>
    /// Bit in m_PrintOnderdelen for the table rows; it must differ from c_PrintVoorblad, or
    /// clearing one part would also clear the other.
    /// </summary>
    private const int c_PrintOverzicht   = 8;

    private readonly BOfferteOverzichtAfdrukgegevens m_Afdrukgegevens;
    /// <summary>
    /// Bitmask of parts still to print in this run; zero means the document is complete.
    /// </summary>
    private int                                      m_PrintOnderdelen; 
       
    #region Constructors.

    /// <summary>
    /// Constructor.
    /// </summary>
    public BPrintOfferteOverzicht(BOfferteOverzichtAfdrukgegevens afdrukgegevens, IWin32Window owner)
      : base(afdrukgegevens._PrintTabel, owner, true)
    {
      m_Afdrukgegevens     = afdrukgegevens;
      _OpmaakNaam          = afdrukgegevens._OpmaakNaam;

      _KopVoetBestandNaam  = afdrukgegevens._Kopvoetbestand;
      // Names longer than 20 characters keep only their first 20; the name must not be null, since
      // Length is read.
      if( _KopVoetBestandNaam.Length > 20 )
        _KopVoetBestandNaam = _KopVoetBestandNaam.Substring(0,20);

      _Kader               = true; // We willen een tabelkader om de tabel.
    }

    public override void BewaarPrintOpties()
    {
      m_Afdrukgegevens.BewaarPrintOpties();
    }

    #endregion

    #region BPrintDoc members.

    #region Event procedures.

    public override void BijBeginPrint(object sender, CancelEventArgs pea)
    {
      // Set again on every print run, so a repeated print starts with the Voorblad and the rows
      // both pending.
      m_PrintOnderdelen = c_PrintOverzicht | c_PrintVoorblad;
             
      base.BijBeginPrint(sender, pea);
    }

    #endregion
      
    #region Private overrrides.

    /// <summary>
    /// Print de overzichtspagina.
    /// </summary>
    /// <returns><c>False</c> als er meer afgedrukt moet worden.</returns>
    protected override bool PrintPagina(Graphics graphics)  
    {
      // The Voorblad uses a page call of its own, and its bit is cleared first, so the next call
      // moves on to the rows even when no Voorblad is printed.
      if( (m_PrintOnderdelen & c_PrintVoorblad) != 0 )
      {
        m_PrintOnderdelen &= ~c_PrintVoorblad;
        // A Voorblad is printed only when printing is on, a KopVoet definition exists and it has a
        // Voorblad section.
        if( m_PrintPagina && m_PrintKopVoet != null 
        &&  m_PrintKopVoet.HeeftSectie(Sectie.Voorblad, graphics) )
          m_PrintKopVoet.PrintVoorblad(graphics); 
      }
      else
      {
        Koptekst(graphics);

        Boolean eindPrint = false;
        // Runs until every pending part is done or PrintOverzichtRegels reports a full page;
        // either way Koptekst and Voettekst frame the page once.
        do
        {
          if( (m_PrintOnderdelen & c_PrintOverzicht) != 0 )
          {
            if( PrintOverzichtRegels(graphics) )
              m_PrintOnderdelen &= ~c_PrintOverzicht;
            else
              eindPrint = true;
          }
        } while( m_PrintOnderdelen != 0 && !eindPrint );

        Voettekst(graphics);
      }
      // Because the row bit is still set after the first call, that call returns false.
      return m_PrintOnderdelen == 0;
    }

    #endregion

    #region Help procedures.

    private bool PrintOverzichtRegels(Graphics graphics)
    {
      // Bit 8 of m_Init marks the row cursor as set up, so InitPrintRegels and VolgendeRegel run
      // only while that bit is clear; later pages continue where PrintRegels stopped.
      if( (m_Init & 8) == 0 )
      {
        m_Init |= 8;
        InitPrintRegels();
        VolgendeRegel();
      }
      // True when every row is printed, false when the page filled first.
      return PrintRegels(graphics, true);
    }

    protected override EMarkering BepaalWaardeMarkering(int tabelKolomNr, int rijNr)
    {
      return m_Afdrukgegevens.MarkeerWaarde(tabelKolomNr, rijNr) ? EMarkering.RondeHaakjes : EMarkering.Geen;
    }

    protected override string VertaalKopVoetWaarde(string variabele)
    {
      string waarde = m_Afdrukgegevens.VertaalKopVoetWaarde(variabele);
      // A null or empty answer from the options object falls back to the base translation, so only
      // the variables it knows are overridden.
      return String.IsNullOrEmpty(waarde) ? base.VertaalKopVoetWaarde(variabele) : waarde;
    }

    #endregion

    #endregion

    #region BPrintDocToestand members.

    public class BPrintOfferteOverzichtToestand : BPrintDocToestand
    {
      public int _PrintOnderdelen { get; set; }
    }


    /// <summary>
    /// Herstel toestand met parameter BPrintOfferteOverzichtToestand.
    /// </summary>
    /// <param name="printDocToestand">De toestand die gebruikt wordt.</param>
    public override void HerstelToestand(BPrintDocToestand printDocToestand)
    {
      // Any other state type is ignored completely, base state included.
      BPrintOfferteOverzichtToestand toestand = printDocToestand as BPrintOfferteOverzichtToestand;
      if( toestand != null )
      {
        base.HerstelToestand(toestand);
        m_PrintOnderdelen = toestand._PrintOnderdelen;
      }
    }

    /// <summary>
    /// Bewaar toestand.
    /// </summary>
    /// <returns>BPrintOfferteOverzichtToestand.</returns>
    public override BPrintDocToestand BewaarToestand()
    {
      BPrintOfferteOverzichtToestand printDocToestand = new BPrintOfferteOverzichtToestand();
      printDocToestand._PrintOnderdelen = m_PrintOnderdelen;
      BewaarToestand(printDocToestand);
      return printDocToestand;
    }

    #endregion
  }
}
