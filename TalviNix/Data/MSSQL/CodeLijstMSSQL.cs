/*
 * Maintains code lists, grouped by soort, in the MSSQL database. Reads use the Entity Framework
 * context without tracking, and every change runs a stored procedure inside its own
 * BrinkTransactionScope. The change methods log any exception and return 0 instead of throwing. On
 * success they return 1, except ToevoegenCode, which returns the id produced by the procedure.
 * Initialize runs base initialization and the soort query once per instance, then sets
 * Initialized.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Exceptions;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.Interfaces.Extensions;
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using System.Data;
using System.Data.Common;
using System.Linq;
using IoC = TalviNix.DependencyConfiguration.IoC;

namespace TalviNix.Data.MSSQL
{
    public class CodeLijstMSSQL : CodeDb, ICodeLijstDb
    {
        private readonly ILogger<CodeLijstMSSQL> _logger = IoC.ResolveLogger<CodeLijstMSSQL>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        public override int HernoemCodeSoort(string soortOud, string SoortNieuw)
        {
            try
            {
                using (BrinkTransactionScope scope = new BrinkTransactionScope())
                {
                    _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("hernoemCSrt")
                        .MetParameter("@srtOud", SqlDbType.NVarChar, 10, soortOud)
                        .MetParameter("@srtNiuew", SqlDbType.NVarChar, 10, SoortNieuw)
                        .Build());
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                return 0;
            }
            return 1;
        }

        public override int VerwijderCodeSoort(string soort)
        {
            try
            {
                using (BrinkTransactionScope scope = new BrinkTransactionScope())
                {
                    _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("verwijderSoortCSrt")
                        .MetParameter("@srt", SqlDbType.NVarChar, 10, soort)
                        .Build());
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Initialized is set only after base initialization and LeesCodeSoorten both finish. If
        /// either throws, the next call repeats them.
        /// </summary>
        public override void Initialize(string? location = null)
        {
            if (Initialized)
                return;
            base.Initialize(location);
                                
            LeesCodeSoorten();
            Initialized = true;
        }

        /// <summary>
        /// Empty override, so nothing is created here.
        /// </summary>
        protected override void Aanmaken()
        {
        }

        /// <summary>
        /// Returns a new list with every Cds row whose Srt equals codeSoort exactly. A soort with
        /// no rows yields an empty list, not null.
        /// </summary>
        public override BCodeLijst LeesCodeLijst(string codeSoort)
        {
            //MsSQL
            BCodeLijst lijst = new BCodeLijst(codeSoort);

            TalviNixContext dbContext = IoC.Resolve<TalviNixContext>();
            System.Collections.Generic.IEnumerable<Cds> codeRegelCdss = dbContext.Cds.AsNoTracking()
                .Where(cds => cds.Srt == codeSoort);
            codeRegelCdss.ToList()
                .ForEach(c => lijst.Toevoegen(c.AsBCode(), true));

            return lijst;
        }

        public override int ToevoegenCode(string Srt, string Cat, string Oms, string Cde)
        {
            try
            {
                using (BrinkTransactionScope scope = new BrinkTransactionScope())
                {
                    // The generic UitvoerenNonQuery returns the @id output parameter as the new
                    // id. The return sits inside the using block, so the scope is disposed after
                    // Complete and after the id is taken.
                    int nieuwId = _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder
                        .StoredProcedure("schrijfCSrt")
                        .MetOutputParameter("@id", SqlDbType.Int)
                        .MetParameter("@srt", SqlDbType.NVarChar, 10, Srt)
                        .MetParameter("@cat", SqlDbType.NVarChar, 10, Cat)
                        .MetParameter("@oms", SqlDbType.NVarChar, 50, Oms)
                        .MetParameter("@cde", SqlDbType.NVarChar, 50, Cde)
                        .Build());
                    scope.Complete();
                    return nieuwId;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                return 0;
            }
        }

        public override int VerwijderCode(int id, string soort)
        {
            try
            {
                using (BrinkTransactionScope scope = new BrinkTransactionScope())
                {
                    _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("verwijderCSrt")
                        .MetParameter("@id", SqlDbType.Int, 10, id)
                        .Build());
                    scope.Complete();
                    // 1 is returned only after Complete. Any exception gives 0.
                    return 1;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                return 0;
            }
        }

        /// <summary>
        /// The row is found by code._Id. _Soort, _Categorie, _Omschrijving and _Code are all
        /// rewritten from the object.
        /// </summary>
        public override int HerschrijfCode(BCode code)
        {
            try
            {
                using (BrinkTransactionScope scope = new BrinkTransactionScope())
                {
                    _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                        .StoredProcedure("herschrijfCSrt")
                        .MetParameter("@id", SqlDbType.Int, 0, code._Id)
                        .MetParameter("@srt", SqlDbType.NVarChar, 10, code._Soort)
                        .MetParameter("@cat", SqlDbType.NVarChar, 10, code._Categorie)
                        .MetParameter("@oms", SqlDbType.NVarChar, 50, code._Omschrijving)
                        .MetParameter("@cde", SqlDbType.NVarChar, 50, code._Code)
                        .Build());
                    scope.Complete();
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Leaves out null and empty Srt values and removes duplicates inside the query. There is
        /// no ordering, so the soorten come back in whatever order the database returns.
        /// </summary>
        public override string[] LeesCodeSoorten()
        {
            TalviNixContext dbContext = IoC.Resolve<TalviNixContext>();
            List<string> srts =
            [
                .. dbContext.Cds.Where(cds => !string.IsNullOrEmpty(cds.Srt)).Select(cds => cds.Srt).Distinct(),
            ];
            return [.. srts];
        }

        /// <summary>
        /// Explicit interface member that exposes the inherited Initialized flag through
        /// ICodeLijstDb.
        /// </summary>
        bool ICodeLijstDb.Initialized => Initialized;
    }
}
