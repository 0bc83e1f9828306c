/*
 * Copies the business objects of an estimate (middelen, structuurregels, kostenposten, elementen,
 * commentaarregels, verzamelposten and uurlonen) into the matching typed tables of TradData, one
 * new row per object, and fills the id-only Verwijder tables with plain ids. Each plural method
 * loops over its input and calls its singular counterpart. The singular method builds a detached
 * row with the table's NewXRow, copies values column by column, and attaches the row with AddXRow.
 * Every row that carries a docid takes it from the BegrotingMSSQLServer passed in, so that object
 * must hold the document id before any row is built. ZetKolomMapping changes how a table's columns
 * are written as XML, and several methods rename the table, which sets the row element name. The
 * only state kept is the statics service resolved once for the class.
 */
using System.Data;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class TradDataMidDataTableExtensions {
	/// <summary>
	/// Resolved once, when the class is first used. If IoC.Resolve throws here, the type
	/// initializer fails, and every later call to any method of this class throws
	/// TypeInitializationException.
	/// </summary>
	private static readonly IBStatics _statics = IoC.Resolve<IBStatics>();

	/// <summary>
	/// Adds rows in the order the sequence yields them, and an empty sequence adds nothing. Rows
	/// are added one by one, so if a later middel throws, the rows added before it stay in the
	/// table.
	/// </summary>
	public static void VoegMiddelenToe(this TradData.midDataTable mdiDataTable,
	                                   IEnumerable<BMiddel>       middelen,
	                                   BegrotingMSSQLServer       begrotingMSSQLServer) {
		foreach (BMiddel middel in middelen) {
			VoegMiddelToe(mdiDataTable, middel, begrotingMSSQLServer);
		}
	}


	public static void VoegMiddelToe(this TradData.midDataTable mdiDataTable,
	                                 BMiddel                    middel,
	                                 BegrotingMSSQLServer       begrotingMSSQLServer) {
		// NewmidRow gives a row with the table's schema and defaults. The row is not part of the
		// table until AddmidRow runs at the end, so a throw while copying leaves the table
		// unchanged.
		TradData.midRow midRow = mdiDataTable.NewmidRow();
		midRow.midid    = middel._Id;
		midRow.bgrvltid = middel._VltId;
		// The document id comes from the server object, not from the middel, so all middelen of
		// one call share the same docid.
		midRow.docid    = begrotingMSSQLServer._DocId;
		midRow.eanartcde  = middel._GtinArtCde;
		midRow.enh        = middel._Enh;
		// A double-to-decimal cast throws OverflowException for NaN, infinity or a magnitude
		// beyond decimal's range, so one such price or factor stops this middel before its row is
		// added.
		midRow.enhprsmta  = (decimal)middel._PrsMta;
		midRow.enhprsmte  = (decimal)middel._PrsMte;
		midRow.enhprsoda  = (decimal)middel._PrsOda;
		midRow.facarb     = (decimal)middel._FacArb;
		midRow.facmta     = (decimal)middel._FacMta;
		midRow.facmte     = (decimal)middel._FacMte;
		midRow.facoda     = (decimal)middel._FacOda;
		midRow.fto        = middel._Url;
		midRow.midcde     = middel._MidCde;
		midRow.midid      = middel._Id;
		midRow.oms        = middel._Oms;
		midRow.tijenh     = middel._TijdsduurEnh;
		midRow.ulncde     = middel._UlnCde;
		midRow.uurnrm     = (decimal)middel._UurNrm;
		// The change date is stored as text, converted by the statics service resolved for the
		// class.
		midRow.wzgdtm     = _statics.SQLDtm2Str(middel._WzgDtm);
		midRow.levgtincde = middel._LevGlnCode;
		midRow.levnaam    = middel._LevNaam;
		midRow.levartcode = middel._LevArtCode;
		// The supplier price date is stored as text, formatted by BMiddel's own helper rather than
		// by SQLDtm2Str.
		midRow.levartprdt = BMiddel.ConvertLeverancierArtikelPrijsDateToString(middel._LevArtPrijsDatum);
		midRow.levbrmatpr = (decimal)middel._LevBrutoMateriaalPrijs;
		midRow.levkrtpct  = (decimal)middel._LevKortingPercentage;
		midRow.untnrmbb   = (decimal)middel._Untnrmbb;
		midRow.untnrmbl   = (decimal)middel._Untnrmbl;
		midRow.untnrmne   = (decimal)middel._Untnrmne;
		midRow.untnrmnr   = (decimal)middel._Untnrmnr;
		// The hour-norm type is narrowed to the short the column holds.
		midRow.uurnrmtpe  = (short)middel._Uurnrmtpe;
		// These three code columns get an empty string when the middel holds null, so a missing
		// code is stored as "" rather than null.
		midRow.unttaakcde = middel._Unttaakcde ?? string.Empty;
		midRow.krtgrpcde  = middel._Krtgrpcde  ?? string.Empty;
		midRow.kltkrtpct  = (decimal)middel._KltKortingPercentage;
		midRow.ibcode     = middel._IBCode     ?? string.Empty;
		midRow.bloksts    = middel._BlokkeerStatus;
		midRow.beschsts   = middel._BeschikbaarheidsStatus;
		// Row.Table is the table itself, so this renames the whole table to "mid" each time a row
		// is added, overwriting any name the caller set. Under DataTable.WriteXml the table name
		// becomes the element name of each row.
		midRow.Table.TableName = "mid";
		// If the typed table defines a unique key on midid, adding a middel whose id is already
		// present throws ConstraintException.
		mdiDataTable.AddmidRow(midRow);
	}


	/// <summary>
	/// Builds the id-only middel rows; an empty sequence adds nothing.
	/// </summary>
	public static void VoegMiddelenToe(this TradData.VerwijderMidDataTable dataTable,
	                                   IEnumerable<BMiddel>                middelen) {
		foreach (BMiddel middel in middelen) {
			VoegMiddelToe(dataTable, middel);
		}
	}


	public static void VoegMiddelToe(this TradData.VerwijderMidDataTable dataTable,
	                                 BMiddel                             middel) {
		// Only midid is copied. Unlike the mid rows, no docid or other values are set here.
		TradData.VerwijderMidRow verwijderMidRow = dataTable.NewVerwijderMidRow();
		verwijderMidRow.midid  = middel._Id;
		// This table is named "Middel", while the full middel table above is named "mid", so the
		// two produce differently named row elements.
		verwijderMidRow.Table.TableName = "Middel";
		dataTable.AddVerwijderMidRow(verwijderMidRow);
	}


	/// <summary>
	/// Zorgt ervoor dat alle kolommen in de meegegeven <see cref="DataTable" /> hun columname mag gebruiken
	/// om de kolom te bepalen.
	/// </summary>
	/// <param name="tableBase">De <see cref="DataTable" /> met kolommen die moeten worden aangepast.</param>
	public static void ZetKolomMapping<T>(this TypedTableBase<T> tableBase, MappingType mappingType = MappingType.Attribute)
		where T : DataRow
	{
		// Every column of the table is switched to the same mapping. With the default
		// MappingType.Attribute, WriteXml writes a row of a table named "ktp" as a single ktp
		// element with each column as an attribute, instead of a child element per column.
		foreach (DataColumn col in tableBase.Columns) {
			col.ColumnMapping = mappingType;
		}
	}

	/// <summary>
	/// The line number is supplied by the caller and stored unchanged in rglnr; nothing here
	/// numbers the lines or checks them for gaps or duplicates.
	/// </summary>
	public static void VoegStructuurRegelToe(this TradData.stuDataTable dataTable,
	                                         BStructuurRegel            structuurRegel,
	                                         int                        regelNummer,
	                                         BegrotingMSSQLServer       begrotingMSSQLServer) {
		TradData.stuRow kostenOndebouwingStructuurRegelRij = dataTable.NewstuRow();
		kostenOndebouwingStructuurRegelRij.prtid = structuurRegel._PrtId;
		kostenOndebouwingStructuurRegelRij.rglid = structuurRegel._Id;
		kostenOndebouwingStructuurRegelRij.rglnr = regelNummer;
		kostenOndebouwingStructuurRegelRij.docid = begrotingMSSQLServer._DocId;
		// The structure type is stored as text produced by BStructuurRegel.OnderbouwingAlsString.
		kostenOndebouwingStructuurRegelRij.tpe   = BStructuurRegel.OnderbouwingAlsString(structuurRegel._Tpe);
		// Renames the whole table to "Stu" for each added line.
		kostenOndebouwingStructuurRegelRij.Table.TableName = "Stu";
		dataTable.AddstuRow(kostenOndebouwingStructuurRegelRij);
	}


	/// <summary>
	/// Adds one ktp row per kostenpost in sequence order; rows already added stay in the table if a
	/// later one throws.
	/// </summary>
	public static void VoegKostenpostenToe(this TradData.ktpDataTable dataTable,
	                                       IEnumerable<BKostenpost>   kostenposten,
	                                       BegrotingMSSQLServer       begrotingMSSQLServer) {
		foreach (BKostenpost kostenpost in kostenposten) {
			VoegKostenpostToe(dataTable, kostenpost, begrotingMSSQLServer);
		}
	}


	/// <summary>
	/// Voegt een <see cref="BKostenpost" /> toe aan de meegegeven <see cref="TradData.ktpDataTable" />.
	/// </summary>
	/// <param name="dataTable">De <see cref="TradData.ktpDataTable" /> waaraan de <paramref name="kostenpost" /> moet worden toegevoegd.</param>
	/// <param name="kostenpost">De <see cref="BKostenpost" /> die moet worden toegevoegd aan de <paramref name="dataTable" />.</param>
	/// <param name="begrotingMSSQLServer">De <see cref="BegrotingMSSQLServer" /> van de zojuist opgeslagen begroting.</param>
	public static void VoegKostenpostToe(this TradData.ktpDataTable dataTable,
	                                     BKostenpost                kostenpost,
	                                     BegrotingMSSQLServer       begrotingMSSQLServer) {
		// The row stays detached until AddktpRow, so a throw while reading the kostenpost adds
		// nothing for it.
		TradData.ktpRow kostenpostRij = dataTable.NewktpRow();
		kostenpostRij.altcde    = kostenpost._AltCde;
		kostenpostRij.bstcde    = kostenpost._BstCde;
		// Each bruto cell is read on its own through GeefXtoKst. btotot comes from EKst.Totaal as
		// the kostenpost reports it and is not summed here from the four cost kinds.
		kostenpostRij.btoarb    = (decimal)kostenpost.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde;
		kostenpostRij.btomta    = (decimal)kostenpost.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde;
		kostenpostRij.btomte    = (decimal)kostenpost.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde;
		kostenpostRij.btooda    = (decimal)kostenpost.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde;
		kostenpostRij.btotot    = (decimal)kostenpost.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde;
		kostenpostRij.bwcarb    = kostenpost._BwcArb;
		kostenpostRij.bwcmta    = kostenpost._BwcMta;
		kostenpostRij.bwcmte    = kostenpost._BwcMte;
		kostenpostRij.bwcoda    = kostenpost._BwcOda;
		kostenpostRij.docid     = begrotingMSSQLServer._DocId;
		// The direction value is stored as text through BegrotingDb.DriAlsString.
		kostenpostRij.dri       = BegrotingDb.DriAlsString(kostenpost._Dri);
		kostenpostRij.enhprs    = (decimal)kostenpost._EnhPrs;
		kostenpostRij.fachvh    = (decimal)kostenpost._FacHvh;
		kostenpostRij.hvh       = (decimal)kostenpost._Hvh;
		kostenpostRij.ktpid     = kostenpost._Id;
		kostenpostRij.lngtxt    = kostenpost._LngTxt;
		kostenpostRij.loccde    = kostenpost._LocCde;
		kostenpostRij.ondcde    = kostenpost._OndCde;
		kostenpostRij.offertenaam = kostenpost._OfferteNaam;
		kostenpostRij.btwarb    = kostenpost._BtwArbeid;
		kostenpostRij.btwmta    = kostenpost._BtwMateriaal;
		kostenpostRij.btwmte    = kostenpost._BtwMaterieel;
		kostenpostRij.btwoda    = kostenpost._BtwOnderaann;
		// Only the id of the linked middel is stored, so a kostenpost whose _Middel is null throws
		// NullReferenceException here and gets no row.
		kostenpostRij.midid     = kostenpost._Middel._Id;
		kostenpostRij.mpt       = (decimal)kostenpost._Multipliciteit;
		kostenpostRij.mstkid    = kostenpost._MstKid;
		// The netto cells mirror the bruto ones: four cost kinds plus the reported total.
		kostenpostRij.ntoarb    = (decimal)kostenpost.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde;
		kostenpostRij.ntomta    = (decimal)kostenpost.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde;
		kostenpostRij.ntomte    = (decimal)kostenpost.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde;
		kostenpostRij.ntooda    = (decimal)kostenpost.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde;
		kostenpostRij.ntotot    = (decimal)kostenpost.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde;
		kostenpostRij.oid       = kostenpost._Oid;
		kostenpostRij.plncde    = kostenpost._PlnCde;
		kostenpostRij.prdfact   = (decimal)kostenpost._ProdFactor;
		kostenpostRij.pstaard   = kostenpost._Postaard;
		kostenpostRij.stt       = kostenpost._Stt;
		kostenpostRij.tij       = (decimal)kostenpost._Tijdsduur;
		kostenpostRij.uur       = (decimal)kostenpost._Uur;
		kostenpostRij.vzpid     = kostenpost._VzpId;
		kostenpostRij.scenario  = kostenpost._Scenario;
		kostenpostRij.mtnguid   = kostenpost._MtnGuid;
		// Renames the whole table to "ktp" for each added row.
		kostenpostRij.Table.TableName = "ktp";
		dataTable.AddktpRow(kostenpostRij);
	}


	/// <summary>
	/// Adds one elt row per element in sequence order; an empty sequence adds nothing.
	/// </summary>
	public static void VoegElementenToe(this TradData.eltDataTable dataTable, IEnumerable<BElement> elementen, BegrotingMSSQLServer begrotingMSSQLServer) {
		foreach (BElement element in elementen) {
			VoegElementToe(dataTable, element, begrotingMSSQLServer);
		}
	}


	/// <summary>
	/// Voegt een <see cref="BElement" /> toe aan de opgegeven <paramref name="dataTable" />.
	/// </summary>
	/// <param name="dataTable">
	/// De <see cref="TradData.eltDataTable" /> waaraan het meegegeven <paramref name="element" /> moet
	/// worden toegevoegd.
	/// </param>
	/// <param name="element">Het <see cref="BElement" /> dat moet worden toegevoegd aan de <paramref name="dataTable" />.</param>
	/// <param name="begrotingMSSQLServer">De <see cref="BegrotingMSSQLServer" /> van de zojuist opgeslagen begroting.</param>
	public static void VoegElementToe(this TradData.eltDataTable dataTable, BElement element, BegrotingMSSQLServer begrotingMSSQLServer) {
		// The row stays detached until AddeltRow, so a throw while reading the element adds
		// nothing for it.
		TradData.eltRow elementRegel = dataTable.NeweltRow();
		elementRegel.altcde      = element._AltCde;
		elementRegel.bstcde      = element._BstCde;
		// Bruto amounts for the four cost kinds and the total, each read separately from the
		// element.
		elementRegel.btoarb      = (decimal)element.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde;
		elementRegel.btomta      = (decimal)element.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde;
		elementRegel.btomte      = (decimal)element.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde;
		elementRegel.btooda      = (decimal)element.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde;
		elementRegel.btotot      = (decimal)element.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde;
		elementRegel.bwcarb      = element._BwcArb;
		elementRegel.bwcmta      = element._BwcMta;
		elementRegel.bwcmte      = element._BwcMte;
		elementRegel.bwcoda      = element._BwcOda;
		elementRegel.cclcde      = element._CclCde;
		elementRegel.docid       = begrotingMSSQLServer._DocId;
		// Stored as text through the same BegrotingDb.DriAlsString used for kostenposten.
		elementRegel.dri         = BegrotingDb.DriAlsString(element._Dri);
		elementRegel.eanartcde   = element._GtinArtCde;
		elementRegel.enhprs      = (decimal)element._EnhPrs;
		elementRegel.enh         = element._Enh;
		elementRegel.hvh         = (decimal)element._Hvh;
		elementRegel.eltid       = element._Id;
		elementRegel.fto         = element._Url;
		elementRegel.lngtxt      = element._LngTxt;
		elementRegel.loccde      = element._LocCde;
		elementRegel.ondcde      = element._OnderhoudsCode;
		elementRegel.mpt         = (decimal)element._Multipliciteit;
		elementRegel.mstkid      = element._MstKid;
		elementRegel.ntoarb      = (decimal)element.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde;
		elementRegel.ntomta      = (decimal)element.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde;
		elementRegel.ntomte      = (decimal)element.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde;
		elementRegel.ntooda      = (decimal)element.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde;
		elementRegel.ntotot      = (decimal)element.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde;
		// Unlike kostenposten, element rows also store the high and low VAT base amounts, five
		// cells each, read the same way as the bruto and netto cells.
		elementRegel.bgharb      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Arbeid).Waarde;
		elementRegel.bghmta      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materiaal).Waarde;
		elementRegel.bghmte      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materieel).Waarde;
		elementRegel.bghoda      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Onderaanneming).Waarde;
		elementRegel.bghtot      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Totaal).Waarde;
		elementRegel.bglarb      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Arbeid).Waarde;
		elementRegel.bglmta      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materiaal).Waarde;
		elementRegel.bglmte      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materieel).Waarde;
		elementRegel.bgloda      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Onderaanneming).Waarde;
		elementRegel.bgltot      = (decimal)element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Totaal).Waarde;
		elementRegel.btohvh      = (decimal)element._BtoHvh;
		elementRegel.oms         = element._Oms;
		elementRegel.oid         = element._Oid;
		elementRegel.ondcde      = element._OnderhoudsCode;
		elementRegel.plncde      = element._PlnCde;
		elementRegel.prdfact     = (decimal)element._ProdFactor;
		elementRegel.pstaard     = element._Postaard;
		elementRegel.stt         = element._Stt;
		elementRegel.scenario    = element._Scenario;
		elementRegel.totuur      = (decimal)element._TotUur;
		elementRegel.mtnguid     = element._MtnGuid;
		// Renames the whole table to "element" for each added row, so the row element name differs
		// from the elt table class.
		elementRegel.Table.TableName = "element";
		dataTable.AddeltRow(elementRegel);
	}

	/// <summary>
	/// Adds one cmt row per commentaarregel in sequence order.
	/// </summary>
	public static void VoegCommentaarRegelsToe(this TradData.cmtDataTable dataTable, IEnumerable<BCommentaar> commentaarRegels, BegrotingMSSQLServer begrotingMSSQLServer) {
		foreach (BCommentaar commentaarRegel in commentaarRegels) {
			VoegCommentaarRegelToe(dataTable, commentaarRegel, begrotingMSSQLServer);
		}
	}


	public static void VoegCommentaarRegelToe(this TradData.cmtDataTable dataTable, BCommentaar commentaarRegel, BegrotingMSSQLServer begrotingMSSQLServer) {
		// Only the document id, the comment's id, location and plan codes, status and text are
		// stored; the row stays detached until AddcmtRow.
		TradData.cmtRow commentaarRegelRij = dataTable.NewcmtRow();
		commentaarRegelRij.docid    = begrotingMSSQLServer._DocId;
		commentaarRegelRij.cmtid    = commentaarRegel._Id;
		commentaarRegelRij.loccde   = commentaarRegel._LocCde;
		commentaarRegelRij.plncde   = commentaarRegel._PlnCde;
		commentaarRegelRij.stt      = commentaarRegel._Stt;
		commentaarRegelRij.txt      = commentaarRegel._Txt;
		// Renames the whole table to "cmt" for each added row.
		commentaarRegelRij.Table.TableName = "cmt";
		dataTable.AddcmtRow(commentaarRegelRij);
	}


	/// <summary>
	/// Each id becomes one row, so a repeated id gives a second row unless the typed table defines
	/// a unique key, in which case the add throws ConstraintException.
	/// </summary>
	public static void VoegIdsToe(this TradData.VerwijderEltDataTable dataTabel, IEnumerable<int> ids) {
		foreach (int id in ids) {
			VoegIdToe(dataTabel, id);
		}
	}


	public static void VoegIdToe(this TradData.VerwijderEltDataTable dataTabel, int id) {
		TradData.VerwijderEltRow deleteEltRij = dataTabel.NewVerwijderEltRow();
		// Only the element id is set; this row carries no docid, and the table name is left
		// unchanged.
		deleteEltRij.eltid = id;
		dataTabel.AddVerwijderEltRow(deleteEltRij);
	}

	/// <summary>
	/// Same pattern as the element ids, for kostenpost ids.
	/// </summary>
	public static void VoegIdsToe(this TradData.VerwijderKtpDataTable dataTabel, IEnumerable<int> ids) {
		foreach (int id in ids) {
			VoegIdToe(dataTabel, id);
		}
	}


	public static void VoegIdToe(this TradData.VerwijderKtpDataTable dataTabel, int id) {
		TradData.VerwijderKtpRow deleteKtpRij = dataTabel.NewVerwijderKtpRow();
		deleteKtpRij.ktpid = id;
		dataTabel.AddVerwijderKtpRow(deleteKtpRij);
	}


	/// <summary>
	/// Same pattern as the element ids, for comment ids.
	/// </summary>
	public static void VoegIdsToe(this TradData.VerwijderCmtDataTable dataTabel, IEnumerable<int> ids) {
		foreach (int id in ids) {
			VoegIdToe(dataTabel, id);
		}
	}


	public static void VoegIdToe(this TradData.VerwijderCmtDataTable dataTabel, int id) {
		TradData.VerwijderCmtRow deleteCmtRij = dataTabel.NewVerwijderCmtRow();
		deleteCmtRij.cmtid = id;
		dataTabel.AddVerwijderCmtRow(deleteCmtRij);
	}

	/// <summary>
	/// Each pair's key is the id of the element the verzamelpost belongs to, and its value is the
	/// verzamelpost.
	/// </summary>
	public static void VoegVerzamelpostenToe(this TradData.vzpDataTable dataTable,
	                                         KeyValuePair<int, BVerzamelpost>[] verzamelposten,
	                                         BegrotingMSSQLServer begrotingMSSQLServer) {
		// Deconstructs each KeyValuePair. For example, the pair (12, post) becomes a row for post
		// with eltid 12.
		foreach ((int elementId, BVerzamelpost verzamelpost) in verzamelposten) {
			VoegVerzamelpostToe(dataTable, verzamelpost, elementId, begrotingMSSQLServer);
		}
	}


	/// <summary>
	/// Voegt een <see cref="BVerzamelpost" /> toe aan de opgegeven <paramref name="dataTable" />.
	/// </summary>
	/// <param name="dataTable"><see cref="TradData.vzpDataTable" />.</param>
	/// <param name="verzamelpost"><see cref="BVerzamelpost" />.</param>
	/// <param name="elementId">Het ID van het <see cref="BElement" />.</param>
	/// <param name="begrotingMSSQLServer"><see cref="BegrotingMSSQLServer" />.</param>
	public static void VoegVerzamelpostToe(this TradData.vzpDataTable dataTable,
	                                       BVerzamelpost              verzamelpost,
	                                       int                        elementId,
	                                       BegrotingMSSQLServer       begrotingMSSQLServer) {
		// The row stays detached until AddvzpRow, so a throw while reading the verzamelpost adds
		// nothing for it.
		TradData.vzpRow verzamelpostRij = dataTable.NewvzpRow();
		verzamelpostRij.docid   = begrotingMSSQLServer._DocId;
		verzamelpostRij.eltid   = elementId;
		verzamelpostRij.vzpid   = verzamelpost._Id;
		// The flag is stored as "NTO" when true and "BTO" when false. AsBVerzamelpost in
		// VzpExtensions reads only "NTO" as true.
		verzamelpostRij.ntobto  = verzamelpost._Nto ? "NTO" : "BTO";
		verzamelpostRij.totuur  = (decimal)verzamelpost._TotUur;
		// Netto, bruto and both VAT base groups are stored, five cells each, every one read
		// separately through GeefXtoKst.
		verzamelpostRij.ntoarb  = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde;
		verzamelpostRij.ntomta  = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde;
		verzamelpostRij.ntomte  = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde;
		verzamelpostRij.ntooda  = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde;
		verzamelpostRij.ntotot  = (decimal)verzamelpost.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde;
		verzamelpostRij.btoarb  = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde;
		verzamelpostRij.btomta  = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde;
		verzamelpostRij.btomte  = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde;
		verzamelpostRij.btooda  = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde;
		verzamelpostRij.btotot  = (decimal)verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde;
		verzamelpostRij.bgharb  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Arbeid).Waarde;
		verzamelpostRij.bghmta  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materiaal).Waarde;
		verzamelpostRij.bghmte  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materieel).Waarde;
		verzamelpostRij.bghoda  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Onderaanneming).Waarde;
		verzamelpostRij.bghtot  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Totaal).Waarde;
		verzamelpostRij.bglarb  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Arbeid).Waarde;
		verzamelpostRij.bglmta  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materiaal).Waarde;
		verzamelpostRij.bglmte  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materieel).Waarde;
		verzamelpostRij.bgloda  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Onderaanneming).Waarde;
		verzamelpostRij.bgltot  = (decimal)verzamelpost.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Totaal).Waarde;
		dataTable.AddvzpRow(verzamelpostRij);
	}

	/// <summary>
	/// Adds one ulb row per BUurloonB in sequence order.
	/// </summary>
	public static void VoegUurlonenBToe(this TradData.ulbDataTable dataTable, IEnumerable<BUurloonB> uurlonenB, BegrotingMSSQLServer begrotingMSSQLServer) {
		foreach (BUurloonB uurloonB in uurlonenB) {
			VoegUurloonBToe(dataTable, uurloonB, begrotingMSSQLServer);
		}
	}

	public static void VoegUurloonBToe(this TradData.ulbDataTable dataTable, BUurloonB uurloonB, BegrotingMSSQLServer begrotingMSSQLServer) {
		TradData.ulbRow uurloonBRij = dataTable.NewulbRow();
		uurloonBRij.docid   = begrotingMSSQLServer._DocId;
		uurloonBRij.ulncde  = uurloonB._UlnCde;
		uurloonBRij.oms     = uurloonB._Oms;
		// Only the amount's Waarde is stored; the currency held in _Bdr is not written to the row.
		uurloonBRij.bdr     = (decimal)uurloonB._Bdr.Waarde;
		uurloonBRij.totuur  = (decimal)uurloonB._TotUur;
		dataTable.AddulbRow(uurloonBRij);
	}

	/// <summary>
	/// As with verzamelposten, each key is an element id and each value is that element's
	/// BUurloonC.
	/// </summary>
	public static void VoegUurlonenCToe(this TradData.ulcDataTable dataTable,
	                                    KeyValuePair<int, BUurloonC>[] uurlonenC,
	                                    BegrotingMSSQLServer begrotingMSSQLServer) {
		foreach ((int elementId, BUurloonC? uurloonC) in uurlonenC) {
			// Null values are skipped, so only elements that have a BUurloonC get a row.
			if (uurloonC is not null) {
				VoegUurloonCToe(dataTable, uurloonC, elementId, begrotingMSSQLServer);
			}
		}
	}

	/// <summary>
	/// Voegt een <see cref="BUurloonC" /> toe aan de opgegeven <paramref name="dataTable" />.
	/// </summary>
	/// <param name="dataTable"><see cref="TradData.ulcDataTable" />.</param>
	/// <param name="uurloonC"><see cref="BUurloonC" />.</param>
	/// <param name="elementId">Het ID van het <see cref="BElement" />.</param>
	/// <param name="begrotingMSSQLServer"><see cref="BegrotingMSSQLServer" />.</param>
	public static void VoegUurloonCToe(this TradData.ulcDataTable dataTable,
	                                   BUurloonC                  uurloonC,
	                                   int                        elementId,
	                                   BegrotingMSSQLServer       begrotingMSSQLServer) {
		TradData.ulcRow uurloonCRij = dataTable.NewulcRow();
		uurloonCRij.docid   = begrotingMSSQLServer._DocId;
		// The element id comes from the pair key, not from the BUurloonC.
		uurloonCRij.eltid   = elementId;
		uurloonCRij.ulncde  = uurloonC._UlnCde;
		uurloonCRij.totuur  = (decimal)uurloonC._TotUur;
		dataTable.AddulcRow(uurloonCRij);
	}
}
