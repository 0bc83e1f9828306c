/*
 * Reads and writes measurement sheets (Mst rows), their links (Msk rows) and the measurements
 * attached to sheet rules, for the one document whose id comes from the supplied
 * BegrotingMSSQLServer. Reads use the Entity Framework context resolved from IoC without tracking
 * and are filtered on that document id. Writes and deletes call stored procedures through
 * ISqlHelper, each scoped to the same document. Loading happens in two stages: LeesMeetstaten
 * builds sheet objects from the rows, and LeesMeetstaat later fills an empty sheet from its stored
 * XML and loads each rule's measurement through _MetingDb.
 */
namespace TalviNix.Data.MSSQL
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using TalviNix.BL;
    using TalviNix.BL.Brink;
    using TalviNix.Data.Interfaces;
    using TalviNix.Data.MSSQL.Extensions;
    using TalviNix.Data.MSSQL.Interfaces;
    using TalviNix.DependencyConfiguration;
    using System.Linq;
    using TalviNix.Interfaces;
    using TalviNix.Data.MSSQL.Models;
    using Microsoft.EntityFrameworkCore;

    public class MeetstaatMSSQLServer : MeetstaatDb
    {
        /// <summary>
        /// Source of the document id that filters every query and is passed to SelecteerBegroting
        /// for every stored procedure call in this class.
        /// </summary>
        private readonly BegrotingMSSQLServer _begrotingMSSQLServer;

        /// <summary>
        /// Resolved from IoC when the object is built; LeesMeetstaten and LeesMeetstaat size it for
        /// each read, and only LeesMeetstaat resets it to zero afterwards.
        /// </summary>
        private readonly IVoortgangsBalk _voortgangsBalk = IoC.Resolve<IVoortgangsBalk>();

        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        public MeetstaatMSSQLServer(BegrotingMSSQLServer begrotingMSSQLServer)
        {
            _begrotingMSSQLServer = begrotingMSSQLServer;
        }

        public override void OpenTabellen()
        {
        }

        public override void SluitTabellen()
        {
        }

        /// <summary>
        /// Lees meetstaatkoppelingen uit de database en plaats deze in de meelevert lijst.
        /// </summary>
        /// <param name="lijst">
        /// De lijst met meetstaatkoppelingen.
        /// </param>
        public override void LeesKoppelingen(BBewaarItemVzl<BMeetstaatKoppeling> lijst)
        {
            // The list is cleared first, so afterwards it holds only this document's links and
            // none of its earlier contents.
            lijst.Leegmaken();

            // ToList runs the query once before the loop, and AsNoTracking keeps the context from
            // tracking rows that are only converted.
            foreach (var mskRegel in IoC.Resolve<TalviNixContext>()
                         .Msk
                         .Where(msk => msk.Docid == _begrotingMSSQLServer._DocId)
                         .AsNoTracking()
                         .ToList())
            {
                lijst.Toevoegen(mskRegel.AsBMeetstaatKoppeling());
            }
        }

        public override void LeesMeetstaten(List<BMeetstaat> lijst, IMeetstaatModelVzl modelVzl, IBegroting begroting, out bool melding)
        {
            melding = false;
            List<Mst> mstList =
                IoC.Resolve<TalviNixContext>()
                    .Mst
                    .Where(mst => mst.Docid == _begrotingMSSQLServer._DocId)
                    .AsNoTracking()
                    .ToList();
            // The progress range equals the row count, so Perc below advances one step per row.
            _voortgangsBalk.ZetAantalenMsg(0, mstList.Count, "lees meetstaten", true, mstList.Count);

            int itemNo = 0;
            foreach (Mst item in mstList)
            {
                _voortgangsBalk.Perc(itemNo++);

                // A row whose Mdlid matches no loaded model is skipped without notice, so the list
                // can end up shorter than mstList; if two models share an id, the first one found
                // is used.
                IMeetstaatModel foundModel = modelVzl._Modellen.FirstOrDefault(model => model._ModelId == item.Mdlid);
                if (foundModel != null)
                {
                    lijst.Add(item.AsBMeetstaat(foundModel, begroting));
                }
            }
        }

        /// <summary>
        /// Lees een meetstaatobject.
        /// </summary>
        /// <param name="meetstaat">
        /// Het meetstaatobject.
        /// </param>
        /// <returns>
        /// De string met het leesresultaat.
        /// </returns>
        public override string LeesMeetstaat(BMeetstaat meetstaat)
        {
            // A non-empty cached read result ends the method at once: no progress bar is shown and
            // nothing is loaded.
            string resultaat = meetstaat._LeesResultaat;
            if (!string.IsNullOrEmpty(resultaat))
            {
                return resultaat;
            }

            _voortgangsBalk.ZetAantalenMsg(0, 100, "lees meetstaatregels", true, 100);

            // Only a sheet flagged as empty is loaded; for any other sheet the method just shows
            // the progress bar and then resets it.
            if (meetstaat._Leeg)
            {
                // Fetches the stored XML by document id and sheet id; a missing row or a null
                // column gives null, and LezenCpt is then skipped.
                string captie = IoC.Resolve<TalviNixContext>()
                    .Mst
                    .AsNoTracking()
                    .FirstOrDefault(mst => mst.Docid == _begrotingMSSQLServer._DocId && mst.Mstid == meetstaat._Id)
                    ?.Mstxml;
                // The status is captured before loading and restored at the end, so whatever
                // LezenCpt and the measurement reads do to it, the sheet keeps the mutation status
                // it had before the read.
                BewaarItemMutatieStatus status = meetstaat._MutatieStatus;

                if (!string.IsNullOrEmpty(captie))
                {
                    meetstaat.LezenCpt(captie);
                }

                int itemNo = 0;

                foreach (BMeetstaatRegel meetstaatRegel in meetstaat._Regels)
                {
                    _voortgangsBalk.Perc(itemNo++);
                    // Rules with object id 0 keep their current _Meting; for any other id, the
                    // result of LeesMeting replaces it.
                    if (meetstaatRegel._ObjectId != 0)
                    {
                        meetstaatRegel._Meting = _MetingDb.LeesMeting(meetstaatRegel._ObjectId);
                    }
                        
                }

                meetstaat.ZetMutatieStatus(status);
            }

            _voortgangsBalk.ZetVoortgangsBalkOpNul();

            // This point is reached only when the cached result was null or empty, so that same
            // value is returned.
            return resultaat;
        }

        /// <summary>
        /// Schrijf een meetstaat object in de database.
        /// </summary>
        /// <param name="meetstaat">
        /// Het meetstaat object.
        /// </param>
        /// <param name="alleenWijzigingen">
        /// <b>True</b> alleen gewijzigde gegevens schrijven.
        /// </param>
        public override void SchrijfMeetstaat(BMeetstaat meetstaat, bool alleenWijzigingen)
        {
            // A null sheet is ignored rather than rejected.
            if (meetstaat == null)
            {
                return;
            }

            // Only a status of Nieuw or Gewijzigd leads to a write; every other status returns
            // without touching the database.
            BewaarItemMutatieStatus status = meetstaat.GeefMutatieStatus(alleenWijzigingen);
            if ((status == BewaarItemMutatieStatus.Nieuw) || (status == BewaarItemMutatieStatus.Gewijzigd))
            {
                // This XML is produced before the transaction scope opens, and it is the value
                // sent as @xml.
                string xml = meetstaat.SchrijvenCpt();
                using BrinkTransactionScope scope = new ();
                /* Uitvoeren nadat BMeetstaat Of BMeetstaatRegel is geschreven, anders wordt oude xml geschreven. */
                meetstaat.SchrijvenCpt();
                // Gewijzigd rewrites the existing row with herschrijfMst, while Nieuw inserts one
                // with schrijfMst; both get the same parameters.
                string procedure = status == BewaarItemMutatieStatus.Gewijzigd ? "herschrijfMst" : "schrijfMst";
                // @xml is given size -1, the SqlClient marker for nvarchar(max), while @opm is
                // declared with 20 characters.
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure(procedure)
                    .SelecteerBegroting(_begrotingMSSQLServer)
                    .MetParameter("@mstid", System.Data.SqlDbType.Int, 0, meetstaat._Id)
                    .MetParameter("@mdlid", System.Data.SqlDbType.Int, 0, meetstaat._Model._ModelId)
                    .MetParameter("@oms", System.Data.SqlDbType.NVarChar, 0, meetstaat._Omschrijving)
                    .MetParameter("@xml", System.Data.SqlDbType.NVarChar, -1, xml)
                    .MetParameter("@opm", System.Data.SqlDbType.NVarChar, 20, meetstaat._Opmaak)
                    .Build());
                // Complete is reached only if the procedure call returned without throwing.
                scope.Complete();
            }
        }

        /// <summary>
        /// Schrijf de in de regels behorende meting object in de database.
        /// </summary>
        /// <param name="meetstaat">
        /// Het meetstaat object.
        /// </param>
        /// <param name="alleenWijzigingen">
        /// <b>True</b> alleen gewijzigde gegevens schrijven.
        /// </param>
        public override void SchrijfMeting(BMeetstaat meetstaat, bool alleenWijzigingen)
        {
            foreach (BMeetstaatRegel meetstaatRegel in meetstaat._Regels)
            {
                if (meetstaatRegel._Meting == null)
                {
                    continue;
                }

                // A measurement whose id _MetingDb cannot read back is written with SchrijfMeting;
                // one that already reads back goes through SchrijfMetingGO instead.
                if (_MetingDb.LeesMeting(meetstaatRegel._Meting._MetingId) == null)
                {
                    _MetingDb.SchrijfMeting(meetstaatRegel._Meting, alleenWijzigingen);
                }
                else
                {
                    _MetingDb.SchrijfMetingGO(meetstaatRegel._Meting, alleenWijzigingen);
                }
            }
        }

        /// <summary>
        /// Type van database (MEMO, CALC , GORM)
        /// </summary>
        public override BrinkDatabaseType Type => BrinkDatabaseType.MicrosoftSqlServer;

        /// <summary>
        /// Schrijf meetstaatkoppelingen in de database.
        /// </summary>
        /// <param name="lijst">
        /// De lijst met meetstaatkoppelingen.
        /// </param>
        /// <param name="alleenWijzigingen">
        /// <b>True</b> alleen gewijzigde gegevens schrijven.
        /// </param>
        public override void SchrijfKoppelingen(BBewaarItemVzl<BMeetstaatKoppeling> lijst, bool alleenWijzigingen)
        {
            // A new writer is created on each call and given the same document source, so it
            // writes to the same document.
            var meetstaatKoppelingSchrijver = new MeetstaatKoppelingenSchrijver(_begrotingMSSQLServer);
            meetstaatKoppelingSchrijver.SchrijfKoppelingen(lijst, alleenWijzigingen);
        }

        /// <summary>
        /// Verwijder de meetstaat behorende bij de gegeven parameter.
        /// </summary>
        /// <param name="meetstaatId">
        /// De id van de meetstaat.
        /// </param>
        /// <param name="alleenInhoud">
        /// <b>True</b> voert methode niet uit.
        /// </param>
        private void MeetstaatVerwijderen(int meetstaatId, bool alleenInhoud)
        {
            // With alleenInhoud set nothing is deleted; VerwijderMeetstaat always passes false.
            if (alleenInhoud)
            {
                return;
            }

            using BrinkTransactionScope scope = new ();
            // The sheet's links are removed before the sheet row itself, both inside one scope
            // that is completed only after both procedures return.
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMskMSt")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@mstid", System.Data.SqlDbType.Int, 0, meetstaatId)
                .Build());
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMst")
                .SelecteerBegroting(_begrotingMSSQLServer)
                .MetParameter("@mstid", System.Data.SqlDbType.Int, 0, meetstaatId)
                .Build());
            scope.Complete();
        }

        public override void VerwijderMeetstaat(int meetstaatId)
        {
            MeetstaatVerwijderen(meetstaatId, false);
        }

        /// <inheritdoc />
        public override void Aanmaken()
        {
        }
    }
}
