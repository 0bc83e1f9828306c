/*
 * Writes measurement-sheet links to SQL Server in fixed blocks of ten through stored procedures,
 * all inside one transaction scope. SchrijfKoppelingen walks the list twice: first it sends
 * removal blocks for the entries past the active count, then it sends write blocks for active
 * entries that are not marked deleted. SchrijfKoppeling collects each entry into the shared
 * parameter list and runs a block once it holds ten entries, or when it is called with null.
 * MaakKoppelingParameters adds the parameters for one slot of a block.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.Logging;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace TalviNix.Data.MSSQL;

internal class MeetstaatKoppelingenSchrijver
{
  /// <summary>
  /// Each stored-procedure call carries exactly this many link slots, numbered 0 to 9 in the
  /// parameter names.
  /// </summary>
  private const int c_SchrijfBlokgrootte = 10;

  private readonly BegrotingMSSQLServer _begrotingMSSQLServer;

  private readonly ILogger<MeetstaatKoppelingenSchrijver> _logger =
      IoC.ResolveLogger<MeetstaatKoppelingenSchrijver>();

  private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();
  /// <summary>
  /// Reused across blocks and cleared only when the next block starts at index 0.
  /// </summary>
  private readonly List<SqlParameter> _sqlParameters = [];

  public MeetstaatKoppelingenSchrijver(BegrotingMSSQLServer begrotingMSSQLServer)
  {
    _begrotingMSSQLServer = begrotingMSSQLServer;
  }

  public void SchrijfKoppelingen(BBewaarItemVzl<BMeetstaatKoppeling> lijst, bool alleenWijzigingen)
  {
    using (var scope = new BrinkTransactionScope())
    {
      var index = 0;
      // Entries from _Aantal up to _TotaalAantal - 1 go to the removal procedure, which only needs
      // the mstid and kid parameters.
      for (var i = lijst._TotaalAantal - 1; i >= lijst._Aantal; i--)
      {
        var mk = lijst[i];
        _logger.LogTrace("Schrijf koppelingen mstid=[{id}], koppelingid=[{koppelingId}], kolomid=[{kolomId}], regelid=[{regelId}], mutatiestatus=[{mutatieStatus}]",
          mk._MeetstaatId, mk._KoppelingId, mk._KolomId, mk._RegelId, mk._MutatieStatus);

        SchrijfKoppeling(ref index, mk, false);
      }

      // A null entry flushes any partly filled block. With index 0 it does nothing, so an empty
      // range makes no database call.
      SchrijfKoppeling(ref index, null, false);

      index = 0;
      // The index restarts because the write block uses a different procedure and a different
      // parameter layout.
      for (var i = lijst._Aantal - 1; i >= 0; i--)
      {
        var mk = lijst[i];
        if (mk.GeefMutatieStatus(alleenWijzigingen) != BewaarItemMutatieStatus.Verwijderd)
        {
          _logger.LogTrace("Schrijf koppelingen mstid=[{id}], koppelingid=[{koppelingId}], kolomid=[{kolomId}], regelid=[{regelId}], mutatiestatus=[{mutatieStatus}]",
            mk._MeetstaatId, mk._KoppelingId, mk._KolomId, mk._RegelId, mk._MutatieStatus);

          SchrijfKoppeling(ref index, mk, true);
        }
      }

      SchrijfKoppeling(ref index, null, true);

      scope.Complete();
    }
  }

  private void SchrijfKoppeling(ref int index, BMeetstaatKoppeling? mk, bool schrijven)
  {
    // && binds tighter than ||, so this reads (null and pending entries) or full block. For
    // example, with 23 entries, blocks run when the 11th and the 21st entries arrive. The final
    // null call then pads the last 3 entries with 7 empty slots.
    if (mk == null && index > 0 || index == c_SchrijfBlokgrootte)
    {
      // Pads the unused slots with zero values so the procedure always gets all ten slots. If the
      // block is already full, nothing is added.
      while (index < c_SchrijfBlokgrootte)
      {
        MaakKoppelingParameters(index++, null, schrijven);
      }

      _sqlHelper.UitvoerenNonQuery(
        SqlCommandBuilder.StoredProcedure(schrijven ? "schrijfMskBlok" : "verwijderMskBlok")
          .MetParameters(_sqlParameters).Build());

      index = 0;
    }

    if (mk != null)
    {
      // The first entry of a block resets the list and adds the shared @docid before any slot
      // parameters.
      if (index == 0)
      {
        _sqlParameters.Clear();
        _sqlParameters.Add(new SqlParameter("@docid", SqlDbType.Int) { Value = _begrotingMSSQLServer._DocId });
      }

      MaakKoppelingParameters(index++, mk, schrijven);
    }
  }

  private void MaakKoppelingParameters(int index, BMeetstaatKoppeling? mk, bool schrijven)
  {
    const int c_Leeg = 0;

    var mstId = c_Leeg;
    var kId = c_Leeg;
    var klmId = c_Leeg;
    var rglId = c_Leeg;
    var docId = c_Leeg;

    if (mk != null)
    {
      mstId = mk._MeetstaatId;
      kId = mk._KoppelingId;
      // In removal mode the column, row and document ids stay 0 and are not sent.
      if (schrijven)
      {
        klmId = mk._KolomId;
        rglId = mk._RegelId;
        docId = mk._DocumentId;
      }
    }

    var mstIdVariabele = "@mstid" + index.ToString(NumberFormatInfo.InvariantInfo);
    var kIdVariabele = "@kid" + index.ToString(NumberFormatInfo.InvariantInfo);
    var klmIdVariabele = "@klmid" + index.ToString(NumberFormatInfo.InvariantInfo);
    var rglIdVariabele = "@rglid" + index.ToString(NumberFormatInfo.InvariantInfo);
    var docIdVariabele = "@drid" + index.ToString(NumberFormatInfo.InvariantInfo);

    _sqlParameters.Add(new SqlParameter(mstIdVariabele, SqlDbType.Int) { Value = mstId });
    _sqlParameters.Add(new SqlParameter(kIdVariabele, SqlDbType.Int) { Value = kId });
    if (schrijven)
    {
      _sqlParameters.Add(new SqlParameter(klmIdVariabele, SqlDbType.Int) { Value = klmId });
      _sqlParameters.Add(new SqlParameter(rglIdVariabele, SqlDbType.Int) { Value = rglId });
      _sqlParameters.Add(new SqlParameter(docIdVariabele, SqlDbType.Int) { Value = docId });
    }
  }
}
