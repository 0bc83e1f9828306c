/*
 * Stores and retrieves the attached documents of one budget in SQL Server, selected by the
 * `_DocId` of the `BegrotingMSSQLServer` it was built with. `LeesBgrDocumenten` loads only the
 * names, marked `Origineel`. `LeesDocument` then writes one document's bytes to a local file on
 * demand. `SchrijfBgrDocumenten` walks the budget's documents by mutation status. It runs the
 * `schrijfBgrDoc` or `verwijderBgrDoc` stored procedure inside one `BrinkTransactionScope`,
 * reading the bytes to save from the document's local file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.Data.MSSQL.Models;
using TalviNix.Interfaces;
using System.Data;
using Microsoft.Extensions.Logging;
using TalviNix.Interfaces.Extensions;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL
{
    internal class BgrDocMSSQLServer : IBgrDocTabel
    {
        #region Fields (3) 

        private const int NaamMaxLengte = 256;

        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;
        private readonly ILogger<BgrDocMSSQLServer> _logger = IoC.ResolveLogger<BgrDocMSSQLServer>();

        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        #endregion Fields 

        #region Constructors (1) 

        public BgrDocMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        #endregion Constructors 

        #region Public Methods (3) 

        /// <summary>
        /// Reads names only, with no tracking; contents are fetched per document by `LeesDocument`.
        /// Any exception is logged and turned into an empty list, so the caller sees a failure the
        /// same as a budget without documents.
        /// </summary>
        public IList<BegrotingDocument> LeesBgrDocumenten()
        {
            try
            {
                TalviNixContext context = IoC.Resolve<TalviNixContext>();

                List<BegrotingDocument> documenten = new();
                documenten.AddRange(
                    context.BgrDoc.AsNoTracking()
                        .Where(doc => doc.Docid == _begrotingMSSQLServer._DocId)
                        .Select(doc => new BegrotingDocument { Naam = doc.Naam, Status = BewaarItemMutatieStatus.Origineel })
                    );

                return documenten;                    
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);

                return new List<BegrotingDocument>();
            }
        }

        public void LeesDocument(BegrotingDocument document)
        {
            // Fills in `BewaarLocatie` first, so the existence check and the write below both have
            // a path.
            MaakBewaarLocatie(document);

            // A file already present at `BewaarLocatie` is reused as is, and the database is not
            // queried.
            if (File.Exists(document.BewaarLocatie))
            {
                return;
            }

            try
            {
                TalviNixContext context = IoC.Resolve<TalviNixContext>();

                BgrDoc? bgrDoc = context.BgrDoc.FirstOrDefault(doc => doc.Docid == _begrotingMSSQLServer._DocId && doc.Naam == document.Naam);

                // Null or empty content writes no file and leaves `BewerkLocatie` as it was.
                if (bgrDoc != null && bgrDoc.Inhoud != null && bgrDoc.Inhoud.Length > 0)
                {
                    File.WriteAllBytes(document.BewaarLocatie, bgrDoc.Inhoud);
                    document.BewerkLocatie = document.BewaarLocatie;
                }
            }
            catch (Exception ex)
            {
                _logger.LogExceptionWithMessage(ex);
            }
        }

        public void SchrijfBgrDocumenten(IBegroting begroting, bool alleenWijzigingen)
        {
            IEnumerable<BegrotingDocument>? documenten = begroting.GeefDocumenten();

            if (documenten == null)
            {
                return;
            }

            // For a save of changes only, the statuses are adjusted by `InstellenStatusGewijzigd`
            // before the switch reads them.
            if (alleenWijzigingen)
            {
                BegrotingDocument.InstellenStatusGewijzigd(documenten);
            }

            using BrinkTransactionScope scope = new();
            // All deletes and saves for this call share one scope. `scope.Complete` is reached
            // only when every document was handled without an exception.
            foreach (BegrotingDocument document in documenten)
            {
                switch (document.Status)
                {
                    case BewaarItemMutatieStatus.Verwijderd:
                        {
                            Verwijderen(document);
                        }
                        break;
                    case BewaarItemMutatieStatus.Nieuw:
                    case BewaarItemMutatieStatus.Gewijzigd:
                        {
                            Opslaan(document);
                        }
                        break;
                    // Unchanged documents are written again only on a full save, when
                    // `alleenWijzigingen` is false.
                    case BewaarItemMutatieStatus.Origineel:
                        {
                            if (!alleenWijzigingen)
                            {
                                Opslaan(document);
                            }
                        }
                        break;
                    // Any other status is skipped.
                    default:
                        break;
                }
            }
            scope.Complete();
        }
        #endregion Public Methods 

        #region Private Methods (3) 

        /// <summary>
        /// Takes the bytes from `BewerkLocatie` when set, otherwise from `BewaarLocatie`, by way of
        /// a `"_Copy"` file beside it. `File.Copy` without overwrite throws when such a file
        /// already exists.
        /// </summary>
        private void Opslaan(BegrotingDocument document)
        {
            string locatie = document.BewerkLocatie ?? document.BewaarLocatie;
            string copy = locatie + "_Copy";
            File.Copy(locatie, copy);
            byte[] inhoud = File.ReadAllBytes(copy);
            File.Delete(copy);

            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("schrijfBgrDoc")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@naam", SqlDbType.NVarChar, NaamMaxLengte, document.Naam)
                .MetParameter("@inhoud", SqlDbType.VarBinary, inhoud)
                .Build());
        }

        /// <summary>
        /// Removes the row by budget and name; no local file is touched.
        /// </summary>
        private void Verwijderen(BegrotingDocument document)
        {
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder
                .StoredProcedure("verwijderBgrDoc")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@naam", SqlDbType.NVarChar, NaamMaxLengte, document.Naam)
                .Build());
        }

        /// <summary>
        /// Sets both locations only when `BewaarLocatie` is still null. For example, `Naam`
        /// `"a.pdf"` gives `Path.Combine(tempFolder, "a.pdf")` for both `BewaarLocatie` and
        /// `BewerkLocatie`.
        /// </summary>
        private static void MaakBewaarLocatie(BegrotingDocument document)
        {
            if (document.BewaarLocatie != null)
            {
                return;
            }

            string tempFolder = BegrotingDocument.GeefLegeTempFolder();
            document.BewaarLocatie = document.BewerkLocatie = Path.Combine(tempFolder, document.Naam);
        }

        #endregion Private Methods 
    }
}
