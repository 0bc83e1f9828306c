/*
 * Stores table layout templates and their properties for one document in SQL Server. Templates are
 * read with Entity Framework from Sjb, filtered on the document id from IDocIdBepaler, and are
 * written or deleted through stored procedures inside a BrinkTransactionScope. The properties of a
 * template live in one XML text (root egsvzl, repeated egs elements) in the Egsxml column. Reading
 * parses that XML into _egsVzlXml and returns one property per call until the list is empty.
 * Writing adds properties to the same _egsVzlXml and stores the whole XML when the EgsID.Geen
 * marker arrives. Because reading and writing share that buffer, a read sequence should be
 * drained, or a write sequence ended with Geen, before the other starts.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Data;
using System.Xml.Serialization;

namespace TalviNix.Data.MSSQL;

public class TabelOpmaakMSSQLServer : TabelOpmaakDb
{
    /// <summary>
    /// Pending properties shared by the read and write methods; null means no XML is loaded, and it
    /// goes back to null when a read list runs out or after a write has been stored.
    /// </summary>
    private BEgsVzlXml? _egsVzlXml = null;
	private readonly IDocIdBepaler _docIdBepaler;
	/// <summary>
	/// May be null, so every use goes through ?.
	/// </summary>
	private readonly ILogger<TabelOpmaakMSSQLServer>? _logger = IoC.ResolveLogger<TabelOpmaakMSSQLServer>();
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

    public TabelOpmaakMSSQLServer(IDocIdBepaler docIdBepaler)
        : base(new BrinkDatabaseMSSQLServer())
    {
		_docIdBepaler = docIdBepaler;

		IOStatus(IODirection.Begin);
    }

    public override void Aanmaken()
    {
        // Aanpassingen aan database moeten gebeuren in ontwikkelomgeving in Sql management studio, wordt dan gemaakt in model
    }

    /// <summary>
    /// The version is fixed at 4, and ConverteerDatabase has nothing to convert.
    /// </summary>
    protected override Int32 BepaalDatabaseVersie()
    {
        return 4;
    }

    protected override void ConverteerDatabase(Int32 oudeVersie)
    {
    }

    /// <summary>
    /// Only when the base call left no model does this look up the model template, which has an
    /// empty name, for the current TabelSoort and TabelNaam. If there is none, it makes a new
    /// template with the flag true, a default BTabelModel and the extra properties. Otherwise it
    /// fills the model from egsXml, the XML passed in, using the template's Id.
    /// </summary>
    protected override void LeesModelEigenschappenDirectUitXml(String egsXml)
    {
        base.LeesModelEigenschappenDirectUitXml(egsXml);
        if (m_Model is null)
        {
            using (OpenTabelOpmaakDb(true))
            {
                m_ModelSjabloon = new BOpmaakSjabloon(String.Empty, TabelSoort, TabelNaam, false);
                if (!LeesSjabloon(m_ModelSjabloon))
                {
                    m_ModelSjabloon = new BOpmaakSjabloon(String.Empty, TabelSoort, TabelNaam, true);
                    m_Model = new BTabelModel(true);
                    ExtraModelEigenschappen();
                }
                else
                {
                    m_Model = new BTabelModel();
                    BToegepasteGridEigenschap? tge = null;
                    Int32 kolomNr = 0, rijNr = 0;
                    while (LeesEigenschapDirectUitSjbRec(egsXml, m_ModelSjabloon.Id, ref tge, ref kolomNr, ref rijNr))
                        m_Model.VerwerkEigenschap(tge, kolomNr, rijNr);
                    m_Model.MutatieVerwerkt();
                }
            }
        }
    }

    /// <summary>
    /// Already initialised templates are left alone. A normal template gets its properties from
    /// egsXml in a new BTabelOpmaak. A model template instead loads the model, so its BTabelOpmaak
    /// stays empty.
    /// </summary>
    protected override void LeesOpmaakEigenschappenDirectUitSjbRec(BOpmaakSjabloon opmaakSjabloon, String egsXml)
    {
        base.LeesOpmaakEigenschappenDirectUitSjbRec(opmaakSjabloon, egsXml);
        if (opmaakSjabloon.OpmaakInitialized)
            return;
        var tabelOpmaak = opmaakSjabloon.Opmaak = new BTabelOpmaak(opmaakSjabloon.Naam);
        BToegepasteGridEigenschap? tge = null;
        var sjbId = opmaakSjabloon.Id;
        Int32 kolomNr = 0, rijNr = 0;
        using (OpenTabelOpmaakDb(true))
        {
            if (!opmaakSjabloon.IsModelSjabloon)
                while (LeesEigenschapDirectUitSjbRec(egsXml, sjbId, ref tge, ref kolomNr, ref rijNr))
                    tabelOpmaak.VerwerkEigenschap(tge, kolomNr, rijNr);
            else
                LeesModelEigenschappenDirectUitXml(egsXml);
        }
        opmaakSjabloon.Opmaak = tabelOpmaak;
        opmaakSjabloon.MutatieVerwerkt();
    }

    /// <summary>
    /// Matches on document id, name, table type and table name; on a hit it copies description, id
    /// and shortcut into sjabloon, and on no hit it returns false and leaves sjabloon unchanged.
    /// </summary>
    protected override Boolean LeesSjabloon(BOpmaakSjabloon sjabloon)
    {
		var context = IoC.Resolve<TalviNixContext>();

		var sjb = context.Sjb.AsNoTracking().FirstOrDefault(sjb => sjb.Docid == _docIdBepaler._DocId
		                                                                 && sjb.Nme == sjabloon.Naam
		                                                                 && sjb.Tblsrt == sjabloon.TabelSoort
		                                                                 && sjb.Tblnme == sjabloon.TabelNaam);

		if (sjb == null)
			return false;

		sjabloon.Omschrijving = sjb.Oms;
		sjabloon.Id = sjb.Sjbid;
		sjabloon.Sneltoets = sjb.Snt;

		return true;
    }

    /// <summary>
    /// Has the side effect of setting TabelSoort and TabelNaam. Rows are ordered by Tblnme, so by
    /// the second loop TabelNaam holds the table name of the last row.
    /// </summary>
    public override List<BOpmaakSjabloon> LeesAlleSjablonen(String tabelSoort)
    {
		var context = IoC.Resolve<TalviNixContext>();

		var bList = new List<BOpmaakSjabloon>();
        var egsXmlList = new List<String>();

        var sjbenUitDatabase = context.Sjb.AsNoTracking().Where(sjb => sjb.Docid == _docIdBepaler._DocId && sjb.Tblsrt == tabelSoort).OrderBy(sjb => sjb.Tblnme).ToList();

        TabelSoort = tabelSoort;

        foreach (var sjbUitDatabase in sjbenUitDatabase)
        {
			TabelNaam = sjbUitDatabase.Tblnme;
			bList.Add(sjbUitDatabase.AsBOpmaakSjabloon(tabelSoort, sjbUitDatabase.Tblnme));
            egsXmlList.Add(sjbUitDatabase.Egsxml);
        }

        // Each template's XML is read by a while loop that runs until the buffer is empty, which
        // sets _egsVzlXml back to null so the next template starts from its own XML.
        for (var i = 0; i < bList.Count; ++i)
            LeesOpmaakEigenschappenDirectUitSjbRec(bList[i], egsXmlList[i]);

        return bList;
    }

    protected override List<BOpmaakSjabloon> LeesSjablonen(String tabelSoort, String tabelNaam)
    {
        // Runs the query at most twice: a SqlException on the first try is dropped and the query
        // is retried, one on the second try is logged, and then an empty list is returned; other
        // exceptions are not caught.
        for (var poging = 1; poging <= 2; ++poging)
        {
            try
            {
                var context = IoC.Resolve<TalviNixContext>();

                var readOnlySjbList = new List<BOpmaakSjabloon>();
                // AddRange enumerates the query inside the try, so database errors are raised here
                // and not later by the caller.
                readOnlySjbList.AddRange(context.Sjb.AsNoTracking().Where(sjb => sjb.Docid == _docIdBepaler._DocId && sjb.Tblsrt == tabelSoort && sjb.Tblnme == tabelNaam).OrderBy(sjb => sjb.Nme)
                    .Select(sjb => sjb.AsBOpmaakSjabloon(tabelSoort, tabelNaam)));
                return readOnlySjbList;
            }
            catch (Microsoft.Data.SqlClient.SqlException ex)
            {
                if (poging == 2)
                    _logger?.LogExceptionWithMessage(ex);
            }
        }
        return new List<BOpmaakSjabloon>();
    }

    /// <summary>
    /// Unchanged (Origineel) templates are skipped. Verwijderd runs verwijderSjb, Nieuw runs
    /// schrijfSjb with table type, table name and an output id, and any other state runs
    /// herschrijfSjb by id. Every state but Verwijderd also sends the name (20 characters), the
    /// description (200 characters) and the shortcut.
    /// </summary>
    protected override void SchrijfSjabloon(BOpmaakSjabloon sjabloon)
    {
        if (sjabloon._MutatieStatus == BewaarItemMutatieStatus.Origineel)
            return;

        using (var ts = new BrinkTransactionScope())
        {
            SqlCommandBuilder sqlCommandBuilder;
            if (sjabloon._MutatieStatus == BewaarItemMutatieStatus.Verwijderd)
            {
                sqlCommandBuilder = SqlCommandBuilder.StoredProcedure("verwijderSjb")
                .SelecteerBegroting(_docIdBepaler)
                .MetParameter("@sjbid", SqlDbType.Int, sjabloon.Id);
            }
            else
            {
                if (sjabloon._MutatieStatus == BewaarItemMutatieStatus.Nieuw)
                {
                    sqlCommandBuilder = SqlCommandBuilder.StoredProcedure("schrijfSjb")
                    .SelecteerBegroting(_docIdBepaler)
                    .MetParameter("@tblsrt", SqlDbType.NVarChar, 3, sjabloon.TabelSoort)
                    .MetParameter("@tblnme", SqlDbType.NVarChar, 80, sjabloon.TabelNaam)
                    .MetOutputParameter("@sjbid", SqlDbType.Int);
                }
                else
                {
                    sqlCommandBuilder = SqlCommandBuilder.StoredProcedure("herschrijfSjb")
                    .MetParameter("@sjbid", SqlDbType.Int, sjabloon.Id);
                }
                sqlCommandBuilder.MetParameter("@nme", SqlDbType.NVarChar, 20, sjabloon.Naam)
                .MetParameter("@oms", SqlDbType.NVarChar, 200, sjabloon.Omschrijving)
                .MetParameter("@snt", SqlDbType.Int, sjabloon.Sneltoets);
            }

            if (sjabloon._MutatieStatus == BewaarItemMutatieStatus.Nieuw)
            {
                // The new id comes from the @sjbid output parameter.
                sjabloon.Id = _sqlHelper.UitvoerenNonQuery<int>(sqlCommandBuilder.Build());
            }
            else
            {
                // When no row was affected, a Gewijzigd template is sent again with the same
                // parameters under the schrijfSjb command text. In every case with zero rows
                // affected, Id is then set to 0.
                if (_sqlHelper.UitvoerenNonQuery(sqlCommandBuilder.Build()) == 0)
                {
                    if (sjabloon._MutatieStatus == BewaarItemMutatieStatus.Gewijzigd)
                        _sqlHelper.UitvoerenNonQuery(sqlCommandBuilder.MetCommandText("schrijfSjb").Build());

                    sjabloon.Id = 0;
                }
            }

            ts.Complete();

            // MutatieVerwerkt runs after Complete, so a template is marked processed only when
            // every call has succeeded.
            sjabloon.MutatieVerwerkt();
        }
    }

    protected override void VerwijderSjabloon(Int32 sjabloonId)
    {
        using (var ts = new BrinkTransactionScope())
        {
            // Deletes by id alone, with no document selection.
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderSjb")
                                         .MetParameter("@sjbid", SqlDbType.Int, 0, sjabloonId)
                .Build());
            ts.Complete();
        }
    }


    #region Eigenschap

    /// <summary>
    /// Works like LeesEigenschapDirectUitSjbRec, but on the first call it fetches Egsxml from the
    /// Sjb row with this id. It reloads that entity so values cached in the context are refreshed.
    /// First throws when no row has the id.
    /// </summary>
    public override Boolean LeesEigenschap(Int32 sjbId, ref BToegepasteGridEigenschap? tge, ref Int32 kolomNr, ref Int32 rijNr)
    {
		if (_egsVzlXml == null)
        {
            var context = IoC.Resolve<TalviNixContext>();
            var sjb = context.Sjb.First(sjb => sjb.Sjbid == sjbId);
            context.Entry(sjb).Reload();

            // An empty or null XML gives false straight away, and the buffer stays null.
            if (String.IsNullOrEmpty(sjb.Egsxml))
                return false;
            
            kolomNr = rijNr = -1;
            using var sr = new StringReader(sjb.Egsxml);
			var xs = new XmlSerializer(typeof(BEgsVzlXml));
            var t = xs.Deserialize(sr) as BEgsVzlXml;
            if (t is null)
                return false;
            _egsVzlXml = t;
        }

		if (_egsVzlXml is null)
            return false;
        if (_egsVzlXml.EgsVzl.Count == 0)
        {
            _egsVzlXml = null;
            return false;
        }

		var egsXml = _egsVzlXml.EgsVzl[0];
		_egsVzlXml.EgsVzl.RemoveAt(0);

		// Example: an element egs with egsid 5, klm 2, rij -1 and wde x gives MaakTGE((EgsID)5,
		// x), kolomNr 2 and rijNr -1.
		tge = BToegepasteGridEigenschap.MaakTGE((EgsID)egsXml.EgsId, egsXml.Waarde);
        kolomNr = egsXml.KolomNr;
        rijNr = egsXml.RijNr;

		return true;
    }

    /// <summary>
    /// Each call except Geen appends one property to the buffer, creating it when needed. Geen is
    /// the end marker: the buffer is serialised, stored in one schrijfEgsXml call and cleared.
    /// Example: three calls with properties and then Geen store one XML text holding three egs
    /// elements.
    /// </summary>
    protected override void SchrijfEigenschap(Int32 sjbId, EgsID egsId,
                                           Int32 kolomNr, Int32 rijNr, String waarde)
    {
        if (egsId == EgsID.Geen)
        {
            String xmlBuffer = String.Empty;
            using (var ms = new StringWriter())
            {
                var xs = new XmlSerializer(typeof(BEgsVzlXml));
                xs.Serialize(ms, _egsVzlXml);
                xmlBuffer = ms.ToString();
            }
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("schrijfEgsXml")
                .MetParameter("@sjbid", SqlDbType.Int, 0, sjbId)
                .MetParameter("@egsxml", SqlDbType.NVarChar, xmlBuffer)
                .Build());
            _egsVzlXml = null;
            return;
        }
        if (_egsVzlXml is null)
            _egsVzlXml = new BEgsVzlXml();
        _egsVzlXml.EgsVzl.Add(new BEgsXml()
        {
            EgsId = (Int32)egsId,
            KolomNr = kolomNr,
            RijNr = rijNr,
            Waarde = waarde
        });
    }

    protected override void VerwijderEigenschappen(Int32 sjbId)
    {
    }

    /// <summary>
    /// Same queue logic as LeesEigenschap, but it parses the XML text it is given and never reads
    /// the database; kolomNr and rijNr are set to -1 only when the XML is first parsed.
    /// </summary>
    internal Boolean LeesEigenschapDirectUitSjbRec(String xmlBuffer, Int32 sjbId, ref BToegepasteGridEigenschap? tge, ref Int32 kolomNr, ref Int32 rijNr)
    {
        if (_egsVzlXml is null)
        {
            if (string.IsNullOrEmpty(xmlBuffer))
                return false;
            kolomNr = rijNr = -1;
            using var sr = new StringReader(xmlBuffer);
			var xs = new XmlSerializer(typeof(BEgsVzlXml));
			var t = xs.Deserialize(sr) as BEgsVzlXml;
			if (t is null)
                return false;
            _egsVzlXml = t;
        }

		if (_egsVzlXml is null)
			return false;
		if (_egsVzlXml.EgsVzl.Count == 0)
		{
			_egsVzlXml = null;
			return false;
		}

		var egsXml = _egsVzlXml.EgsVzl[0];
		_egsVzlXml.EgsVzl.RemoveAt(0);

		tge = BToegepasteGridEigenschap.MaakTGE((EgsID)egsXml.EgsId, egsXml.Waarde);
		kolomNr = egsXml.KolomNr;
		rijNr = egsXml.RijNr;

		return true;
    }

    /// <summary>
    /// Maps the stored XML: an egsvzl root with one egs element per property. The XmlRoot on
    /// BEgsXml applies only when it is serialised on its own, because as a list item its element
    /// name comes from XmlElement.
    /// </summary>
    [Serializable]
    [XmlRoot("egsvzl")]
    public class BEgsVzlXml
    {
        [XmlElement("egs")]
        public List<BEgsXml> EgsVzl { get; set; } = new List<BEgsXml>();
    }

    [Serializable]
    [XmlRoot("egsid")]
    public class BEgsXml
    {
        /// <summary>
        /// The property's values are XML attributes: egsid, klm (column), rij (row) and wde
        /// (value).
        /// </summary>
        [XmlAttribute(AttributeName = "egsid")]
        public Int32 EgsId { get; set; }
        [XmlAttribute(AttributeName = "klm")]
        public Int32 KolomNr { get; set; }
        [XmlAttribute(AttributeName = "rij")]
        public Int32 RijNr { get; set; }
        [XmlAttribute(AttributeName = "wde")]
        public String Waarde { get; set; } = String.Empty;
    }

    #endregion Eigenschap

}
