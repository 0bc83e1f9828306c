/*
 * Reads and writes the structure rows of one document on SQL Server, choosing rows whose Docid
 * equals the document id of _begrotingMSSQLServer. LeesStructuurRegel hands out rows one per call
 * from a list that LeesStructuurRegels loads lazily, ordered by Rglnr. It clears the list once the
 * list runs out, so the next call loads it again. SchrijfStructuur copies every row of an
 * IStructuur into a typed DataTable and, inside a transaction, passes it as a table-valued
 * parameter to a stored procedure, unless nothing needs saving. AantalRecords gets its count from
 * a stored procedure output parameter.
 */
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Data;
using TradData;

namespace TalviNix.Data.MSSQL;

internal class StuTabelMSSQLServer : IStuTabel
{
    /// <summary>
    /// Rows still to be handed out by LeesStructuurRegel; null means not loaded yet or already used
    /// up, and either way the next read queries the database again.
    /// </summary>
    private List<BStructuurRegel>? _structuurRegels;
    private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
    private readonly BegrotingMSSQLServer _begrotingMSSQLServer;

    public StuTabelMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
    {
        _begrotingMSSQLServer = begrotingMSSQLServer;
    }

	public int AantalRecords()
	{
		// The count comes back in the @atl output parameter rather than as a result set.
		return _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder.StoredProcedure("aantalStu")
				.SelecteerBegroting(_begrotingMSSQLServer)
				.MetOutputParameter("@atl", SqlDbType.Int)
				.Build());
	}

	/// <summary>
	/// Loads only when the list is null, so repeated calls during one pass reuse the same list;
	/// rows are read untracked and the Tpe text is turned into an EOnderbouwing by
	/// BegrotingDb.MaakEOnderbouwing.
	/// </summary>
	private void LeesStructuurRegels()
    {
        if (_structuurRegels is not null)
			return;

		_structuurRegels = new List<BStructuurRegel>();

		var context = IoC.Resolve<TalviNixContext>();
        foreach (var stuEntity in context.Stu.Where(stu => stu.Docid == _begrotingMSSQLServer._DocId).OrderBy(stu => stu.Rglnr).AsNoTracking().ToList())
		{
			var rglId = stuEntity.Rglid;
			var sOnderbouwingsSoort = stuEntity.Tpe;
			var eOnderbouwingsSoort = BegrotingDb.MaakEOnderbouwing(sOnderbouwingsSoort);
			var prtId = stuEntity.Prtid;
			_structuurRegels.Add(new BStructuurRegel(rglId, eOnderbouwingsSoort, prtId));
		}
	}

	/// <summary>
	/// Works as a queue: each call removes and returns the first row; when none are left it returns
	/// the sentinel (-1, Geen, -1) and sets the list to null. Example: with 3 stored rows, calls 1
	/// to 3 give the rows, call 4 gives the sentinel, and call 5 loads the rows again.
	/// </summary>
	public BStructuurRegel LeesStructuurRegel()
    {
        LeesStructuurRegels();
        if (_structuurRegels is null) // Mag eigenlijk niet gebeuren. LeesStructuurRegels() zet _structuurRegels altijd op not null.
            return new BStructuurRegel(-1, EOnderbouwing.Geen, -1);
        else if (_structuurRegels.Count == 0) 
        {
            _structuurRegels = null;
            return new BStructuurRegel(-1, EOnderbouwing.Geen, -1);
        }

		var structuurRegel = _structuurRegels[0];
		_structuurRegels.RemoveAt(0);
		return structuurRegel;
	}

	/// <summary>
	/// If anything throws, the flag on the structure stays set and Complete is never reached, so
	/// the transaction is not committed.
	/// </summary>
	public void SchrijfStructuur(IStructuur structuur, bool alleenWijzigingen)
	{
		using var ts = new BrinkTransactionScope();

		var dataTable = new TradData.stuDataTable();
		dataTable.ZetKolomMapping(MappingType.Attribute);

        // Eerst vullen zodat valt te beoordelen of er wel iets in de tabel terecht zou komen
        var hernummerRegels = VulDataTable(structuur, dataTable);

        InternalSchrijfStructuur(structuur, alleenWijzigingen, dataTable, hernummerRegels);

        structuur._VolgordeOfHierarchieWijziging = false;

        ts.Complete();
    }

    /// <summary>
    /// Adds every row with its position i, deleted ones included, and returns true when any row is
    /// marked deleted or new, because then the stored numbering changes.
    /// </summary>
    private bool VulDataTable(IStructuur structuur, stuDataTable dataTable)
    {
        var hernummerRegels = false;
        for (var i = 0; i < structuur._Aantal; ++i)
        {
            var regel = structuur[i];
            if (regel._Regel is not null)
            {
                if (regel._Regel._Verwijderd
                 || regel._Regel._Nieuw)
                    hernummerRegels = true;
            }

            dataTable.VoegStructuurRegelToe(regel, i, _begrotingMSSQLServer);
        }
        return hernummerRegels;
    }

    /// <summary>
    /// Example: alleenWijzigingen true, 5 rows, none new or deleted, _AantalVerwijderd 0 and no
    /// order change gives no call, but the same with exactly 1 row is written anyway; an empty
    /// table is never written.
    /// </summary>
    private void InternalSchrijfStructuur(IStructuur structuur, bool alleenWijzigingen, DataTable dataTable, bool hernummerRegels)
    {
        if (dataTable.Rows.Count == 0)
            return;
        if (alleenWijzigingen
            && !hernummerRegels
            && structuur._AantalVerwijderd <= 0
            && structuur._Aantal != 1
            && !structuur._VolgordeOfHierarchieWijziging)
        {
            return;
        }

        _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("UdtOpslaanStructuur")
            .MetCommandTimeout(60)
            .SelecteerBegroting(_begrotingMSSQLServer)
            .MetParameter("@UDTStu", SqlDbType.Structured, -1, dataTable)
            .Build());
    }

  public void Sluiten()
	{
	}
}
