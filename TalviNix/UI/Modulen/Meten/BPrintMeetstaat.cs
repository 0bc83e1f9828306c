/*
 * Prints a budget's rows together with their measurement sheets (meetstaten) as a paged document,
 * building on BPrintDoc. The base print loop calls PrintPagina once per page; it prints an
 * optional cover page, then the header, as many items as fit, and the footer. VolgendeRegel picks
 * the next item from the current item kind, the structure index, the current sheet and its row
 * number. It switches the base table between the budget table and the sheet's own table. A two-row
 * array records each printed sheet and its page, so every sheet prints once and later budget rows
 * can show a page reference.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Meten;

public class BPrintMeetstaat: BPrintDoc
{
	#region Constanten
	/// <summary>
	/// Height, in units, kept for one separator line drawn around a sheet header. The double height
	/// below holds the two lines drawn 2 units apart above a budget header.
	/// </summary>
	private const	float		c_EnkeleStreepHoogte= 3;		//In units
	private const	float		c_DubbeleStreepHoogte= 5;
	//
	private const	int			c_PrintMeetstaten=			0x80;
	private const	int			c_GroepeerBgrRegels=		0x100;
	private const	int			c_HoeveelheidVetAfdrukken=	0x200;
	private const	int			c_MtstAfdrStaand=			0x400;
	private const	int			c_MtstAfdrLiggend=			0x800;
	private const	int			c_MtstAfdrPrinter=			0x1000;
	//
	public enum EMeetstaatAfdrukken	{ Geen, SelectieBgr, SelectieMst, Alle}
	/// <summary>
	/// The numeric values of both enums are stored in the settings as ints. Meetstaat prints a
	/// budget row only when its sheet may be printed too.
	/// </summary>
	public enum EBgrRegelsAfdrukken	{ Geen, Meetstaat, Alle}
	/// <summary>
	/// Fallback header/footer file name, used when the setting holds no value.
	/// </summary>
	private const string c_voorbeeld = "voorbeeld";
	#endregion

	#region Members
	/// <summary>
	/// Chooses which sheets may print. The selection properties below only accept values that match
	/// this mode.
	/// </summary>
	EMeetstaatAfdrukken		m_MeetstaatAfdrukken;
	EBgrRegelsAfdrukken		m_BgrRegelsAfdrukken;
	//
	private		BBegrotingTabel						m_BegrotingTabel;
	/// <summary>
	/// Supplies the sheets: GeefMeetstaat, GeefMeetstaatId and LeesMeetstaat all go through this
	/// object.
	/// </summary>
	private		IBegroting							m_Begroting;
	private		IStructuur							m_Structuur;
	//
	private		int									m_StuIndex;
	/// <summary>
	/// m_StuIndex walks the structure, starting at 0 so the first increment reads index 1.
	/// m_MstIndex walks m_Meetstaten in the final pass for selected sheets and starts at -1.
	/// </summary>
	private		int									m_MstIndex;
	//
	private		int									m_PrintOnderdelen;
	/// <summary>
	/// The sheet that belongs to the current budget row, or the selected sheet being printed. It is
	/// null when the row has no sheet.
	/// </summary>
	private		BMeetstaat							m_Meetstaat;
	/// <summary>
	/// Row of m_Meetstaat being printed. -1 means no sheet rows are in progress.
	/// </summary>
	private		int									m_MeetstaatRegelNr;
	/// <summary>
	/// Page where the current sheet was printed, filled by GeefMeetstaatPagina. It is -1 when the
	/// sheet has not been printed yet or when the row has no sheet.
	/// </summary>
	private		int									m_MeetstaatPagina;
	/// <summary>
	/// Kind of the item now being measured and drawn. Onbekend only holds until the first item is
	/// chosen.
	/// </summary>
	private		EPrintItem							m_PrintItem;
	private		IList<BMeetstaat>					m_Meetstaten;
	private		BSelectie							m_BgrRegelSelectie;
	/// <summary>
	/// Row 0 holds sheet ids and row 1 the page each was printed on. Entries fill from the left,
	/// and the first zero id ends every search.
	/// </summary>
	private		int[,]								m_AfgedrukteMeetstaten;
	/// <summary>
	/// Structure index of the budget row that started a group. Values of 0 or below mean no group
	/// is in progress.
	/// </summary>
	private		int									m_GroepStuIndex;
	/// <summary>
	/// Set per budget row from table column 2. When true, KolomAfdrukken hides most value columns.
	/// </summary>
	private		bool								m_Passief;
	/// <summary>
	/// Per-column flags for the current sheet row, used to print linked quantities in bold.
	/// </summary>
	private		bool[]								m_MstRegelGekoppeldeKolommen;
	//
	private		Font								m_PaginaKolomFont;
	/// <summary>
	/// Becomes true once the column headings have been drawn on the current page. PrintPagina
	/// resets it at every new page.
	/// </summary>
	private		bool								m_PaginaKolomKoppen;
	#endregion

	#region Properties
	/// <summary>
	/// Set this before _Meetstaat, _Meetstaten or _BgrRegelSelectie: their setters silently drop
	/// the value when the mode does not match.
	/// </summary>
	public EMeetstaatAfdrukken	_MeetstaatAfdrukken{	get { return m_MeetstaatAfdrukken;} set { m_MeetstaatAfdrukken=value;}}
	public EBgrRegelsAfdrukken	_BgrRegelsAfdrukken{	get { return m_BgrRegelsAfdrukken;} set { m_BgrRegelsAfdrukken=value;}}
	//
	public BMeetstaat		    _Meetstaat{	set { if (m_MeetstaatAfdrukken == EMeetstaatAfdrukken.SelectieMst) { m_Meetstaten=new List<BMeetstaat> { value};}}}
	/// <summary>
	/// Only kept in SelectieMst mode. The single-sheet setter above wraps its value in a new
	/// one-item list.
	/// </summary>
	public IList<BMeetstaat>	_Meetstaten{ set { if (m_MeetstaatAfdrukken == EMeetstaatAfdrukken.SelectieMst) { m_Meetstaten = value;}}}
	/// <summary>
	/// True only when more than one sheet is selected. A null list or a single sheet gives false.
	/// </summary>
	public bool					_MeerdereMstGeselecteerd {get { return m_Meetstaten != null && m_Meetstaten.Count > 1; } }
	/// <summary>
	/// Only kept in SelectieBgr mode. The selection is checked against structure indexes in
	/// MagBgrRegelAfdrukken and MagMeetstaatAfdrukken.
	/// </summary>
	public BSelectie		    _BgrRegelSelectie { set { if (m_MeetstaatAfdrukken == EMeetstaatAfdrukken.SelectieBgr) { m_BgrRegelSelectie = value;}}}
	/// <summary>
	/// When set, all budget rows that share a sheet print together right before that sheet. It also
	/// turns off the page-reference column.
	/// </summary>
	public bool					_GroepeerBgrRegels{	get { return (m_PrintOpties & c_GroepeerBgrRegels) != 0;} 
													set { if (value) { m_PrintOpties|=c_GroepeerBgrRegels;} else	{ m_PrintOpties &=~c_GroepeerBgrRegels;}}}
	/// <summary>
	/// Prints linked quantities in bold, through HeeftAttentie.
	/// </summary>
	public bool					_HoeveelheidVetAfdrukken{	get { return (m_PrintOpties & c_HoeveelheidVetAfdrukken) != 0;} 
															set { if (value) { m_PrintOpties|=c_HoeveelheidVetAfdrukken;} else	{ m_PrintOpties &=~c_HoeveelheidVetAfdrukken;}}}
	/// <summary>
	/// The getter checks Staand before Liggend and falls back to VolgensPrinter when neither bit is
	/// set. The setter sets one bit and clears the other two.
	/// </summary>
	public EPrintOrienatie		_MtstAfdrukOptie{
														get {
															if((m_PrintOpties & c_MtstAfdrStaand) != 0)
															{
																return EPrintOrienatie.Staand;
															}
															else if((m_PrintOpties & c_MtstAfdrLiggend) != 0)
															{
																return EPrintOrienatie.Liggend;
															}
															return EPrintOrienatie.VolgensPrinter;
														}
														set {
															if(value == EPrintOrienatie.Staand)
															{
																m_PrintOpties |= c_MtstAfdrStaand;
																m_PrintOpties &= ~c_MtstAfdrLiggend;
																m_PrintOpties &= ~c_MtstAfdrPrinter;
															}
															else if(value == EPrintOrienatie.Liggend)
															{
																m_PrintOpties |= c_MtstAfdrLiggend;
																m_PrintOpties &= ~c_MtstAfdrStaand;
																m_PrintOpties &= ~c_MtstAfdrPrinter;
															}
															else
															{
																m_PrintOpties |= c_MtstAfdrPrinter;
																m_PrintOpties &= ~c_MtstAfdrStaand;
																m_PrintOpties &= ~c_MtstAfdrLiggend;
															}
														}	}
	/// <summary>
	/// The page-reference column appears only when budget rows are printed, grouping is off, and
	/// the selection is not exactly one sheet. A null list counts as not one sheet.
	/// </summary>
	private		bool					_PaginaKolom{			get { return ((m_Meetstaten == null || m_Meetstaten.Count != 1) && m_BgrRegelsAfdrukken != EBgrRegelsAfdrukken.Geen && !_GroepeerBgrRegels);}}
	/// <summary>
	/// BgrKop is a budget row that also draws the header block: the double line and, once per page,
	/// the column headings.
	/// </summary>
	private		bool					_IsBgrRegel{			get { return m_PrintItem==EPrintItem.BgrRegel || m_PrintItem==EPrintItem.BgrKop;}}
	private		bool					_IsMstRegel{			get { return m_PrintItem==EPrintItem.MstRegel || m_PrintItem==EPrintItem.MstKop;}}
	#endregion

	#region PrintDoc overerving
	/// <summary>
	/// Reads the saved print settings. An enum value outside its range falls back to Alle.
	/// </summary>
	public BPrintMeetstaat(BBegrotingUi begrotingUi,IWin32Window owner) : base( begrotingUi,	owner,false	)
	{	   	m_BegrotingTabel=			begrotingUi;
	   	m_Begroting=				begrotingUi._Begroting;
		m_Structuur=				begrotingUi._Structuur;
	   	_Document=					begrotingUi.Locatie();
		_OpmaakNaam=				_lanraVan.Print.MeetstaatOpmaakBegroting.Value?.TrimEnd() ?? String.Empty;
		// The sheet part flag and bit 2 are always ORed into the loaded options, so the sheet part
		// is always present whatever was saved.
		m_PrintOpties=				UpdatePrintOpties(_lanraVan.Print.MeetstaatPrintOpties.Value ?? 0)	|
                                        (2|c_PrintMeetstaten);
		m_KopVoetBestandNaam	=	_lanraVan.Print.MeetstaatKopvoetBestand.Value ?? c_voorbeeld;
		
		// A missing setting gives 3, which is EMeetstaatAfdrukken.Alle.
		int	afdrukken=	_lanraVan.Print.MeetstaatAfdrukken.Value ?? 3;
		if(afdrukken >= (int)EMeetstaatAfdrukken.Geen && afdrukken <= (int)EMeetstaatAfdrukken.Alle)
		{
			m_MeetstaatAfdrukken	=	(EMeetstaatAfdrukken) afdrukken;
		}
		else
		{
			m_MeetstaatAfdrukken	=	EMeetstaatAfdrukken.Alle;
		}
	
		// A missing setting gives 2, which is EBgrRegelsAfdrukken.Alle.
		int	regels=	_lanraVan.Print.MeetstaatBegrotingsRegels.Value ?? 2;
		if(regels >= (int)EBgrRegelsAfdrukken.Geen && regels <= (int)EBgrRegelsAfdrukken.Alle)
		{
			m_BgrRegelsAfdrukken	=	(EBgrRegelsAfdrukken) regels;
		}
		else
		{
			m_BgrRegelsAfdrukken	=	EBgrRegelsAfdrukken.Alle;
		}
	}
	
	/// <summary>
	/// Writes back the same five settings the constructor reads, as user values.
	/// </summary>
	public override	void BewaarPrintOpties()
	{
		_lanraVan.Print.MeetstaatOpmaakBegroting.SetValue(user: _OpmaakNaam);
		_lanraVan.Print.MeetstaatPrintOpties.SetValue( user: m_PrintOpties);
		_lanraVan.Print.MeetstaatKopvoetBestand.SetValue(user:m_KopVoetBestandNaam);
		_lanraVan.Print.MeetstaatAfdrukken.SetValue(           user:(int) m_MeetstaatAfdrukken);
		_lanraVan.Print.MeetstaatBegrotingsRegels.SetValue(    user:(int) m_BgrRegelsAfdrukken);
	}
	
	/// <summary>
	/// Copies only the cover-page bit (4) and the sheet bit from the options. PrintPagina clears
	/// each bit once its part is finished.
	/// </summary>
	public override	void	BijBeginPrint(object sender,System.ComponentModel.CancelEventArgs pea)
	{
		m_PrintOnderdelen=m_PrintOpties & (4 | c_PrintMeetstaten);
		_MargeOpvullen=false;
		base.BijBeginPrint(sender,pea);
	}
	
	public override void BijEindePrint(object sender, PrintEventArgs pea)
	{
		base.BijEindePrint(sender, pea);
	}
	#endregion

	#region PAGINA
	//	PrintPagina wordt aangeroepen door Windows. Hier moeten we dus kijken wat er op de huidige pagina
	//	moet komen en die gegevens moeten ook afgedrukt worden.
	private	readonly IBStatics	_statics = TalviNix.DependencyConfiguration.IoC.Resolve<IBStatics>();

	/// <summary>
	/// Returns true when no parts are left. The first call with bit 4 set prints only the cover
	/// page (when m_PrintPagina is true) and then clears the bit, so the content starts on the next
	/// page.
	/// </summary>
	protected override bool PrintPagina(Graphics graphics)
	{
		if ((m_PrintOnderdelen & 4) != 0)
		{
			if(m_PrintPagina)	//En als er wat te printen is op de pagina
			{	m_PrintKopVoet.PrintVoorblad(graphics);
			}
			m_PrintOnderdelen &=~4;
		}
		else
		{
			// A budget row that continues on a new page becomes BgrKop again, so the new page gets
			// its column headings.
			Koptekst(graphics);
			m_PaginaKolomKoppen=false;
			if(m_PrintItem==EPrintItem.BgrRegel)
			{
				m_PrintItem=EPrintItem.BgrKop;
			}
			bool	pag_full=false;
			// Only the sheet part is handled in this loop. The loop ends when that part is
			// finished or when PrintMeetstaten reports a full page.
			do
			{
				if((m_PrintOnderdelen & c_PrintMeetstaten) != 0)
				{
					if(PrintMeetstaten(graphics))
					{
						m_PrintOnderdelen &=~c_PrintMeetstaten;
					}
					else
					{
						pag_full=true;
					}
				}
			}
			while(m_PrintOnderdelen != 0 && !pag_full);
			Voettekst(graphics);
		}
		// For example, after the cover page m_PrintOnderdelen still holds the sheet bit, so false
		// is returned and another page follows.
		return (m_PrintOnderdelen == 0);
	}
	
	//	Hoeveelheden
	private	bool PrintMeetstaten(Graphics graphics)
	{
		// Runs the setup once per document, guarded by the sheet bit in m_Init. VolgendeRegel then
		// chooses the first item before PrintRegels starts.
		if((m_Init & c_PrintMeetstaten) == 0)
		{
			m_Init |= c_PrintMeetstaten;
			InitPrintMeetstaten(graphics);
			VolgendeRegel();
		}
		// PrintRegels returns true only when VolgendeRegel has nothing left. Otherwise the page is
		// full.
		return PrintRegels(graphics,false);
	}
	
	private	void InitPrintMeetstaten(Graphics graphics)
	{
		// With grouping on, a budget row is only printed together with its sheet, so Alle behaves
		// like Meetstaat.
		if(_GroepeerBgrRegels && m_BgrRegelsAfdrukken == EBgrRegelsAfdrukken.Alle)		//	Dat is dan gelijk de optie Meetstaat.
		{
						m_BgrRegelsAfdrukken	=	EBgrRegelsAfdrukken.Meetstaat;
		}
		if(_PaginaKolom)
		{
			if (m_PaginaKolomFont == null)
			{
				m_PaginaKolomFont = _Opmaak._Eigenschappen.MaakFont(true);
			}
			// Reserves room on the right for the reference label plus four digits. BepaalMarge
			// then recomputes the margins using that extra width.
			_ExtraRechterMarge = graphics.MeasureString(ProjectResources.TRA015108 + " 0000", m_PaginaKolomFont).Width;
			BepaalMarge(graphics);						//Tbv vaststelling van de _ExtraRechterMarge...
		}
		// This is the number of slots in the printed-sheets array. It holds at most this many
		// sheets, and BewaarMeetstaatPagina ignores any sheet beyond it.
		int		aantal = m_Begroting._Meetstaten.Count;
		switch(m_MeetstaatAfdrukken)
		{
		case EMeetstaatAfdrukken.SelectieBgr:	if(m_BgrRegelSelectie != null)
			{
				aantal		=	m_BgrRegelSelectie.GeefAantal();			//	Max.aantal meetstaten
			}
			break;
		case EMeetstaatAfdrukken.SelectieMst:	if(m_Meetstaten!=null)
			{
				aantal		=	m_Meetstaten.Count;							//	Max.aantal meetstaten
			}
			break;
		}
		// At least one slot, so the array scans in GeefMeetstaatPagina and BewaarMeetstaatPagina
		// have a column to read.
		if(aantal == 0)
		{
			aantal=1;
		}
		m_AfgedrukteMeetstaten	=	new int[2,aantal];
		// Bit 1 of m_Init makes the base column setup run only once.
		if((m_Init & 1) == 0)
		{
					m_Init |= 1;
			InitPrintRegels();
		}

		// These starting values make VolgendeRegel begin with the first structure row and no sheet
		// in progress.
		m_PrintItem	=	EPrintItem.Onbekend;
		m_StuIndex	=	0;
		m_MstIndex	=	-1;
		m_GroepStuIndex	=	-1;
		m_MeetstaatRegelNr=	-1;
	}
	
	/// <summary>
	/// Checks whether the given mode has something to print. Alle and Geen always give false.
	/// </summary>
	public	bool	SelectieAanwezig(EMeetstaatAfdrukken meetstaatAfdrukken)
	{
		switch(meetstaatAfdrukken)
		{
		case EMeetstaatAfdrukken.SelectieBgr:	return m_BgrRegelSelectie != null && !m_BgrRegelSelectie.IsLeeg();
		case EMeetstaatAfdrukken.SelectieMst:	return m_Meetstaten != null && m_Meetstaten.Count != 0;
		}
		return false;
	}

	/// <summary>
	/// Keeps the current mode when it has a selection. Otherwise it tries a budget-row selection,
	/// then a sheet selection, and falls back to Alle.
	/// </summary>
	public	EMeetstaatAfdrukken	VoorstelMeetstaatAfdrukken()
	{
		if(SelectieAanwezig(m_MeetstaatAfdrukken))
		{
			return m_MeetstaatAfdrukken;
		}
		else if(m_BgrRegelSelectie != null && !m_BgrRegelSelectie.IsLeeg())
		{
			return EMeetstaatAfdrukken.SelectieBgr;
		}
		else if(m_Meetstaten != null && m_Meetstaten.Count != 0)
		{
			return EMeetstaatAfdrukken.SelectieMst;
		}
		return EMeetstaatAfdrukken.Alle;
	}
	#endregion

	#region Printen kolombepaling
	//	Return false geeft aan dat alles is afgedrukt
	protected	override bool VolgendeRegel()
	{
		// Prepares the next item and returns true, or returns false when everything is printed.
		// The checks run in a fixed order: leftover text, the rest of a group, sheet rows, a sheet
		// still due after its budget row, the next structure rows, and finally selected sheets not
		// yet printed.
		m_RestTeksten=false;		//Vooraf gaan we ervan uit dat alles op 1 bgr-regel kan
		// A multi-line column that did not fit left its remainder in _RestTekst. The same row is
		// printed again, and PrintRegel then fills the text columns from these remainders.
		foreach(BPrintKolom kolom in m_PrintKolom)
		{
			if (kolom._RestTekst != null)
			{
				m_RestTeksten = true;
				if(m_PrintItem==EPrintItem.BgrRegel)
				{
					m_PrintItem=EPrintItem.BgrKop;
				}
				return true;
			}
		}
		// Prints the next budget row of the group that uses the same sheet. When none is left, the
		// group's sheet itself is printed.
		if(m_GroepStuIndex > 0)
		{
			if(BegrotingsRegelGroep())
			{
				BgrRegelAfdrukken(m_GroepStuIndex);
			}
			else
			{
				m_GroepStuIndex=-1;
				MeetstaatAfdrukken();
			}
            return true;
		}
		else if(_IsMstRegel)
		{
			// For example, a sheet with 3 rows: MeetstaatAfdrukken prints row 0 with the header,
			// and the next calls give rows 1 and 2. At 3 the method falls through to the structure
			// scan.
			if(++m_MeetstaatRegelNr < m_Meetstaat.AantalRijen())
			{
				m_RijNr=m_MeetstaatRegelNr;
				m_PrintItem=EPrintItem.MstRegel;
				MstRegelGekoppeldeKolommen();
				return true;
			}
			// No return here, so control goes on to the next structure row.
			m_MeetstaatRegelNr=-1;
		}
		else if((m_PrintItem != EPrintItem.Onbekend) && m_Meetstaat != null && MagMeetstaatAfdrukken() && !IsMeetstaatAfgedrukt())
		{
			// Without grouping, a budget row is printed first and its sheet directly after it on
			// the next call.
			MeetstaatAfdrukken();
			return true;
		}
		while(++m_StuIndex < m_Structuur._Aantal)		//Geheugenindex beginnend bij 1
		{
			m_Structuur.LeesBegrotingsRegel(m_StuIndex);
			IBegrotingsRegel	bgrRegel = m_Structuur[m_StuIndex]._Regel;
			m_Meetstaat=m_Begroting.GeefMeetstaat(bgrRegel);
			// Clears the page reference for rows without a sheet.
			if(m_Meetstaat == null) { m_MeetstaatPagina=-1; }
			bool	magMeetstaat=MagMeetstaatAfdrukken();
			bool	magBgrRegel=MagBgrRegelAfdrukken(bgrRegel,magMeetstaat);
			if(magMeetstaat && IsMeetstaatAfgedrukt())	//Er worden nooit 2 meetstaten afgedrukt
			{
				magMeetstaat=false;
			}
			// With grouping, only rows that have a printable, not yet printed sheet start a group.
			// Any other row is skipped, including later rows whose sheet already came with an
			// earlier group.
			if(_GroepeerBgrRegels)
			{
				if(magMeetstaat && magBgrRegel)
				{
					m_GroepStuIndex=m_StuIndex;
					BgrRegelAfdrukken(m_GroepStuIndex);
					return true;
				}
			}
			else
			{
				// Without grouping, a row that may not print can still let its sheet print alone,
				// for example under SelectieBgr with Meetstaat.
				if(magBgrRegel)
				{
					BgrRegelAfdrukken(m_StuIndex);
					return true;
				}
				else if(magMeetstaat)
				{
					MeetstaatAfdrukken();
					return true;
				}
			}
		}
		// Selected sheets that no budget row reached are printed here, after the whole structure.
		if(m_MeetstaatAfdrukken == EMeetstaatAfdrukken.SelectieMst && m_Meetstaten != null)
		{
			while(++m_MstIndex < m_Meetstaten.Count)			//Meetstaat moet afgedrukt worden
			{
				m_Meetstaat=m_Meetstaten[m_MstIndex];
				if(GeefMeetstaatPagina() < 0)
				{
					MeetstaatAfdrukken();
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Loads the sheet and switches the base table to it, using the model's print layout. Header
	/// and row 0 are then printed as a single MstKop item.
	/// </summary>
	private	void	MeetstaatAfdrukken()
	{										//Ga meetstaat lezen
		m_Begroting.LeesMeetstaat(m_Meetstaat);
		m_MeetstaatRegelNr=0;
		m_PrintItem=EPrintItem.MstKop;
		BTabelOpmaak presentatie=m_Meetstaat._Model.GeefPrintOpmaak();
		MstRegelGekoppeldeKolommen();
		AlternatieveTabel(m_Meetstaat,presentatie);
	}

	/// <summary>
	/// Switches back to the budget table. m_RijNr is the 0-based table row, so structure index 5
	/// reads table row 4. The kind becomes BgrKop unless the previous item was also a budget row.
	/// </summary>
	private	void	BgrRegelAfdrukken(int stuIndex)
	{
		OrigineleTabel();
		m_RijNr=stuIndex-1;
		m_PrintItem=(_IsBgrRegel ? EPrintItem.BgrRegel : EPrintItem.BgrKop );
		int	i;
		bool isLeeg;
		// Column 3 holds the row status and column 2 the passive flag. The empty flag is not used.
		i=m_BegrotingTabel.VeldInteger(3,m_RijNr,out isLeeg);
		m_Attentie = (i == (int)ERegelStatus.ATTENTIE);
		i=m_BegrotingTabel.VeldInteger(2,m_RijNr,out isLeeg);
		m_Passief = (i!= 0);
	}

	/// <summary>
	/// Rows marked NIET_AFDRUKKEN never print. In SelectieBgr mode the row must also be part of the
	/// selection. Geen always gives false.
	/// </summary>
	private	bool	MagBgrRegelAfdrukken(IBegrotingsRegel bgrRegel,bool magMeetstaat)
	{
		if(!bgrRegel.HeeftStatus(ERegelStatus.NIET_AFDRUKKEN))
		{
			if(m_MeetstaatAfdrukken != EMeetstaatAfdrukken.SelectieBgr || (m_BgrRegelSelectie != null && m_BgrRegelSelectie.Bevat(m_StuIndex)))
			{
				switch(m_BgrRegelsAfdrukken)
				{
				case EBgrRegelsAfdrukken.Meetstaat:
					return magMeetstaat;
				case EBgrRegelsAfdrukken.Alle:
					return true;
				}
			}
		}
		return false;
	}

	/// <summary>
	/// Calls GeefMeetstaatPagina, which also updates m_MeetstaatPagina.
	/// </summary>
	private	bool	IsMeetstaatAfgedrukt()
	{
		return(!(GeefMeetstaatPagina()== -1));
	}

	/// <summary>
	/// Null sheets never print. SelectieMst checks list membership, and SelectieBgr checks the
	/// current structure index.
	/// </summary>
	private	bool	MagMeetstaatAfdrukken()
	{
		if(m_Meetstaat != null)
		{
			switch(m_MeetstaatAfdrukken)
			{
			case EMeetstaatAfdrukken.Alle:			return true;
			case EMeetstaatAfdrukken.SelectieMst:	return m_Meetstaten != null && m_Meetstaten.Contains(m_Meetstaat);
			case EMeetstaatAfdrukken.SelectieBgr:	return m_BgrRegelSelectie != null && m_BgrRegelSelectie.Bevat(m_StuIndex);
			}
		}
		return false;
	}

	/// <summary>
	/// Scans the used slots and returns the stored page for the current sheet's id, or -1. For ids
	/// {7, 9, 0} with pages {2, 4, 0} and sheet id 9, it returns 4.
	/// </summary>
	private int	GeefMeetstaatPagina()
	{								//Kijk of meetstaat reeds is afgedrukt
		m_MeetstaatPagina=-1;
		for(int i=m_AfgedrukteMeetstaten.GetUpperBound(1),j=0 ; j <= i ; j++)
		{
			if(m_AfgedrukteMeetstaten[0,j] == 0)
			{
				break;
			}
			else if(m_AfgedrukteMeetstaten[0,j] == m_Meetstaat._Id)
			{
				m_MeetstaatPagina=m_AfgedrukteMeetstaten[1,j];
			}
		}
		return m_MeetstaatPagina;
	}

	//De 1e nieuwe afdruk
	private	void	BewaarMeetstaatPagina()
	{						
		// Stores the current sheet in the first free slot with the current page number. When all
		// slots are used, nothing is stored.
		for(int i=m_AfgedrukteMeetstaten.GetUpperBound(1),j=0 ; j <= i ; j++)
		{
			if(m_AfgedrukteMeetstaten[0,j] == 0)
			{
				m_AfgedrukteMeetstaten[0,j]=m_Meetstaat._Id;
				m_AfgedrukteMeetstaten[1,j]=_PaginaNr;	//Voor de pagina waarop het op de begroting staat
				break;
			}
		}
	}
	#endregion

	#region Kop- voettekst
	/// <summary>
	/// Budget data takes precedence, and the base lookup is used only when it yields null or empty.
	/// </summary>
	protected override string	VertaalKopVoetWaarde(string variabele)
	{
		string	waarde=m_BegrotingTabel.GeefBegrotingsGegeven(variabele);
		
		if(!string.IsNullOrEmpty(waarde))
		{
			return waarde;
		}
		return base.VertaalKopVoetWaarde(variabele);
	}
	#endregion

	#region Printen
	#region Printopmaak deel
	/// <summary>
	/// Searches forward from the current group position for the next printable row that uses the
	/// current sheet. It returns false at the end of the structure.
	/// </summary>
	private	bool	BegrotingsRegelGroep()
	{							//De eerste regel is Bgr_Regel = 0 maar structuur[1]
		if(m_GroepStuIndex <= 1)
		{
			m_GroepStuIndex=1;
		}
		while(++m_GroepStuIndex < m_Structuur._Aantal)
		{
			m_Structuur.LeesBegrotingsRegel(m_GroepStuIndex);
			IBegrotingsRegel	groepRegel=m_Structuur[m_GroepStuIndex]._Regel;
			if(m_Begroting.GeefMeetstaatId(groepRegel) == m_Meetstaat._Id	&& !groepRegel.HeeftStatus(ERegelStatus.NIET_AFDRUKKEN))
			{
				return true;
			}
		}
		return false;
	}
	#endregion

	#region Bepaling regel hoogte
	/// <summary>
	/// Returns the height the current item needs. Rows use the measured text height; header items
	/// add separator lines and, when needed, the column-heading height.
	/// </summary>
	protected	override	BPrintitemHoogte MeetRegel(float beschikbareHoogte,float maxHoogte,Graphics graphics)
	{
		// The page counts as empty when no height has been used yet. No separator line is then
		// added above a header.
		bool	paginaLeeg	=	(beschikbareHoogte == maxHoogte);
		float	regelHoogte	=	RegelHoogte();
		float	tekstHoogte	=	TekstHoogte(regelHoogte,graphics);
		float	printHoogte=0;
		switch(m_PrintItem)
		{
		case EPrintItem.BgrRegel:
		case EPrintItem.MstRegel:
			//
			//	Bepalen van de regelhoogte
			//
			if(beschikbareHoogte >= regelHoogte)
			{
				// Text taller than the remaining space is cut off at the available height.
				printHoogte	=	Math.Min(tekstHoogte,beschikbareHoogte);
			}
			else
			{
				// When not even one line fits, the full line height is returned, which is more
				// than is available.
				printHoogte=	regelHoogte;
			}
			break;

		case EPrintItem.BgrKop:
			printHoogte=	regelHoogte;
			if(!paginaLeeg)
			{
				printHoogte +=	c_DubbeleStreepHoogte;
			}
			if(!m_PaginaKolomKoppen)
			{
				printHoogte	+=	_KolomKopHoogte;
			}
			if(beschikbareHoogte >= printHoogte)
			{
				printHoogte =	Math.Min(printHoogte - regelHoogte + tekstHoogte, beschikbareHoogte);
			}
			break;
			
		case EPrintItem.MstKop:
			printHoogte =	c_EnkeleStreepHoogte + regelHoogte + c_EnkeleStreepHoogte + _KolomKopHoogte + regelHoogte;
			if(paginaLeeg)
			{
				printHoogte	-=c_EnkeleStreepHoogte;
			}
			if(beschikbareHoogte >= printHoogte)
			{
				printHoogte =	Math.Min(printHoogte - regelHoogte + tekstHoogte, beschikbareHoogte);
			}
			break;
		}
		return new BPrintitemHoogte{_Hoogte=	printHoogte};
	}
	#endregion

	#region Printen regel
	/// <summary>
	/// Budget rows never print the BgrImporteren column. Passive rows also hide columns that
	/// GegevenWijzigbaar reports as not changeable, and every Double column except
	/// BgrUitvragenLood.
	/// </summary>
	private	bool	KolomAfdrukken(int tabelKolomNr,EDatatype datatype)
	{
		bool	kolomAfdrukken	=	true;
		if(_IsBgrRegel)
		{
			// This holds the negation of GegevenWijzigbaar, so it is true for columns that cannot
			// be changed.
			bool	wijzigbaarWaarde	=	!BBegrotingsRegel.GegevenWijzigbaar(tabelKolomNr);
			BBegrotingsRegel.EGegeven begrotingsRegelWaarde=(BBegrotingsRegel.EGegeven)tabelKolomNr;
			if(begrotingsRegelWaarde== BBegrotingsRegel.EGegeven.BgrImporteren)
			{						//Bgr.imp wordt nooit afgedrukt
				kolomAfdrukken=false;
			}
			else if(m_Passief && (wijzigbaarWaarde || (datatype == EDatatype.Double && begrotingsRegelWaarde != BBegrotingsRegel.EGegeven.BgrUitvragenLood)))
			{
				kolomAfdrukken=	false;
			}
		}
		else if(_IsMstRegel)
		{
			if(tabelKolomNr==1)		//De _Geselecteerd-vlag niet printen
			{
				kolomAfdrukken=false;
			}
		}
		return kolomAfdrukken;
	}
	/// <summary>
	/// Draws the current item at yPos: separator lines and headings for header kinds, then every
	/// column of row rowNumber, then the page reference and grid lines.
	/// </summary>
	protected	override	void PrintRegel(BPrintitemHoogte printitemHoogte,float yPos,Graphics graphics,int rowNumber)
	{
		bool	reeksTitelRegel=false;
		// A negative row number draws nothing.
		if(rowNumber < 0)
		{
			return;
		}
		
		float	regelHoogte=printitemHoogte._Hoogte;

		if(m_PrintItem == EPrintItem.MstRegel	||	m_PrintItem == EPrintItem.MstKop)
		{
			// A sheet row whose control code is "-" prints no content. As MstKop it still draws
			// the sheet title and headings.
			if(m_Meetstaat._Regels[rowNumber]._Stuurkode == "-")
			{
				if(m_PrintItem != EPrintItem.MstKop)
				{
					// Gives back all the height reserved for this row, so it takes no space.
					m_Y -= regelHoogte;
					return;
				}
				else
				{
					reeksTitelRegel=true;
				}
			}
		}
		
		if(m_PrintPagina)
		{
			if(m_Brush_BG != null)
			{
				graphics.FillRectangle(m_Brush_BG,m_Marge.Left,yPos,m_Marge.Width,regelHoogte);
			}
		}
		float	trwy,regelY;
		float	tekstHoogte	=	RegelHoogte();
		regelY		=	yPos;							//regelY start op=regel zelf

		if(m_PrintItem==EPrintItem.MstKop)				//Een rand lijn deze keer
		{
			// The separator line is left out at the top of an empty page, which matches the 3
			// units MeetRegel subtracted.
			if(!IsPaginaLeeg(true))
			{
				graphics.DrawLine(Pens.Black, m_Marge.Left, regelY + 1, m_Marge.Right, regelY + 1);
				regelY +=	c_EnkeleStreepHoogte;
			}
			string	mstKopTekst = m_Meetstaat._Omschrijving + "  " + m_Meetstaat._Model._Naam;
			m_StringFormat.Alignment = StringAlignment.Near;
			m_StringFormat.Trimming = StringTrimming.EllipsisWord;
			RectangleF	r=new RectangleF(m_Marge.Left,regelY,m_Marge.Width,tekstHoogte);
			
			graphics.DrawString(mstKopTekst, _GlobaalFont, m_Brush_FG, r, m_StringFormat);
			regelY +=	tekstHoogte;
			graphics.DrawLine(Pens.Black, m_Marge.Left, regelY + 1, m_Marge.Right, regelY + 1);
			regelY +=	c_EnkeleStreepHoogte;
			PrintKolomKoppen(graphics,ref regelY);
			// The page is recorded when the header is drawn, so budget rows printed later can
			// refer to it.
			BewaarMeetstaatPagina();
			if(reeksTitelRegel)
			{
				// Gives back the height reserved for the title row, so a "-" row adds only the
				// header and its column headings.
				m_Y -= (regelHoogte - (regelY - yPos));
				return;
			}
		}
		else if(m_PrintItem==EPrintItem.BgrKop)
		{
			// The column headings are printed only with the first budget header on each page.
			if(!IsPaginaLeeg(true))
			{
				graphics.DrawLine(Pens.Black, m_Marge.Left, regelY + 1, m_Marge.Right, regelY + 1);
				graphics.DrawLine(Pens.Black, m_Marge.Left, regelY + 3, m_Marge.Right, regelY + 3);
				regelY +=	c_DubbeleStreepHoogte;
			}
			if(!m_PaginaKolomKoppen)
			{
				PrintKolomKoppen(graphics,ref regelY);
				m_PaginaKolomKoppen=true;
			}
		}
		// The rest of the item starts below the header block. For 50 reserved and 20 used by the
		// header, 30 remains for the row.
		regelHoogte-=	regelY-yPos;
		yPos=regelY;
		char	rijsoort=RijSoort();
		// A row-kind colour or font overrides the per-column settings further down.
		int		rijsoortIndex=_Opmaak.GeefRijSoortIndex(rijsoort);
		bool	rijsoortHeeftBgr=false;
		if(m_PrintPagina)
		{
			//	Kleurtje achter de regel
			Brush	b=m_PrintRijsoort[rijsoortIndex].Brush_BG;
			if(b == null)
			{	
				b=m_Brush_BG;
			}
			else
			{
				rijsoortHeeftBgr=true;
			}
			if(b != null)
			{
				graphics.FillRectangle(b,m_Marge.Left,yPos,m_Marge.Width,regelHoogte);
			}
		}
		float	x=	m_Marge.Left;
		int		spanAantalKolommen=0;

		// Each column gets its value by data type, its width (including any span), background,
		// grid lines and finally its text.
		for(int i=0 ; i < m_AantalKolommen ; i++)
		{
			
			string			kolomElement=string.Empty;
			bool			teksteAfdrukken=false;
			bool			alsGetalAfdrukken=false;
			bool			negHeeftRode=false;
			
			m_StringFormat.FormatFlags=StringFormatFlags.NoWrap;
				
			BPrintKolom		presentatie=m_PrintKolom[i];
			BOpmaakKolom	opmaakdata=_Opmaak.GeefKolom(i);
			int				tabelKolomNr=opmaakdata._TabelKolomNr;
				
			if(KolomAfdrukken(tabelKolomNr,opmaakdata._Datatype._Datatype))
			{
				switch(opmaakdata._Datatype._Datatype)
				{
				case EDatatype.Double:
					if(m_PrintPagina && !m_RestTeksten)
					{
						bool	kolomIsLeeg;
						double	v=_Tabel.VeldDouble(tabelKolomNr,rowNumber,out kolomIsLeeg);
						if(!kolomIsLeeg && (v != 0 || !presentatie.NulAlsSpatie))
						{
							kolomElement = presentatie.Dbl2Str(v,opmaakdata._Datatype._DoubleType,_ValutaTeken,	false);
							negHeeftRode =	(v <	0 && presentatie.NegRood);
							alsGetalAfdrukken=true;
						}
					}
					break;

				case EDatatype.Integer:
					if(m_PrintPagina && !m_RestTeksten)
					{
						bool	kolomIsLeeg;
						int		v=_Tabel.VeldInteger(tabelKolomNr,rowNumber,out kolomIsLeeg);
						if(!kolomIsLeeg && (v != 0 || !presentatie.NulAlsSpatie))
						{
							kolomElement = v.ToString();
							// A value of 1 in the column named TRMeetstaatkoppeling prints as "#".
							if(v == 1 && opmaakdata._Naam == ProjectResources.TRMeetstaatkoppeling)
							{
								kolomElement = "#";
							}
							negHeeftRode = (v<0 && presentatie.NegRood);
						}
						// Column 2 shows "X" for a nonzero value and nothing for 0, on both budget
						// and sheet rows, replacing any formatted value.
						if(_IsBgrRegel && (tabelKolomNr == 2))
						{
							kolomElement = (v == 0 ? String.Empty : "X");
						}
						else if(_IsMstRegel && (tabelKolomNr == 2))
						{
							kolomElement = (v == 0 ? String.Empty : "X");
						}
					}
					break;
						
				case EDatatype.Tekst:
					if(m_RestTeksten)
					{
						kolomElement=presentatie._RestTekst;
					}
					else
					{
						kolomElement=_Tabel.VeldString(tabelKolomNr,rowNumber);
					}
					if(kolomElement != null)
					{
						if(presentatie.MeerdereRegels)
						{
							// Multi-line text drops NoWrap and uses the base constant's flags
							// instead.
							m_StringFormat.FormatFlags=(StringFormatFlags)c_PrintBgrPstHvhDoor;
							teksteAfdrukken=true;
						}
					}
					break;
				}
			}
			float	deelBreedte=		opmaakdata._Breedte;
			// Span example with 6 columns and a span at i = 2: a span count of 0 adds columns 3–5,
			// and a count of 2 adds only column 3. The loop then jumps past the spanned columns.
			if(opmaakdata._TabelKolomNr == m_PrintRijsoort[rijsoortIndex].SpanTabelKolomNr)
			{
				spanAantalKolommen=	m_PrintRijsoort[rijsoortIndex].SpanAantalKolommen;
				if(spanAantalKolommen == 0)
				{
					spanAantalKolommen=(m_AantalKolommen - i - 1);
				}
				else
				{
					spanAantalKolommen -= 1;
				}
				for(int	j=spanAantalKolommen ; j > 0 ; j--)
				{
					BOpmaakKolom			spanOpmaakdata=_Opmaak.GeefKolom(i+j);
					deelBreedte		+=		spanOpmaakdata._Breedte;
				}
			}
			// Layout widths are scaled to the page by the base factor.
			deelBreedte *=	_BreedteFactor;
					
			if(m_PrintPagina)
			{
				if(!rijsoortHeeftBgr)
				{
					Brush	backgroundBrush=GeefKolomBrush_BG(i);
					if(backgroundBrush != null)
					{
						graphics.FillRectangle(backgroundBrush,x,yPos,deelBreedte,regelHoogte);
					}
				}
				if(_GridVerticaal)
				{
					if (i == 0)
					{
						graphics.DrawLine(Pens.DarkGray, x, yPos, x, yPos + regelHoogte);	//Eerste verticaal
					}
					graphics.DrawLine(Pens.DarkGray, x + deelBreedte, yPos, x + deelBreedte, yPos + regelHoogte);
				}
			}
			if(!string.IsNullOrEmpty(kolomElement))
			{
				m_StringFormat.Alignment=presentatie.Alignment;
				m_StringFormat.Trimming=presentatie.Trimming;
						
				Font	f=m_PrintRijsoort[rijsoortIndex].Font;
				if(f == null)
				{
					f=GeefKolomFont(i);
				}
				if(!f.Bold && HeeftAttentie(tabelKolomNr))
				{
					f=new Font(f,FontStyle.Bold | f.Style);
				}
				Brush	rijsoortBrush	=	m_PrintRijsoort[rijsoortIndex].Brush_FG;
				if(rijsoortBrush == null)
				{
					rijsoortBrush	=	GeefKolomBrush_FG(i);
				}
				if(negHeeftRode)
				{
					rijsoortBrush			=	Brushes.Red;
				}
						
				float		rectBreedte	=	deelBreedte	-	presentatie.m_RuimteRechts;
				RectangleF	r;
				
				// The indent grows with the indent level and is dropped when it would leave no
				// width for the text.
				float		inspringen	=	m_InspringNiveau * presentatie.Inspringen;
				if(inspringen >= rectBreedte)
				{
					inspringen=0f;
				}
				r=new RectangleF(x+inspringen,regelY,rectBreedte-inspringen,tekstHoogte); 
						
				if(teksteAfdrukken)
				{
					// Number of whole font lines in the row. For 40 ÷ 12 = 3.33 this gives 3. The
					// 0.001 keeps a result like 2.99999 from rounding down a line.
					trwy=(float) Math.Floor((regelHoogte/f.GetHeight(graphics))+0.001);
					r.Height=trwy * f.GetHeight(graphics);
					int 	passend;
					int 	gebruikteRegels;
					graphics.MeasureString(kolomElement,f,r.Size,m_StringFormat,out passend,out gebruikteRegels);
					if(passend == kolomElement.Length)
					{
						presentatie._RestTekst=null;
					}
					else
					{
						// What did not fit is stored on the column. VolgendeRegel then prints the
						// same row again to continue it.
						presentatie._RestTekst=kolomElement.SubstringSafe(passend);
						kolomElement=kolomElement.SubstringSafe(0,passend);
					}
					// The text box shrinks to the lines actually used, but never below one line.
					r.Height=	(f.GetHeight(graphics) * gebruikteRegels);
					if(r.Height < tekstHoogte)
					{
						r.Height=tekstHoogte;
					}
				}
				else if(alsGetalAfdrukken)
				{
					// A number that does not fit is replaced by a marker and noted in the log.
					if(graphics.MeasureString(kolomElement,f).Width > r.Width)	//Voorkomen dat een getal te breed wordt afgedrukt
					{
						kolomElement=c_GetalTeGrootVoorKolom;
						ExtraLogboekMelding(EExtraLogboekMelding.GetalTeGrootVoorKolom);
					}
				}
				if(m_PrintPagina)
				{
					graphics.DrawString(kolomElement,f,rijsoortBrush,r,m_StringFormat);
				}
			}
			x +=	deelBreedte;
			if(spanAantalKolommen > 0)
			{
				i += spanAantalKolommen;
				spanAantalKolommen = 0;
			}
		}
		// The reference to an earlier page appears only when the row's sheet was already printed.
		// A sheet that follows right after its row has no page yet.
		if(_IsBgrRegel && _PaginaKolom)
		{
			if(m_MeetstaatPagina > 0 && _ExtraRechterMarge > 0)
			{
				string	pageRefText=ProjectResources.TRA015108 + BStatics.c_Spatie + m_MeetstaatPagina.ToString();
				m_StringFormat.Alignment=StringAlignment.Center;
				m_StringFormat.Trimming=StringTrimming.EllipsisWord;
				RectangleF	r=new RectangleF(x,regelY,_ExtraRechterMarge,tekstHoogte);
				graphics.DrawString(pageRefText,m_PaginaKolomFont,m_Brush_FG,r,m_StringFormat);
			}
		}
		if(m_PrintPagina)
		{
			if(_GridHorizontaal)
			{
				graphics.DrawLine(Pens.DarkGray, m_Marge.Left, yPos + regelHoogte, m_Marge.Right, yPos + regelHoogte);
			}
		}
	}
	
	/// <summary>
	/// Attention rows are bold in every column. With the bold-quantity option, a budget row's
	/// column 5 is bold when its row has an internal sheet, and a sheet row's columns are bold by
	/// the linked-column flags.
	/// </summary>
	private	bool	HeeftAttentie(int tabelKolomNr)
	{
		if(m_Attentie)
		{
			return true;
		}
		if(_HoeveelheidVetAfdrukken)
		{
			if(_IsBgrRegel)
			{
				if( tabelKolomNr == 5)
				{
					// m_RijNr is the structure index minus 1, so this reads the structure entry of
					// the row being printed.
					int nextRijNr=m_RijNr + 1;
					if(m_Structuur[nextRijNr]._Regel._HeeftInterneMeetstaat)
					{
						return true;
					}
				}
			}
			else if (m_MstRegelGekoppeldeKolommen != null)
			{				
				return m_MstRegelGekoppeldeKolommen[tabelKolomNr]; 
			}
		}
		return false;
	}

	/// <summary>
	/// Refreshed only when the bold option is set, because HeeftAttentie only reads the flags in
	/// that case.
	/// </summary>
	private	void	MstRegelGekoppeldeKolommen()
	{
		if(_HoeveelheidVetAfdrukken)
		{			
			BMeetstaatRegel	regel=m_Meetstaat.GeefRegel(m_MeetstaatRegelNr);
			m_MstRegelGekoppeldeKolommen=m_Begroting.GekoppeldeKolommenMeetstaatRegel(regel,m_Meetstaat);
		}
	}
	#endregion
	#endregion

	#region Statussen
	/// <summary>
	/// Its int value is stored in the state snapshot, so the order of these members matters.
	/// </summary>
	private	enum	EPrintItem	{Onbekend,BgrKop,BgrRegel,MstKop,MstRegel}

	/// <summary>
	/// Snapshot of the iteration state, used to pause and resume the print page by page. The
	/// printed-sheets array is not part of it.
	/// </summary>
	public class BPrintMeetstaatToestand:
		BPrintDocToestand
	{
		public int _PrintOnderdelen { get; set; }
		public BMeetstaat _Meetstaat { get; set; }
		public int _PrintItem { get; set; }
		public int _StuIndex { get; set; }
		public int _MstIndex { get; set; }
		public int _GroepStuIndex { get; set; }
		public int _MeetstaatRegelNr { get; set; }
	}

	/// <summary>
	/// Snapshots of any other type are ignored, and the base state is restored first.
	/// </summary>
	public override	void HerstelToestand(BPrintDocToestand printDocToestand)
	{
		if(printDocToestand is BPrintMeetstaatToestand toestand)
		{
			base.HerstelToestand(toestand);
			m_PrintOnderdelen		=	toestand._PrintOnderdelen;
			m_Meetstaat				=	toestand._Meetstaat;
			m_StuIndex				=	toestand._StuIndex;
			m_MstIndex				=	toestand._MstIndex;
			m_GroepStuIndex			=	toestand._GroepStuIndex;
			m_MeetstaatRegelNr		=	toestand._MeetstaatRegelNr;
			m_PrintItem				=	(EPrintItem)toestand._PrintItem;
		}
	}

	/// <summary>
	/// Stores the base state into the same object after the fields here are filled.
	/// </summary>
	public override	BPrintDocToestand BewaarToestand()
	{
		BPrintMeetstaatToestand	toestand=new BPrintMeetstaatToestand
		{
			_PrintOnderdelen=	m_PrintOnderdelen,
			_Meetstaat=			m_Meetstaat,
			_StuIndex=			m_StuIndex,
			_MstIndex=			m_MstIndex,
			_GroepStuIndex=		m_GroepStuIndex,
			_MeetstaatRegelNr=	m_MeetstaatRegelNr,
			_PrintItem			=(int)m_PrintItem
		};
		BewaarToestand(toestand);
		return toestand;
	}
	#endregion
}
