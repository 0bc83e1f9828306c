/*
 * Prints the offer comparison table, optionally after a Voorblad, and splits it into narrower
 * blocks when the offer columns do not fit across the page. BeperkAantalKolommen works out how
 * many whole offers fit next to the other columns. OpmaakAanpassen builds the layout for the next
 * block. PrintSpiegelRegels stacks blocks and the parts that VolgendeOnderdeel supplies down the
 * pages. m_MinOfferteIndex links these three methods: it holds the first offer of the next block,
 * or zero when no split is pending. BewaarToestand saves it together with the rest of the page
 * state.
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
  /// Benodigde gegevens om de data van het onderdeel BPrintOfferteSpiegel af te drukken. 
  /// </summary>
  public class BPrintOfferteSpiegel : BPrintDoc
  {
    /// <summary>
    /// Bit in m_PrintOnderdelen for the comparison rows; it must differ from c_PrintVoorblad.
    /// </summary>
    private const int   c_PrintSpiegels = 8;
    /// <summary>
    /// Vertical gap added between two tables on the same page.
    /// </summary>
    private const float c_Ruimte        = 12;

    private readonly BOfferteSpiegelAfdrukgegevens m_Afdrukgegevens;
    private bool                                   m_InitPrintRegels;
    private int                                    m_PrintOnderdelen; 
    
    private int m_AantalOffertes;
    /// <summary>
    /// Columns per offer, read from the layout in OpmaakAanpassen.
    /// </summary>
    private int m_AantalBasisOffertekolommen; 
    /// <summary>
    /// Column count of the full layout, set only when a layout is built with m_MinOfferteIndex at
    /// zero.
    /// </summary>
    private int m_AantalOpmaakkolommen;
    private int m_AantalPassendeOffertes; 
    /// <summary>
    /// Zero means no block split is pending; otherwise the first offer of the next column block.
    /// </summary>
    private int m_MinOfferteIndex;
       
    #region Constructors.

    /// <summary>
    /// Constructor.
    /// </summary>
    public BPrintOfferteSpiegel(BOfferteSpiegelAfdrukgegevens afdrukgegevens, IWin32Window owner)
      : base(afdrukgegevens._OfferteSpiegelTabel, owner, false)
    {
      m_Afdrukgegevens     = afdrukgegevens;
      _OpmaakNaam          = afdrukgegevens._OpmaakNaam;
      _KopVoetBestandNaam   = afdrukgegevens._Kopvoetbestand;
      if( _KopVoetBestandNaam.Length > 20 )
        _KopVoetBestandNaam = _KopVoetBestandNaam.Substring(0,20);
      _Kader               = true; // We willen een tabelkader om de tabel.
      _VasteBreedte        = true;
    }

    /// <summary>
    /// Bewaar printopties.
    /// </summary>
    public override void BewaarPrintOpties()
    {
      m_Afdrukgegevens.BewaarPrintOpties();
    }

    #endregion

    #region BPrintDoc members.

    #region Event procedures.

    public override void BijBeginPrint(object sender, CancelEventArgs pea)
    {
      // All run state, including the options object, is reset here, so a repeated print starts
      // again from the Voorblad and the first offer.
      m_Afdrukgegevens.Reset();
      m_PrintOnderdelen = c_PrintSpiegels | c_PrintVoorblad;
      m_InitPrintRegels = true; 
      m_MinOfferteIndex = 0;
      
      base.BijBeginPrint(sender, pea);
    }

    #endregion
      
    #region Private overrride members.

    /// <summary>
    /// Print de offertespiegelpagina.
    /// </summary>
    /// <returns><c>False</c> als er meer afgedrukt moet worden.</returns>
    protected override bool PrintPagina(Graphics graphics)  
    {
      if( (m_PrintOnderdelen & c_PrintVoorblad) != 0 )
      {
        m_PrintOnderdelen &= ~c_PrintVoorblad;
        // Without a Voorblad section, the same call goes straight on to the first content page.
        if( !m_PrintKopVoet.HeeftSectie(Sectie.Voorblad, graphics) )
          PrintPagina(graphics);
        if( m_PrintPagina )
          m_PrintKopVoet.PrintVoorblad(graphics); 
      }
      else
      {
        Koptekst(graphics);

        Boolean eindPrint = false;
        do
        {
          if( (m_PrintOnderdelen & c_PrintSpiegels) != 0 )
          {
            if( PrintSpiegelRegels(graphics) )
              m_PrintOnderdelen &= ~c_PrintSpiegels;
            else
              eindPrint = true;
          }
        } while( m_PrintOnderdelen != 0 && !eindPrint );

        Voettekst(graphics);
      }
      return m_PrintOnderdelen == 0;
    }

    protected override IROTabel GeefTabel(out String opmaakNaam)
    {
      // The base is called only to fill opmaakNaam; the table returned is always the options
      // object's comparison table.
      base.GeefTabel(out opmaakNaam);
      return m_Afdrukgegevens._OfferteSpiegelTabel;
    }

    protected override void OpmaakAanpassen(ref BTabelOpmaak opmaak)
    {
      // Recomputed on every layout build, because BeperkAantalKolommen divides by it.
      m_AantalBasisOffertekolommen = BOfferteSpiegelTabel.GeefAantalBasisOfferteKolommen(opmaak);
      if( m_MinOfferteIndex != 0 )
      {
        // Covers the offers from m_MinOfferteIndex on and moves the index past them: with index 2
        // and 2 offers fitting, the block holds offers 2 and 3 and the index becomes 4.
        opmaak               = m_Afdrukgegevens._OfferteSpiegelTabel.MaakSpiegelOpmaak(opmaak, m_MinOfferteIndex, m_MinOfferteIndex+m_AantalPassendeOffertes-1);
        m_MinOfferteIndex   += m_AantalPassendeOffertes; 
      }
      else
      {
        opmaak               = m_Afdrukgegevens._OfferteSpiegelTabel.MaakSpiegelOpmaak(opmaak);
        // The full column count is kept for the arithmetic in BeperkAantalKolommen.
        m_AantalOpmaakkolommen = opmaak.AantalKolommen();
      }
    }

    // Aantal kolommen aanpassen.
    protected override Int32 BeperkAantalKolommen(Int32 aantalKolommen, out Boolean geefMelding)
    {
      BOfferteSpiegelTabel offerteSpiegelTabel = m_Afdrukgegevens._OfferteSpiegelTabel;
      m_AantalOffertes = offerteSpiegelTabel.GeefAantalOffertes();
      // Without offers or per-offer columns, the width is returned unchanged and geefMelding is
      // set to true.
      if( m_AantalOffertes != 0 && m_AantalBasisOffertekolommen != 0 )
      {
        int defaultKolommen = m_AantalOpmaakkolommen - m_AantalOffertes * m_AantalBasisOffertekolommen;
        // Example: 20 layout columns with 5 offers of 3 columns leave 5 other columns. With room
        // for 12 columns, (12-5)/3 = 2 offers fit and 5+2*3 = 11 is returned; integer division
        // drops the leftover column.
        m_AantalPassendeOffertes = (aantalKolommen - defaultKolommen)/m_AantalBasisOffertekolommen; 
        // When not even one offer fits, a message is shown and only the non-offer columns are
        // returned.
        if( m_AantalPassendeOffertes <= 0 )
        {
          MessageBox.Show(ProjectResources.TRD12191, ProjectResources.TRD121910);
          geefMelding = false;
          return defaultKolommen;
        }
        geefMelding = false; // Voorkom melding bij beperken.
        // The next block starts at the first offer that did not fit.
        m_MinOfferteIndex   = m_AantalPassendeOffertes; 
        return defaultKolommen + m_AantalPassendeOffertes * m_AantalBasisOffertekolommen;
      }
      geefMelding = true;
      return aantalKolommen;
    }

    #endregion

    #region Help procedures.

    private bool PrintSpiegelRegels(Graphics graphics)
    {
      if( m_InitPrintRegels )
      {
        m_InitPrintRegels = false;
        InitPrintRegels();
        VolgendeRegel();
      }
      Boolean eindPrint = false;
      // Adds tables one below another until the page is full.
      while( !IsPaginaVol(true) )
      {
        // False means the page filled in the middle of a table; the rest follows on the next page.
        if( !PrintRegels(graphics, true) )
          return false;
        bool partPrint = true;
        // More offers remain, so _Opmaak is cleared and the next table is set up afresh for the
        // following block.
        if( m_MinOfferteIndex != 0 && m_MinOfferteIndex < m_AantalOffertes )
        {
          _Opmaak = null;
          partPrint = false; 
        }
        else
        {
          // All blocks are done, so the loop moves to the next part. With _OnderdeelPerPagina that
          // part is set up, but the page ends here. With no part left, the loop breaks.
          if( m_Afdrukgegevens.VolgendeOnderdeel() )
          {
            m_MinOfferteIndex = 0; 
            partPrint = false;
            if( m_Afdrukgegevens._OnderdeelPerPagina )
            {
              eindPrint = true;  
              _Opmaak   = null;
            }
          }
        }
        if( partPrint)
          break;
        InstellenTabel();
        m_Y += c_Ruimte;
        InitPrintRegels();
        VolgendeRegel();
        // When the next table's column header no longer fits above the bottom margin, the page
        // ends and that table starts on the following page.
        if( m_Y + _KolomKopHoogte >= m_KopVoetMarge.Bottom )
          eindPrint = true;
        if( eindPrint )
          return false;
      }
      return true;
    }

    protected override string VertaalKopVoetWaarde(string variabele)
    {
      string waarde = m_Afdrukgegevens.VertaalKopVoetWaarde(variabele);
      // A null or empty answer falls back to the base translation.
      return String.IsNullOrEmpty(waarde) ? base.VertaalKopVoetWaarde(variabele) : waarde;
    }

    #endregion

    #endregion

    #region BPrintDocToestand members.

    #region BPrintOfferteSpiegelToestand class.

    public class BPrintOfferteSpiegelToestand : BPrintDocToestand
    {
      public int _PrintOnderdelen { get; set; }
      public Boolean _InitPrintRegels { get; set; } 
      public int _MinOfferteIndex { get; set; }
    }

    #endregion

    /// <summary>
    /// Herstel toestand.
    /// </summary>
    /// <param name="printDocToestand">BPrintOfferteSpiegelToestand.</param>
    public override void HerstelToestand(BPrintDocToestand printDocToestand)
    {
      // Any other state type is ignored completely, base state included.
      BPrintOfferteSpiegelToestand toestand = printDocToestand as BPrintOfferteSpiegelToestand;
      if( toestand != null )
      {
        base.HerstelToestand(toestand);
        m_PrintOnderdelen = toestand._PrintOnderdelen;
        m_InitPrintRegels = toestand._InitPrintRegels;
        m_MinOfferteIndex = toestand._MinOfferteIndex;
      }
    }

    /// <summary>
    /// Bewaar toestand.
    /// </summary>
    /// <returns>BPrintOfferteSpiegelToestand.</returns>
    public override BPrintDocToestand BewaarToestand()
    {
      BPrintOfferteSpiegelToestand printDocToestand = new BPrintOfferteSpiegelToestand();
      printDocToestand._PrintOnderdelen = m_PrintOnderdelen;
      printDocToestand._InitPrintRegels = m_InitPrintRegels; 
      // All three fields are needed to resume in the same part and the same column block.
      printDocToestand._MinOfferteIndex = m_MinOfferteIndex; 
      BewaarToestand(printDocToestand);
      return printDocToestand;
    }

    #endregion
  }
}
