/*
 * Stores measurement-sheet models (Mdl rows) with their columns (Mmk) and variables (Mmv) for the
 * document chosen by the injected IDocIdBepaler. Reading loads all models of that document in one
 * Entity Framework query that includes columns and variables, then reads each model's layout
 * templates through the base class. Writing and deleting go through stored procedures via
 * ISqlHelper. SchrijfModel chooses between insert and rewrite from its mode and an existence
 * check, gives new models the stored maximum id plus one, and then writes columns through
 * MeetstaatModelKolommenSchrijver and variables itself.
 */
namespace TalviNix.Data.MSSQL
{
    using TalviNix.BL.Brink;
    using TalviNix.Data.Interfaces;
    using TalviNix.Data.MSSQL;
    using TalviNix.Data.MSSQL.Extensions;
    using TalviNix.Data.MSSQL.Interfaces;
    using TalviNix.Data.MSSQL.Models;
    using TalviNix.Data.Properties;
    using TalviNix.DependencyConfiguration;
    using TalviNix.Interfaces;
    using Microsoft.Data.SqlClient;
    using Microsoft.EntityFrameworkCore;
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using TalviNix.UI.Brink;

    public class MeetstaatModelMSSQLServer : MeetstaatModelDb
    {
        /// <summary>
        /// Bepaald de huidige begroting.
        /// </summary>
        private readonly IDocIdBepaler _docIdBepaler;

        /// <summary>
        /// Used only in LeesModellen, to post per-model messages when more than 50 models are read.
        /// </summary>
        private readonly IBucStatusbar _bucStatusbar = IoC.Resolve<IBucStatusbar>();

        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        /// <summary>
        /// Initialiseert een nieuw exemplaar van de klasse
        /// </summary>
        public MeetstaatModelMSSQLServer(IDocIdBepaler docIdBepaler, bool geblokkeerd)
            : base(new BrinkDatabaseMSSQLServer(), geblokkeerd)
        {
            this._docIdBepaler = docIdBepaler;
            // The layout store uses the same document source; IOStatus(1) is called only after
            // both fields are set.
            this.m_OpmaakDb = new TabelOpmaakMSSQLServer(docIdBepaler);
            IOStatus(1);
        }

        /// <summary>
        /// Bestaande database openen en tabellen openen
        /// </summary>
        protected override void OpenTabellen()
        {
        }

        /// <summary>
        /// Type van database (CALC,MEMO)
        /// </summary>
        protected override BrinkDatabaseType Type => BrinkDatabaseType.MicrosoftSqlServer;

        /// <inheritdoc />
        public override void Aanmaken()
        {
        }

        protected override void SchrijfModel(IMeetstaatModel model, int mode)
        {
            // Als mode is geen nieuwe model, dan controleren op de id (als model niet bestaat dan als nieuw model weg schrijven)
            if (mode != 0 && !LeesModelId(model._ModelId))
            {
                // Reached only for a nonzero mode whose id is not stored. Mode 2 then writes
                // nothing; any other mode falls back to an insert, so mode 1 for a missing model 7
                // becomes a new model with a fresh id.
                if (mode == 2)
                {
                    return;
                }

                mode = 0;
            }

            string procedure;
            if (mode == 0)
            {
                // The fresh id is handed to OpslaanNieuw before model._ModelId is read for @mid; a
                // stored maximum of 12, for example, gives 13.
                int nieuweId = MaakModelId();
                model.OpslaanNieuw(nieuweId);
                procedure = "schrijfMdl";
            }
            else
            {
                procedure = "herschrijfMdl";
            }

            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure(procedure)
                .SelecteerBegroting(_docIdBepaler)
                .MetParameter("@mid", System.Data.SqlDbType.Int, 0, model._ModelId)
                .MetParameter("@nme", System.Data.SqlDbType.NVarChar, 38, model._Naam)
                .MetParameter("@oms", System.Data.SqlDbType.NVarChar, 50, model.Omschrijving)
                .MetParameter("@tlt", System.Data.SqlDbType.NVarChar, 0, model._Toelichting)
                .MetParameter("@url", System.Data.SqlDbType.NVarChar, 0, model._UrlLink)
                .MetParameter("@sgk", System.Data.SqlDbType.Int, 0, model._StandaardGekoppeldeKolomId)
                .MetParameter("@pom", System.Data.SqlDbType.NVarChar, 20, model._PrintOpmaak)
                .MetParameter("@dtm", System.Data.SqlDbType.NVarChar, 20, model._WijzigDatum.TrimEnd())
                .Build());

            // Mode 2 writes only the model row; every other mode also writes the columns and then
            // the variables.
            if (mode != 2)   // niet bij alleenModel
            {
                var meetstaatModelKolommenSchrijver = new MeetstaatModelKolommenSchrijver(_docIdBepaler);
                meetstaatModelKolommenSchrijver.SchrijfKolommen(model);
                SchrijfVariabelen(model);
            }
        }

        private int MaakModelId()
        {
            // Reads the document's current maximum model id through the output parameter and adds
            // one, so 12 gives 13.
            return _sqlHelper.UitvoerenNonQuery<int>(SqlCommandBuilder.StoredProcedure("maxidMdl")
                .SelecteerBegroting(_docIdBepaler)
                .MetOutputParameter("@maxid", System.Data.SqlDbType.Int)
                .Build()) + 1;
        }

