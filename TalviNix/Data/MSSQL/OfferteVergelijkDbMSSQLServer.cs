/*
 * Gives the quote comparison data layer its SQL Server tables and runs the project-wide load and
 * save over them. The constructor creates one table object each for parts, quotes, part
 * specifications and quote specifications in the inherited fields. Loading clears the shared
 * overview, reads the four tables in that order and then marks the overview Origineel; saving
 * writes them in the same order inside one transaction scope. Part code checks, reservation and
 * release are handed to the part table, and a separate check asks the database, per part
 * specification, whether its budget can be taken back.
 */
using System.Collections.Generic;
using System.Data;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.MSSQL.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.MSSQL
{
    public class OfferteVergelijkDbMSSQLServer : OfferteVergelijkDb, IOfferteVergelijkDbMSSQLServer
    {
        private readonly IBrinkDatabaseFactoryProvider _brinkDatabaseFactoryProvider = IoC.Resolve<IBrinkDatabaseFactoryProvider>();
        private readonly IOfferteOverzicht _offerteOverzicht = IoC.Resolve<IOfferteOverzicht>();
        private readonly ISqlHelper _sqlHelper = IoC.Resolve<ISqlHelper>();

        public OfferteVergelijkDbMSSQLServer()
        {
            // Calls the overridable table factory from the constructor, so the fields are set
            // before any other member is used.
            MaakAlleTabellen();
        }

        public void Sluiten()
        {
        }

        public override bool OnderdeelCodeInGebruik(string code, BOnderdeel onderdeel)
        {
            return m_OnderdeelTabel.CodeBestaat(code, onderdeel);
        }

        public override bool OnderdeelBestaat(BOnderdeel onderdeel)
        {
            return m_OnderdeelTabel.OnderdeelBestaat(onderdeel);
        }
        
        protected override void MaakAlleTabellen()
        {
            MaakOnderdeelTabel();
            MaakOfferteTabel();
            MaakOnderdeelSpecTabel();
            MaakOfferteSpecTabel();
        }
        
        protected override void MaakOnderdeelTabel()
        {
            m_OnderdeelTabel = new OnderdeelTabelMSSQLServer();
        }

        protected override void MaakOfferteTabel()
        {
            m_OfferteTabel= new OfferteTabelMSSQLServer();
        }
        
        protected override void MaakOnderdeelSpecTabel()
        {
            m_OnderdeelSpecTabel = new OnderdeelSpecTabelMSSQLServer();
        }

        protected override void MaakOfferteSpecTabel()
        {
            m_OfferteSpecTabel = new OfferteSpecTabelMSSQLServer();
        }
        
		public override void LeesOfferteOverzicht()
        {
            // Clears the overview first, because each table appends what it reads.
            _offerteOverzicht.Legen();
            m_OnderdeelTabel.LeesOnderdeelPrj();
            m_OfferteTabel.LeesOffertePrj();
            m_OnderdeelSpecTabel.LeesOnderdeelSpecPrj();
            m_OfferteSpecTabel.LeesOfferteSpecPrj();
            ((IBewaarItem)_offerteOverzicht).ZetMutatieStatus(BewaarItemMutatieStatus.Origineel);
        }
        
        public override void SchrijfOfferteOverzicht()
        {
            // The four saves run in this outer scope, which is completed only when all of them
            // return.
            using var scope = new BrinkTransactionScope();
            m_OnderdeelTabel.SchrijfOnderdelen();
            m_OfferteTabel.SchrijfOffertes();
            m_OnderdeelSpecTabel.SchrijfOnderdeelSpecs();
            m_OfferteSpecTabel.SchrijfOfferteSpecs();

            scope.Complete();
        }
        
        /// <summary>
        /// Asks geefstatusOpenBestaat, for each part specification in order, whether its budget and
        /// cost item can be claimed for the current OS user; msg stays null on success. Each budget
        /// id that passes is collected once, and on the first failure each collected id is sent to
        /// gebruikBgr with an empty user before the method returns the message.
        /// </summary>
        public void CheckStatusOffTerugNaarBgr(List<BOnderdeelSpec> ondSpecVzl, out string msg)
        {
            msg = null;
            
            var docIds = new List<int>();
            
            foreach (var ondSpec in ondSpecVzl)
            {
                var (redenCode, urs) = _sqlHelper.UitvoerenNonQuery<int, string>(SqlCommandBuilder.StoredProcedure("geefstatusOpenBestaat")
                    .MetParameter("@docid", SqlDbType.Int, ondSpec._DocId)
                    .MetParameter("@ktpid", SqlDbType.Int, 0, ondSpec._KtpId)
                    .MetParameter("@usrNieuw", SqlDbType.NVarChar, 22, System.Environment.UserName)
                    .MetOutputParameter("@msg", SqlDbType.Int)
                    .MetOutputParameter("@urs", SqlDbType.NVarChar, 22)
                    .Build());
                
                // Code 0 is success; codes outside 1 to 4 set no message and are treated as
                // success too.
                if (redenCode is not 0)
                {
                    switch (redenCode)
                    {
                        case 1:
                            msg = "Begroting bestaat niet meer.";
                            break;
                        case 2:
                            msg = "Deze begroting is in gebruik bij:" + urs;
                            // Example: specs on budgets 7, 7 and 9. The first returns 0 and 7 is
                            // collected; the second returns 2, but 7 is already collected, so the
                            // message is dropped; if the third returns 1, only budget 7 is sent to
                            // gebruikBgr.
                            if (docIds.Contains(ondSpec._DocId))
                            {
                                msg = null; //Alle onderdeelspecificaties moeten de begroting vrij krijgen. Bij 1 is dat gelukt, dus we mogen de msg wissen.
                            }
                            break;
                        case 3:
                            msg = "Kostenpost bestaat niet meer.";
                            break;
                        case 4:
                            msg = "De kostenpost heeft een afwijkende valuta";
                            break;
                    }
                        
                    if (!string.IsNullOrEmpty(msg))
                    {
                        // The failing budget's id is not in the list yet, so it is not sent.
                        foreach (var id in docIds)
                        {
                            _sqlHelper.UitvoerenNonQuery(SqlCommandBuilder.StoredProcedure("gebruikBgr")
                                .MetParameter("@docid", SqlDbType.Int, id)
                                .MetParameter("@usr", SqlDbType.NVarChar, 22, string.Empty).Build());
                        }
                        return;
                    }
                }
                
                // Duplicates are skipped, so each budget is sent at most once.
                if (!docIds.Contains(ondSpec._DocId))
                {
                    docIds.Add(ondSpec._DocId);
                }
            }
        }

        public override void LeesOfferteSpiegel()
        {
        }

        public override void SchrijfOfferteSpiegel()
        {
        }
        
        /// <summary>
        /// Returns whatever the part table returns; the other part checks in this class are handed
        /// on in the same way.
        /// </summary>
        public override string OnderdeelReserveren(BOnderdeel onderdeel, string kandidaatGebruiker, bool forceren)
        {
            return m_OnderdeelTabel.OnderdeelReserveren(onderdeel, kandidaatGebruiker, forceren);
        }
        
        public override void OnderdeelVrijgeven(BOnderdeel onderdeel, string gebruiker)
        {
            m_OnderdeelTabel.OnderdeelVrijgeven(onderdeel, gebruiker);
        }
    }
}
