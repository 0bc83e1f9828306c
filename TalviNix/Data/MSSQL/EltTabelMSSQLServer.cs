/*
 * Reads, caches, inserts, updates and deletes the element rows of one budget in SQL Server through
 * stored procedures. LeesElementen loads all rows once into an in-memory list, building each
 * BElement from decimal, string and XML columns, and LeesElement answers lookups from that list.
 * SchrijfElement writes one element according to its mutation status and either appends it to the
 * list or drops the list. The bulk methods send blocks of rows as table-valued parameters, each
 * block in its own transaction scope. The delete methods remove rows in the database first and
 * then prune the cached list, which is per-instance state together with the column ordinals.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using TradData;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// Each instance is tied to the BegrotingMSSQLServer given to its constructor, and every stored
/// procedure call selects that budget through SelecteerBegroting, so the cache and ordinals belong
/// to that one budget.
/// </summary>
public class EltTabelMSSQLServer : IEltTabel
{
    /// <summary>
    /// Set by LeesOrdinals on the first row ever read and never reset, so the ordinals found then
    /// are reused for every later load; a load that returns no rows leaves it false and the next
    /// load tries again.
    /// </summary>
    private bool m_OrdinalsGelezen;
    private readonly IVoortgangsBalk _voortgangsBalk = IoC.Resolve<IVoortgangsBalk>();
    private readonly ILogger<EltTabelMSSQLServer> _logger = IoC.ResolveLogger<EltTabelMSSQLServer>();

    /// <summary>
    /// Cached elements; null means not loaded yet or dropped, and LeesElementen then queries the
    /// database. A non-null empty list counts as loaded and is not re-queried.
    /// </summary>
    private List<BElement>? m_ElVzl;

    /// <summary>
    /// Column positions in the leesEltBgrUlcVzp result set, filled by LeesOrdinals so rows are read
    /// by index rather than by name lookups per row.
    /// </summary>
    private int m_EltId;
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
    private int m_CclCde;
    private int m_Oms;
    private int m_LngTxt;
    private int m_Dri;
    private int m_Hvh;
    private int m_MstKid;
    private int m_Mpt;
    private int m_Enh;
    private int m_Oid;
    private int m_BstCde;
    private int m_BwcArb;
    private int m_BwcMta;
    private int m_BwcMte;
    private int m_BwcOda;
    private int m_AltCde;
    private int m_GtinArtCde;
    private int m_Fto;
    private int m_TotUur;
    private int m_NtoArb;
    private int m_NtoMta;
    private int m_NtoMte;
    private int m_NtoOda;
    private int m_NtoTot;
    private int m_BtoArb;
    private int m_BtoMta;
    private int m_BtoMte;
    private int m_BtoOda;
    private int m_BtoTot;
    private int m_EnhPrs;
    private int m_Stt;
    private int m_PlnCde;
    private int m_LocCde;
    private int m_OndCde;
    private int m_Pstaard;
    private int m_PrdFact;
    private int m_Vzp;
    private int m_Ulc;
    private int m_Scenario;
    private int m_MtnGuid;
    private int m_BtoHvh;
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer;

    internal EltTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
    {
        // The budget object is kept only to select the budget for each stored procedure this class
        // runs.
        _begrotingMSSQLServer = begrotingMSSQLServer;
    }


    /// <summary>
    ///     Calculeer de kolomnummers (in de data reader) van de kolommen die van belang zijn.
    /// </summary>
    /// <param name="reader">Het object met gegevens</param>
    private void LeesOrdinals(SqlDataReader reader)
    {
        // GetOrdinal throws IndexOutOfRangeException when a name is absent, so every column listed
        // here must be in the result set, including those a row may hold as NULL.
        m_EltId = reader.GetOrdinal("eltid");
        m_CclCde = reader.GetOrdinal("cclcde");
        m_Oms = reader.GetOrdinal("oms");
        m_LngTxt = reader.GetOrdinal("lngtxt");
        m_Dri = reader.GetOrdinal("dri");
        m_Hvh = reader.GetOrdinal("hvh");
        m_MstKid = reader.GetOrdinal("mstkid");
        m_Mpt = reader.GetOrdinal("mpt");
        m_Enh = reader.GetOrdinal("enh");
        m_Oid = reader.GetOrdinal("oid");
        m_MtnGuid = reader.GetOrdinal("mtnguid");
        m_BstCde = reader.GetOrdinal("bstcde");
        m_BwcArb = reader.GetOrdinal("bwcarb");
        m_BwcMta = reader.GetOrdinal("bwcmta");
        m_BwcMte = reader.GetOrdinal("bwcmte");
        m_BwcOda = reader.GetOrdinal("bwcoda");
        m_AltCde = reader.GetOrdinal("altcde");
        // The GTIN value comes from the column named eanartcde, the same name SchrijfElement uses
        // for its @eanartcde parameter.
        m_GtinArtCde = reader.GetOrdinal("eanartcde");
        m_Fto = reader.GetOrdinal("fto");
        m_TotUur = reader.GetOrdinal("totuur");
        m_NtoArb = reader.GetOrdinal("ntoarb");
        m_NtoMta = reader.GetOrdinal("ntomta");
        m_NtoMte = reader.GetOrdinal("ntomte");
        m_NtoOda = reader.GetOrdinal("ntooda");
        m_NtoTot = reader.GetOrdinal("ntotot");
        m_BtoArb = reader.GetOrdinal("btoarb");
        m_BtoMta = reader.GetOrdinal("btomta");
        m_BtoMte = reader.GetOrdinal("btomte");
        m_BtoOda = reader.GetOrdinal("btooda");
        m_BtoTot = reader.GetOrdinal("btotot");
        m_EnhPrs = reader.GetOrdinal("enhprs");
        m_Stt = reader.GetOrdinal("stt");
        m_PlnCde = reader.GetOrdinal("plncde");
        m_LocCde = reader.GetOrdinal("loccde");
        m_OndCde = reader.GetOrdinal("ondcde");
        m_Pstaard = reader.GetOrdinal("pstaard");
        m_PrdFact = reader.GetOrdinal("prdfact");
        m_Scenario = reader.GetOrdinal("scenario");
        m_Vzp = reader.GetOrdinal("vzp");
        m_Ulc = reader.GetOrdinal("ulc");
        m_BtoHvh = reader.GetOrdinal("btohvh");
        // Set only after all lookups succeed, so if one GetOrdinal throws the flag stays false and
        // the next load repeats every lookup.
        m_OrdinalsGelezen = true;
    }


    /// <summary>
    ///     Lees de elementen uit de database.
    /// </summary>
    private void LeesElementen(IBegroting begroting)
    {
        // The cache is filled once per instance and reused. SchrijfElement drops it after a
        // change, so the next read reloads it. A reload is all or nothing: the rows are collected
        // in a local list that is only cached once all rows have been read. If reading fails
        // partway, nothing is cached and a later call retries the query.
        if (m_ElVzl != null)
        {
            return;
        }

        List<BElement> elementen = [];
        // Connection, command and reader are disposed by the using declarations when the method
        // leaves, also when a row fails to convert.
        using var connection = _sqlHelper.MaakConnectie();
        connection.Open();
        using var cmd = SqlCommandBuilder.StoredProcedure("leesEltBgrUlcVzp").SelecteerBegroting(_begrotingMSSQLServer)
            .MetConnectie(connection)
            .Build();

        using var reader = cmd.ExecuteReader();
        var i = 0;
        // The progress bar is set up before the loop and then given the running row count through
        // Perc, one call per row.
        _voortgangsBalk.ZetAantalenMsg(0, 1000, "LeesElement", true, 10000);

        while (reader.Read())
        {
            // Ordinals need a reader with a result set, so they are looked up inside the loop on
            // the first row rather than before it.
            if (!m_OrdinalsGelezen)
            {
                LeesOrdinals(reader);
            }

            _voortgangsBalk.Perc(i);
            i++;

            // GetInt32, GetString, GetDecimal and GetGuid throw on a database NULL, so only enh,
            // bstcde, ondcde, scenario, pstaard, prdfact, ulc and vzp may be NULL here; those are
            // checked with IsDBNull and fall back to an empty string, 0 or no entries.
            var eltId = reader.GetInt32(m_EltId);
            var dri = BegrotingDb.MaakEDri(reader.GetString(m_Dri));
            // SQL decimal values are converted to double for the business objects; SchrijfElement
            // sends them back as Decimal parameters.
            var hvh = (double)reader.GetDecimal(m_Hvh);
            var mstKid = reader.GetInt32(m_MstKid);
            var mpt = (double)reader.GetDecimal(m_Mpt);
            var enh = string.Empty;
            if (!reader.IsDBNull(m_Enh))
            {
                enh = reader.GetString(m_Enh);
            }

            var totUur = (double)reader.GetDecimal(m_TotUur);
            var vltId = begroting._VltId;
            var ntoArb = new BXtoKst(vltId, begroting.BegrotingsValuta);
            // One BBedrag carries the budget currency; its Waarde is set before each store,
            // filling ten slots: arbeid, materiaal, materieel, onderaanneming and totaal, for both
            // Netto and Bruto.
            var bedrag = new BBedrag
            {
                Valuta = vltId,
                Waarde = (double)reader.GetDecimal(m_NtoArb)
            };
            ntoArb[EXto.Netto, EKst.Arbeid] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_NtoMta);
            ntoArb[EXto.Netto, EKst.Materiaal] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_NtoMte);
            ntoArb[EXto.Netto, EKst.Materieel] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_NtoOda);
            ntoArb[EXto.Netto, EKst.Onderaanneming] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_NtoTot);
            ntoArb[EXto.Netto, EKst.Totaal] = bedrag;

            bedrag.Waarde = (double)reader.GetDecimal(m_BtoArb);
            ntoArb[EXto.Bruto, EKst.Arbeid] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_BtoMta);
            ntoArb[EXto.Bruto, EKst.Materiaal] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_BtoMte);
            ntoArb[EXto.Bruto, EKst.Materieel] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_BtoOda);
            ntoArb[EXto.Bruto, EKst.Onderaanneming] = bedrag;
            bedrag.Waarde = (double)reader.GetDecimal(m_BtoTot);
            ntoArb[EXto.Bruto, EKst.Totaal] = bedrag;

            var enhPrs = (double)reader.GetDecimal(m_EnhPrs);

            var cclCde = reader.GetString(m_CclCde);
            var oms = reader.GetString(m_Oms);
            var lngTxt = reader.GetString(m_LngTxt);
            var eltOid1 = reader.GetInt32(m_Oid);
            var mtnGuid = reader.GetGuid(m_MtnGuid);
            var bstCode = string.Empty;
            if (!reader.IsDBNull(m_BstCde))
            {
                bstCode = reader.GetString(m_BstCde);
            }

            // The four cost-kind codes are read without a NULL check, so each must hold a value.
            var bwcs = new BStrKst
            {
                [EKst.Arbeid] = reader.GetString(m_BwcArb),
                [EKst.Materiaal] = reader.GetString(m_BwcMta),
                [EKst.Materieel] = reader.GetString(m_BwcMte),
                [EKst.Onderaanneming] = reader.GetString(m_BwcOda)
            };

            var altCode = reader.GetString(m_AltCde);
            var gtin = reader.GetString(m_GtinArtCde);
            var url = reader.GetString(m_Fto);

            var stt = reader.GetInt32(m_Stt);
            var plnCde = reader.GetString(m_PlnCde);
            var locCde = reader.GetString(m_LocCde);
            var ondCode = string.Empty;
            if (!reader.IsDBNull(m_OndCde))
            {
                ondCode = reader.GetString(m_OndCde);
            }

            var scenario = string.Empty;
            if (!reader.IsDBNull(m_Scenario))
            {
                scenario = reader.GetString(m_Scenario);
            }

            var pstaard = string.Empty;
            double prdFactor = 0;
            if (!reader.IsDBNull(m_Pstaard))
            {
                // Whitespace around the value is removed, so " X " becomes "X".
                pstaard = reader.GetString(m_Pstaard).Trim();
            }

            if (!reader.IsDBNull(m_PrdFact))
            {
                prdFactor = (double)reader.GetDecimal(m_PrdFact);
            }

            // A positive oid looks up the meting by number; a non-empty mtnguid then looks it up
            // by guid and that result replaces the first. Example: oid 5 with a set guid ends with
            // the guid lookup; oid 0 with an empty guid leaves null.
            BMeting? meting = null;
            if (eltOid1 > 0)
            {
                meting = begroting.GeefMeting(eltOid1);
            }

            if (mtnGuid != Guid.Empty)
            {
                meting = begroting.GeefMeting(mtnGuid);
            }

            var btoHvh = (double)reader.GetDecimal(m_BtoHvh);

            var elt = new BElement(eltId, dri, hvh, mpt, enh, totUur, ntoArb, enhPrs, mstKid, cclCde,
                oms, lngTxt, eltOid1, bstCode, bwcs, altCode, gtin, url, stt, plnCde, locCde,
                ondCode, meting, pstaard, prdFactor, scenario, mtnGuid, btoHvh);
            // The ulc column holds XML; every node named ulc, compared case-insensitively, adds
            // one hourly-wage entry from its ulncde and totuur attributes.
            if (!reader.IsDBNull(m_Ulc))
            {
                var uurloonCReader = new XmlTextReader(new StringReader(reader.GetString(m_Ulc)));
                while (uurloonCReader.Read())
                {
                    if (string.Compare(uurloonCReader.Name, "ulc", true) == 0)
                    {
                        var ulnCode = uurloonCReader.GetAttribute("ulncde");
                        // XmlConvert parses the invariant format, so "2.5" gives 2.5 and "2,5"
                        // throws; a missing attribute becomes an empty string, which throws
                        // FormatException and ends the whole load, since nothing here catches it.
                        var totUurc = XmlConvert.ToDouble(uurloonCReader.GetAttribute("totuur") ?? string.Empty);

                        var uurloonC = new BUurloonC(ulnCode, totUurc);
                        elt._Uln.ToevoegenUurloon(uurloonC);
                    }
                }
            }

            if (!reader.IsDBNull(m_Vzp))
            {
                // The vzp column holds XML; every node named vzp, compared case-insensitively,
                // becomes one collection post on the element.
                var vzpReader = new XmlTextReader(new StringReader(reader.GetString(m_Vzp)));
                while (vzpReader.Read())
                {
                    if (string.Compare(vzpReader.Name, "vzp", true) == 0)
                    {
                        // Each vzp entry gets its own cost table and amount, filled from its
                        // attributes in the same ten net and gross slots as the element itself.
                        var vzpNtoArb = new BXtoKst(vltId, begroting.BegrotingsValuta);
                        var vzpBedrag = new BBedrag
                        {
                            Valuta = vltId
                        };
                        var vzpVzpOid = vzpReader.GetAttribute("vzpid");
                        var vzpNtoBto = vzpReader.GetAttribute("ntobto");
                        var vzpTotUur = XmlConvert.ToDouble(vzpReader.GetAttribute("totuur") ?? string.Empty);

                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("ntoarb") ?? string.Empty);
                        vzpNtoArb[EXto.Netto, EKst.Arbeid] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("ntomta") ?? string.Empty);
                        vzpNtoArb[EXto.Netto, EKst.Materiaal] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("ntomte") ?? string.Empty);
                        vzpNtoArb[EXto.Netto, EKst.Materieel] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("ntooda") ?? string.Empty);
                        vzpNtoArb[EXto.Netto, EKst.Onderaanneming] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("ntotot") ?? string.Empty);
                        vzpNtoArb[EXto.Netto, EKst.Totaal] = vzpBedrag;

                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("btoarb") ?? string.Empty);
                        vzpNtoArb[EXto.Bruto, EKst.Arbeid] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("btomta") ?? string.Empty);
                        vzpNtoArb[EXto.Bruto, EKst.Materiaal] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("btomte") ?? string.Empty);
                        vzpNtoArb[EXto.Bruto, EKst.Materieel] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("btooda") ?? string.Empty);
                        vzpNtoArb[EXto.Bruto, EKst.Onderaanneming] = vzpBedrag;
                        vzpBedrag.Waarde = XmlConvert.ToDouble(vzpReader.GetAttribute("btotot") ?? string.Empty);
                        vzpNtoArb[EXto.Bruto, EKst.Totaal] = vzpBedrag;

                        // The comparison is ordinal and case-sensitive: only "NTO" marks the post
                        // as net; "nto", "BTO" or a missing attribute gives false.
                        var vzpIsNto = vzpNtoBto == "NTO";
                        var vzp = new BVerzamelpost(vzpVzpOid, vzpIsNto, vzpTotUur, vzpNtoArb);
                        elt._Vzp.ToevoegenVerzamelpost(vzp);
                    }
                }
            }

            // Every element except the one with id 1 is marked as having its hourly wages read;
            // element 1 keeps whatever BElement sets itself.
            if (elt._Id != 1)
            {
                elt._UurloonIngelezen = true;
            }

            elementen.Add(elt);
        }

        reader.Close();
        m_ElVzl = elementen;
    }


    /// <summary>
    ///     Bepaal of een element met eltId in de lijst met elementen staat.
    /// </summary>
    /// <param name="eltIdVergelijk">Het element identificatie nummer</param>
    /// <param name="begroting">De begroting waartoe het element behoort</param>
    public BElement? LeesElement(int eltIdVergelijk, IBegroting begroting)
    {
        try
        {
            LeesElementen(begroting);
            // The null-forgiving operator holds because LeesElementen either fills m_ElVzl or
            // throws. Find returns the first element with the id, or null when none matches.
            var element = m_ElVzl!.Find(item => item._Id == eltIdVergelijk);
            return element ?? null;
        }
        catch (Exception ex)
        {
            // Any failure, such as a connection error, a NULL in a required column or bad XML, is
            // logged and turned into null, so callers see the same result as for an unknown id.
            _logger.LogExceptionWithMessage(ex);
            return null;
        }
    }


    /// <summary>
    ///     Schrijf een element naar de database.
    /// </summary>
    /// <param name="element">Het element dat geschreven moet worden.</param>
    public void SchrijfElement(BElement element, bool alleenWijzigingen)
    {
        // A null element is ignored without logging or writing.
        if (element == null)
        {
            return;
        }

        // The status picks the stored procedure below; statuses other than Nieuw and Gewijzigd
        // write nothing.
        var status = element.GeefMutatieStatus(alleenWijzigingen);
        if (element._MstKid != 0)
        {
            // Trace only for elements with a non-zero mstkid; the label reads "Gewijzigd" for any
            // status that is not Nieuw, including statuses that later skip the write.
            _logger.LogTrace(
                "MEETSTAATKOPPELING code=[{cclCde}], eltid=[{id}], mstkid=[{mstKid}], hvh=[{hvh}], mutatiestatus=[{elementMutatieStatus}]",
                element._CclCde, element._Id, element._MstKid, element._Hvh,
                status == BewaarItemMutatieStatus.Nieuw ? "Nieuw" : "Gewijzigd");
        }
        
        _logger.LogTrace("BEltTabelMSSQLServer.SchrijfElement ElementId={id}", element._Id);

        // The scope is opened before the switch; on the default path the method returns before any
        // command runs and the scope is disposed without Complete.
        using var scope = new BrinkTransactionScope();
        var procedureNaam = string.Empty;
        switch (status)
        {
            case BewaarItemMutatieStatus.Nieuw:
                procedureNaam = "schrijfElt";
                // A new element is appended to the cache without a duplicate check. When the
                // cache has not been read yet it stays unloaded, so a later LeesElementen loads
                // all elements from the database.
                if (m_ElVzl != null)
                {
                    m_ElVzl.Add(element);
                }

                break;
            case BewaarItemMutatieStatus.Gewijzigd:
                procedureNaam = "herschrijfElt";
                // The cache is dropped before herschrijfElt runs, so it is gone even if that call
                // throws, and the next read reloads all rows.
                m_ElVzl = null;
                break;
            default:
                return;
        }

        // Parameter names match the columns LeesElementen reads, plus the BTW grondslag hoog and
        // laag amounts, which LeesElementen does not read back. The ulc and vzp data that
        // LeesElementen parses from XML are not passed here.
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure(procedureNaam)
            .SelecteerBegroting(_begrotingMSSQLServer)
            .MetParameter("@eltid", SqlDbType.Int, element._Id)
            .MetParameter("@cclcde", SqlDbType.NVarChar, 50, element._CclCde)
            .MetParameter("@oms", SqlDbType.NVarChar, element._Oms)
            .MetParameter("@lngtxt", SqlDbType.NVarChar, element._LngTxt)
            .MetParameter("@dri", SqlDbType.NVarChar, 3, BegrotingDb.DriAlsString(element._Dri))
            .MetParameter("@hvh", SqlDbType.Decimal, element._Hvh)
            .MetParameter("@mpt", SqlDbType.Decimal, element._Multipliciteit)
            .MetParameter("@mstkid", SqlDbType.Int, element._MstKid)
            .MetParameter("@enh", SqlDbType.NVarChar, 20, element._Enh)
            .MetParameter("@oid", SqlDbType.Int, 8, element._Oid)
            .MetParameter("@bstcde", SqlDbType.NVarChar, 50, element._BstCde)
            .MetParameter("@bwcarb", SqlDbType.NVarChar, 50, element._BwcArb)
            .MetParameter("@bwcmta", SqlDbType.NVarChar, 50, element._BwcMta)
            .MetParameter("@bwcmte", SqlDbType.NVarChar, 50, element._BwcMte)
            .MetParameter("@bwcoda", SqlDbType.NVarChar, 50, element._BwcOda)
            .MetParameter("@altcde", SqlDbType.NVarChar, 50, element._AltCde)
            .MetParameter("@eanartcde", SqlDbType.NVarChar, 50, element._GtinArtCde)
            .MetParameter("@fto", SqlDbType.NVarChar, element._Url)
            .MetParameter("@totuur", SqlDbType.Decimal, element._TotUur)
            .MetParameter("@ntoarb", SqlDbType.Decimal, element.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde)
            .MetParameter("@ntomta", SqlDbType.Decimal, element.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde)
            .MetParameter("@ntomte", SqlDbType.Decimal, element.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde)
            .MetParameter("@ntooda", SqlDbType.Decimal, element.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde)
            .MetParameter("@ntotot", SqlDbType.Decimal, element.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde)
            .MetParameter("@btoarb", SqlDbType.Decimal, element.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde)
            .MetParameter("@btomta", SqlDbType.Decimal, element.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde)
            .MetParameter("@btomte", SqlDbType.Decimal, element.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde)
            .MetParameter("@btooda", SqlDbType.Decimal, element.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde)
            .MetParameter("@btotot", SqlDbType.Decimal, element.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde)
            .MetParameter("@enhprs", SqlDbType.Decimal, element._EnhPrs)
            .MetParameter("@plncde", SqlDbType.NVarChar, 50, element._PlnCde)
            .MetParameter("@loccde", SqlDbType.NVarChar, 50, element._LocCde)
            .MetParameter("@ondcde", SqlDbType.NVarChar, 50, element._OnderhoudsCode)
            .MetParameter("@stt", SqlDbType.Int, element._Stt)
            .MetParameter("@pstaard", SqlDbType.Char, 1, element._Postaard)
            .MetParameter("@prdfact", SqlDbType.Decimal, element._ProdFactor)
            .MetParameter("@bgharb", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Arbeid).Waarde)
            .MetParameter("@bghmta", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materiaal).Waarde)
            .MetParameter("@bghmte", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materieel).Waarde)
            .MetParameter("@bghoda", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Onderaanneming).Waarde)
            .MetParameter("@bghtot", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Totaal).Waarde)
            .MetParameter("@bglarb", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Arbeid).Waarde)
            .MetParameter("@bglmta", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materiaal).Waarde)
            .MetParameter("@bglmte", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materieel).Waarde)
            .MetParameter("@bgloda", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Onderaanneming).Waarde)
            .MetParameter("@bgltot", SqlDbType.Decimal, element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Totaal).Waarde)
            .MetParameter("@scenario", SqlDbType.NVarChar, element._Scenario)
            .MetParameter("@mtnguid", SqlDbType.UniqueIdentifier, element._MtnGuid)
            .MetParameter("@btohvh", SqlDbType.Decimal, element._BtoHvh)
            .Build());

        // Reached only when the procedure call returns normally; an exception leaves the scope
        // without Complete.
        scope.Complete();
    }

    public void SchrijfElementen(IEnumerable<BElement> elementen, bool alleenWijzigingen)
    {
        // The block size comes from configuration, with 4000 when the setting or its value is
        // null. Example: 9000 new elements are sent as blocks of 4000, 4000 and 1000.
        var blokGrootte = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;

        // New elements are sent first, each block copied into an eltDataTable with attribute
        // column mapping and passed as the structured parameter @UDTElt to UdtNieuwElementen.
        foreach (var elementenBlok in elementen.GeefNieuweLijst(alleenWijzigingen).Chunk(blokGrootte))
        {
            var eltDataTable = new eltDataTable();
            eltDataTable.ZetKolomMapping<eltRow>(MappingType.Attribute);
            eltDataTable.VoegElementenToe(elementenBlok, _begrotingMSSQLServer);
            // Each block opens and completes its own scope before the next block is built, so
            // blocks are committed one at a time.
            using var scope = new BrinkTransactionScope(10);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtNieuwElementen")
                .MetCommandTimeout(60).SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTElt", SqlDbType.Structured, -1, eltDataTable)
                .Build());
            scope.Complete();
        }


        // Changed elements follow in the same block pattern through UdtWijzigElementen. This
        // method does not touch m_ElVzl, so cached elements stay as they were.
        foreach (var elementenBlok in elementen.GeefGewijzigdeLijst(alleenWijzigingen).Chunk(blokGrootte))
        {
            var eltDataTable = new eltDataTable();
            eltDataTable.ZetKolomMapping<eltRow>(MappingType.Attribute);
            eltDataTable.VoegElementenToe(elementenBlok, _begrotingMSSQLServer);
            using var scope = new BrinkTransactionScope(10);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtWijzigElementen")
                .MetCommandTimeout(60).SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTElt", SqlDbType.Structured, -1, eltDataTable)
                .Build());
            scope.Complete();
        }
    }

    /// <summary>
    ///     Verwijder element met eltId uit de database.
    /// </summary>
    /// <param name="eltId">Het element identificatie nummer</param>
    public void VerwijderElement(int eltId)
    {
        // The row is deleted in the database first; the cache is pruned only after Complete
        // returns, so a failing delete leaves the cache unchanged.
        using var scope = new BrinkTransactionScope();
        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderElt")
            .SelecteerBegroting(_begrotingMSSQLServer).MetParameter("@eltid", SqlDbType.Int, eltId)
            .Build());

        scope.Complete();

        // Only the first cached element with this id is removed, so an element appended twice by
        // SchrijfElement stays once; with no cache loaded nothing happens.
        var element = m_ElVzl?.FirstOrDefault(e => e._Id == eltId);
        if (element == null)
        {
            return;
        }

        m_ElVzl?.Remove(element);
    }

    public void Sluiten()
    {
    }

    public void VerwijderElementen(IEnumerable<int> regelIds)
    {
        // Same configured block size and 4000 fallback as SchrijfElementen.
        var blokGrootte = _lanraVan.Sql_Blokgrootte_Opslaan?.Value ?? 4000;

        // Ids are deleted in blocks, each committed on its own. Each block is removed from the
        // cache once it has been committed. Duplicate ids are passed through as given.
        foreach (var elementenBlok in regelIds.Chunk(blokGrootte))
        {
            var eltDataTable = new VerwijderEltDataTable();
            eltDataTable.ZetKolomMapping<VerwijderEltRow>(MappingType.Attribute);
            eltDataTable.VoegIdsToe(elementenBlok);
            using var scope = new BrinkTransactionScope(10);
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtVerwijderElementen")
                .MetCommandTimeout(60).SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@UDTEltVw", SqlDbType.Structured, -1, eltDataTable)
                .Build());
            scope.Complete();
            // RemoveAll drops every cached entry whose id is in the block, duplicates included,
            // unlike VerwijderElement, which removes one entry.
            m_ElVzl?.RemoveAll(e => elementenBlok.Contains(e._Id));
        }
    }
}