        /// <summary>
        /// Variabelen opslaan.
        /// </summary>
        /// <param name="model">
        /// De te schrijven meetstaat model.
        /// </param>
        private void SchrijfVariabelen(IMeetstaatModel model)
        {
            // A model without a variable list writes nothing and opens no transaction scope.
            if (model._Variabelen == null)
            {
                return;
            }

            using BrinkTransactionScope scope = new ();
            // One schrijfMmv call is made per variable, all under one scope that is completed only
            // after the last call returns; an empty list completes the scope without any call.
            foreach (BMeetstaatModelVariabele variabele in model._Variabelen)
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("schrijfMmv")
                    .SelecteerBegroting(_docIdBepaler)
                    .MetParameter("@mid", System.Data.SqlDbType.Int, 0, model._ModelId)
                    .MetParameter("@nme", System.Data.SqlDbType.NVarChar, 38, variabele._Naam)
                    .MetParameter("@oms", System.Data.SqlDbType.NVarChar, 50, variabele._Omschrijving)
                    .MetParameter("@wde", System.Data.SqlDbType.Decimal, 0, variabele._StandaardWaarde)
                    .Build());
            }

            scope.Complete();
        }

        /// <summary>
        /// Variables and columns are always deleted, and the model row only when volledig is true,
        /// so volledig false leaves the model row without contents.
        /// </summary>
        protected override void VerwijderMeetstaatModel(int modelId, bool volledig)
        {
            using BrinkTransactionScope scope = new ();
            // verwijderen variabelen
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMmv")
                .SelecteerBegroting(_docIdBepaler)
                .MetParameter("@mid", System.Data.SqlDbType.Int, 0, modelId)
                .Build());

            // verwijderen kolommen
            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMmk")
                .SelecteerBegroting(_docIdBepaler)
                .MetParameter("@mid", System.Data.SqlDbType.Int, 0, modelId)
                .Build());

            // verwijderen model
            if (volledig)
            {
                _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("verwijderMdl")
                    .SelecteerBegroting(_docIdBepaler)
                    .MetParameter("@mid", System.Data.SqlDbType.Int, 0, modelId)
                    .Build());
            }

            scope.Complete();
        }

        protected override IList<IMeetstaatModel> LeesModellen()
        {
            // Meetstaatdatabase één keer lezen ten behoeve van optimalisatie
            IList<IMeetstaatModel> meetstaatModellen = IoC.Resolve<TalviNixContext>()
                .Mdl
                .Where(m => m.Docid == _docIdBepaler._DocId)
                .Include(m => m.Mmv)
                .Include(m => m.Mmk)
                .AsNoTracking()
                .Select(m => m.AsBMeetstaatModel())
                .ToList();
            // Progress is counted over the models; Perc gets the index before it is incremented,
            // so the first model reports 0.
            _voortgangsBalk.ZetAantalenMsg(0, meetstaatModellen.Count, "LeesMeetstaatModel", false, 0);

            try
            {
                int itemNo = 0;
                int teller = 0;
                foreach (IMeetstaatModel meetstaatModel in meetstaatModellen)
                {
                    _voortgangsBalk.Perc(itemNo);
                    itemNo++;
                    // Status bar text appears only for more than 50 models; teller starts at 0, so
                    // with 60 models the counts passed run from 0 to 59.
                    if (meetstaatModellen.Count > 50)
                    {
                        _bucStatusbar.StatusbarMsg(string.Format(DataResources.B008312, teller++,        // Gelezen x van y  : z
                            meetstaatModellen.Count,
                            meetstaatModel._Naam));
                    }

                    // Layout templates are read for each model, and MutatieVerwerkt is then called
                    // on that model.
                    LeesOpmaakSjablonen(meetstaatModel, false, true);
                    meetstaatModel.MutatieVerwerkt();
                }
            }
            finally
            {
                // Runs even when reading a model throws, so AlleSjablonenLezenReset happens in
                // every case.
                AlleSjablonenLezenReset();
            }

            return meetstaatModellen;
        }

        protected override bool LeesModelNaam(string naam)
        {
            bool gevonden = false;
            using SqlConnection connection = _sqlHelper.MaakConnectie();
            connection.Open();
            using SqlDataReader reader = SqlCommandBuilder.StoredProcedure("leesnaamMdl")
                .SelecteerBegroting(_docIdBepaler)
                .MetConnectie(connection)
                .Build()
                .ExecuteReader();
            while (reader.Read())
            {
                // Each returned name is compared case-insensitively in the current culture, and
                // the loop stops at the first hit, so naam Muren matches a stored MUREN; no rows
                // or no match gives false.
                if (string.Compare(reader.GetString(0), naam, true, CultureInfo.CurrentCulture) == 0)
                {
                    gevonden = true;
                    break;
                }
            }

            reader.Close();
            return gevonden;
        }

        /// <summary>
        /// Lees het bestaan van een meetstaat model op id.
        /// </summary>
        /// <param name="modelId">
        /// De id van het meetstaat model.
        /// </param>
        /// <returns>
        /// Het bestaan van een meetstaat model met de gegeven id.
        /// </returns>
        private bool LeesModelId(int modelId)
        {
            // Only a scalar result of exactly 1 counts as an existing model; any other value gives
            // false.
            return _sqlHelper.UitvoerenScalar(SqlCommandBuilder.StoredProcedure("leesidMdl")
                       .SelecteerBegroting(_docIdBepaler)
                       .MetParameter("@mid", System.Data.SqlDbType.Int, 0, modelId)
                       .Build()) == 1;
        }
    }
}
