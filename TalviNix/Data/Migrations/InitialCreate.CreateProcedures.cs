#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable CA1711 // suppress Type name should not end in 'Fk'.

using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations
{
    public partial class InitialCreate : Migration
    {

        /// <summary>
        /// Uses MigrationBuilder.Sql to create procedures to be used in multiple databases
        /// </summary>
        private static void CreateProcedures(MigrationBuilder migrationBuilder)
        {
            // Each call passes the helper's string unchanged to MigrationBuilder.Sql and leaves
            // suppressTransaction at its default of false. When EF Core applies the migration
            // inside a transaction, these statements run in it, so a failure in any one rolls back
            // the migration's work instead of leaving only the first part of this list applied.
            migrationBuilder.Sql(OnderHoudVerwijderAlleBegrotingenBehalveEenProcedure());
            // The helpers are evaluated at once, one per line, while the list is built, so every
            // SQL string exists before any of it executes. An exception thrown while producing one
            // string stops this method, and no later statement gets queued.
            migrationBuilder.Sql(OnderHoudDubbeleKeysProcedure());
            // With the SQL Server provider, EF Core sends each SqlOperation as its own batch and
            // splits it further on GO separator lines. This matters because CREATE PROCEDURE,
            // CREATE FUNCTION and CREATE VIEW must each be the first statement of a batch, so two
            // such definitions cannot share one Sql call unless separated by GO.
            migrationBuilder.Sql(OnderHoudToonFkKeysEnRelatiesProcedure());
            // Among these statements, order only matters where one uses an object that another
            // creates. SQL Server's deferred name resolution lets a procedure body name a table or
            // procedure that does not exist yet, but the missing object still causes an error when
            // that procedure is later executed.
            migrationBuilder.Sql(OnderHoudDocumentenInGebruikProcedure());
            migrationBuilder.Sql(OnderHoudOngebruikteMeetstatenCondensedProcedure());
            // The condensed, single-database and AlleDb variants are queued side by side. If the
            // AlleDb variant calls one of the others by name, that procedure is already in place
            // once this group has run.
            migrationBuilder.Sql(OnderHoudOngebruikteMeetstatenProcedure());
            migrationBuilder.Sql(OnderHoudOngebruikteMeetstatenAlleDbProcedure());
            // OnderhoudToonAantalBegrotingen repeats the single-then-AlleDb pattern. The queue
            // order is exactly the execution order, so moving the AlleDb call above its partner
            // would run its statement first.
            migrationBuilder.Sql(OnderhoudToonAantalBegrotingenProcedure());
            migrationBuilder.Sql(OnderhoudToonAantalBegrotingenAlleDbProcedure());

            // The Classificatie helpers come in per-database and AlleDb pairs, each pair kept next
            // to each other. Helpers ending in AlleDB, or with no Procedure suffix such as
            // OnderhoudClassificatieMeetstaatRegelsBegrotingAlleDB, are handled exactly like the
            // rest, because only the returned string reaches the builder.
            migrationBuilder.Sql(OnderhoudClassificatieBegrotingsRegelsProcedure());
            migrationBuilder.Sql(OnderhoudClassificatieBegrotingsRegelsAlleDbProcedure());
            migrationBuilder.Sql(OnderhoudClassificatieMeetstaatRegelsProcedure());
            migrationBuilder.Sql(OnderhoudClassificatieMeetstaatRegelsAlleDBProcedure());
            migrationBuilder.Sql(OnderhoudClassificatieMeetstaatRegelsBegrotingProcedure());
            migrationBuilder.Sql(OnderhoudClassificatieMeetstaatRegelsBegrotingAlleDB());
            migrationBuilder.Sql(OnderHoudToonGewijzigdeSPenFunctiesOpDatumProcedure());
            migrationBuilder.Sql(OnderHoudToonPkKeysEnTabelProcedure());
            migrationBuilder.Sql(OnderHoudToonFkKeysEnTabelProcedure());
            // OnderHoudVerwijderAlleGegevensProcedure and OnderHoudToonAlleGegevensProcedure are
            // separate helpers from the similarly spelled OnderHoudVerwijderAlleGevensProcedure
            // and OnderHoudToonAlleGevensProcedure under the Onderhoud heading near the end. Each
            // of the four is called once here, and each string is queued.
            migrationBuilder.Sql(OnderHoudVerwijderAlleGegevensProcedure());
            migrationBuilder.Sql(OnderHoudToonAlleGegevensProcedure());
            migrationBuilder.Sql(OnderHoudToonTabelHoeveelHedenProcedure());
            // OnderhoudZwevendMappenTonen is queued directly before
            // OnderhoudZwevendMappenVerwijderen, so within this migration the first statement
            // always runs before the second.
            migrationBuilder.Sql(OnderhoudZwevendMappenTonenProcedure());
            migrationBuilder.Sql(OnderhoudZwevendMappenVerwijderenProcedure());

            migrationBuilder.Sql(OnderhoudZwevendeElementenUitStuProcedure());
            // The ZwevendeElementen, ZwevendeKostenposten and ZwevendeCommentaar groups each queue
            // a UitStu statement directly followed by its AlleDbMetTrad counterpart, the same
            // single-then-all-database layout used above.
            migrationBuilder.Sql(OnderhoudZwevendeElementenUitStuAlleDbMetTradProcedure());
            // OnderHoudDatabaseFilesProcedure is a lone call between the Elementen and
            // Kostenposten pairs. Its position only fixes when its statement runs relative to
            // those neighbours.
            migrationBuilder.Sql(OnderHoudDatabaseFilesProcedure());

            migrationBuilder.Sql(OnderhoudZwevendeKostenpostenUitStuProcedure());
            migrationBuilder.Sql(OnderhoudZwevendeKostenpostenUitStuAlleDbMetTradProcedure());

            migrationBuilder.Sql(OnderhoudZwevendeCommentaarUitStuProcedure());
            migrationBuilder.Sql(OnderhoudZwevendeCommentaarUitStuAlleDbMetTradProcedure());

            // OnderhoudOpschonenFkRelaties is queued before OnderhoudToonOntbrekendeFkRelaties.
            // Both are separate from the Fk helpers in the first block and from
            // OnderHoudToonFkKeysProcedure under the later Onderhoud heading.
            migrationBuilder.Sql(OnderhoudOpschonenFkRelatiesProcedure());
            migrationBuilder.Sql(OnderhoudToonOntbrekendeFkRelatiesProcedure());
            migrationBuilder.Sql(OnderhoudIndexGroterDanTienProcedure());
            // IndexGroterDanTien and, just below, DiagnoseDB follow the same pattern: the
            // single-database statement first, then its AlleDb counterpart.
            migrationBuilder.Sql(OnderhoudIndexGroterDanTienAlleDbProcedure());
            migrationBuilder.Sql(OnderhoudDiagnoseDBProcedure());
            migrationBuilder.Sql(OnderhoudDiagnoseDBAlleDbProcedure());

            // OnderhoudRawXmlVersie5Procedure is the last call of the leading Onderhoud group.
            // Everything from the MachtigingenDll heading onward forms the second, much longer
            // part of the list.
            migrationBuilder.Sql(OnderhoudRawXmlVersie5Procedure());


            // MachtigingenDll - MSSQL
            migrationBuilder.Sql(MachtegingenCreateRole());
            // Within the Machtigingen block, the role statement is queued first, followed by
            // stored procedures, tables, scalar functions, table functions and types, in exactly
            // that order of execution.
            migrationBuilder.Sql(MachtegingenStoredProcedures());
            migrationBuilder.Sql(MachtegingenTables());
            migrationBuilder.Sql(MachtegingenSacalarFunctions());
            migrationBuilder.Sql(MachtegingenTableFunctions());
            migrationBuilder.Sql(MachtegingenTypes());
            // move project
            migrationBuilder.Sql(HerschrijfPrjIdInBgrProcedure());
            // The move-project statements are independent SqlOperations. Moving one of these calls
            // elsewhere in the list changes only when its statement runs against the database, not
            // what the statement contains.
            migrationBuilder.Sql(LeesOnderliggendeMapPrjProcedure());
            migrationBuilder.Sql(LeesPrjInpNaamProcedure());
            migrationBuilder.Sql(LeesBovenliggendeMapPrjUniekProcedure());
            // machting selectie
            migrationBuilder.Sql(LeesMgrProcedure());
            migrationBuilder.Sql(LeesMtnProcedure());
            migrationBuilder.Sql(LeesMtnXProcedure());
            migrationBuilder.Sql(SchrijfMgrProcedure());
            migrationBuilder.Sql(VerwijderMgrMetingProcedure());
            //kengetallen
            migrationBuilder.Sql(VerwijderKtpProcedure());
            migrationBuilder.Sql(ZoekmiddelKtpProcedure());
            // middelen
            migrationBuilder.Sql(LeesCdeMidProcedure());
            migrationBuilder.Sql(MaxidMidProcedure());
            // VerwijderBegrotingProcedure sits under the middelen heading and is a different
            // helper from VerwijderBgrProcedure under the mappen en bestanden heading. Both
            // strings are queued.
            migrationBuilder.Sql(VerwijderBegrotingProcedure());
            migrationBuilder.Sql(SchrijfMidProcedure());
            migrationBuilder.Sql(LeesMidBgrProcedure());
            migrationBuilder.Sql(KopieerMidProcedure());
            migrationBuilder.Sql(VerwijderMidProcedure());
            migrationBuilder.Sql(HerschrijfMidProcedure());
            // activiteiten
            migrationBuilder.Sql(AantalAlgProcedure());
            migrationBuilder.Sql(VerwijderAlgProcedure());
            migrationBuilder.Sql(KopieerBvaProcedure());
            migrationBuilder.Sql(KopieerAlgProcedure());
            migrationBuilder.Sql(LeesAlgProcedure());
            migrationBuilder.Sql(SchrijfAlgProcedure());
            // meetstateverzamelposten
            migrationBuilder.Sql(KopieerMmvProcedure());
            migrationBuilder.Sql(LeesMmvProcedure());
            migrationBuilder.Sql(VerwijderMmvProcedure());
            migrationBuilder.Sql(SchrijfMmvProcedure());

            // meetstaten
            migrationBuilder.Sql(SchrijfMskProcedure());
            migrationBuilder.Sql(SchrijfMskBlokProcedure());
            migrationBuilder.Sql(VerwijderMskBlokProcedure());
            migrationBuilder.Sql(LeesMskProcedure());
            migrationBuilder.Sql(VerwijderMskProcedure());
            migrationBuilder.Sql(VerwijderMskMstProcedure());
            migrationBuilder.Sql(KopieerMskProcedure());
            // elementen
            migrationBuilder.Sql(KopieerEltProcedure());
            migrationBuilder.Sql(VerwijderEltProcedure());
            migrationBuilder.Sql(LeesEltProcedure());
            migrationBuilder.Sql(LeesEltBgrProcedure());
            migrationBuilder.Sql(SchrijfEltProcedure());
            migrationBuilder.Sql(SchrijfEltOndProcedure());
            migrationBuilder.Sql(HerschrijfEltProcedure());
            // specificaties
            migrationBuilder.Sql(KopieerOspProcedure());
            migrationBuilder.Sql(LeesOspProcedure());
            migrationBuilder.Sql(SchrijfOspProcedure());
            migrationBuilder.Sql(HerschrijfOspProcedure());
            migrationBuilder.Sql(VerwijderOspProcedure());
            // utrechtse liander
            migrationBuilder.Sql(VerwijderUlcProcedure());
            migrationBuilder.Sql(SchrijfUlcProcedure());
            migrationBuilder.Sql(LeesUlcProcedure());
            migrationBuilder.Sql(KopieerUlcProcedure());
            // commentaren
            migrationBuilder.Sql(SchrijfCmtProcedure());
            migrationBuilder.Sql(HerschrijfCmtProcedure());
            migrationBuilder.Sql(LeesCmtProcedure());
            migrationBuilder.Sql(LeesCmtBgrProcedure());
            migrationBuilder.Sql(VerwijderCmtProcedure());
            migrationBuilder.Sql(KopieerCmtProcedure());
            // mappen
            migrationBuilder.Sql(LeesTradDbVersieProcedure());
            // This mappen heading covers Mgr and Mtn calls plus LeesTradDbVersieProcedure. A
            // second mappen heading further down holds the Map calls, so the headings group calls
            // loosely and do not mark unique sections.
            migrationBuilder.Sql(VerwijderMgrProcedure());
            migrationBuilder.Sql(KopieerMgrProcedure());
            migrationBuilder.Sql(KopieerMtnProcedure());
            migrationBuilder.Sql(SchrijfMtnProcedure());
            migrationBuilder.Sql(HerschrijfMtnProcedure());
            migrationBuilder.Sql(VerwijderMtnRegelProcedure());
            migrationBuilder.Sql(VerwijderMtnProcedure());
            migrationBuilder.Sql(ZoekMtnIdProcedure());
            // bestanden
            migrationBuilder.Sql(SchrijfBbdProcedure());
            migrationBuilder.Sql(VerwijderBbdProcedure());
            migrationBuilder.Sql(LeesBbdProcedure());
            migrationBuilder.Sql(KopieerBbdProcedure());
            migrationBuilder.Sql(AantalBbdProcedure());
            migrationBuilder.Sql(AantalUlbProcedure());
            migrationBuilder.Sql(VerwijderUlbProcedure());
            migrationBuilder.Sql(VerwijderUlbUniekProcedure());
            migrationBuilder.Sql(HerschrijfUlbProcedure());
            migrationBuilder.Sql(KopieerUlbProcedure());
            migrationBuilder.Sql(LeesUlbProcedure());
            migrationBuilder.Sql(SchrijfUlbProcedure());
            // sheets
            migrationBuilder.Sql(LeesMstProcedure());
            migrationBuilder.Sql(LeesMstXProcedure());
            migrationBuilder.Sql(KopieerMstProcedure());
            migrationBuilder.Sql(MaxidMstProcedure());
            migrationBuilder.Sql(VerwijderMstProcedure());
            migrationBuilder.Sql(SchrijfMstProcedure());
            migrationBuilder.Sql(HerschrijfMstProcedure());
            // meetstaatmiddelenkoppeling
            migrationBuilder.Sql(SchrijfMmkProcedure());
            migrationBuilder.Sql(SchrijfMmkBlokProcedure());
            migrationBuilder.Sql(LeesMmkProcedure());
            migrationBuilder.Sql(VerwijderMmkProcedure());
            migrationBuilder.Sql(KopieerMmkProcedure());
            // These Ktp calls follow the Mmk ones under the meetstaatmiddelenkoppeling heading.
            // The kengetallen heading above holds only VerwijderKtp and ZoekmiddelKtp, so related
            // helpers are spread over more than one group.
            migrationBuilder.Sql(AantalKtpProcedure());
            migrationBuilder.Sql(KopieerKtpProcedure());
            migrationBuilder.Sql(LeesKtpProcedure());
            migrationBuilder.Sql(LeesKtpBgrProcedure());
            // verzamelposten
            migrationBuilder.Sql(SchrijfVzpProcedure());
            migrationBuilder.Sql(KopieerVzpProcedure());
            migrationBuilder.Sql(VerwijderVzpProcedure());
            migrationBuilder.Sql(LeesVzpProcedure());
            // samenstelling
            migrationBuilder.Sql(LeesStuProcedure());
            migrationBuilder.Sql(VerwijderStuProcedure());
            migrationBuilder.Sql(VerwijderStuVanafProcedure());
            migrationBuilder.Sql(AantalStuProcedure());
            migrationBuilder.Sql(SchrijfStuProcedure());
            migrationBuilder.Sql(SchrijfStuBlokProcedure());
            migrationBuilder.Sql(KopieerStuProcedure());

            //BgrFileName
            migrationBuilder.Sql(LeesBakbestandIdsProcedure());
            // mappen en bestanden
            migrationBuilder.Sql(GebruikBgrProcedure());
            // This block queues the Bgr and project statements together with LeesMapBgrLijst and
            // LeesMapBgrDetails. None of these sit under either mappen heading.
            migrationBuilder.Sql(SchrijfBgrProcedure());
            migrationBuilder.Sql(LeesMapBgrLijstProcedure()); // tbv mappen lezen
            migrationBuilder.Sql(VerplaatsBgrProcedure());
            migrationBuilder.Sql(VerplaatsMapProcedure());
            migrationBuilder.Sql(VerplaatsProjectProcedure());
            migrationBuilder.Sql(LeesProjectIdProcedure());
            migrationBuilder.Sql(LeesProjectNamenProcedure());
            migrationBuilder.Sql(BestaatPrjProcedure());
            migrationBuilder.Sql(LeesDubbeleProjectCodesProcedure());
            migrationBuilder.Sql(VerwijderBgrProcedure());
            migrationBuilder.Sql(BestaatBgrProcedure());
            migrationBuilder.Sql(LeesGebruikerBgrProcedure());
            migrationBuilder.Sql(LeesMapBgrDetailsProcedure()); // tbv mappen lezen
            migrationBuilder.Sql(LeesEersteRootMapProcedure());
            migrationBuilder.Sql(SchrijfLegeBgrProcedure());
            migrationBuilder.Sql(KopieerBgrProcedure());
            migrationBuilder.Sql(MaxidBgrProcedure());
            migrationBuilder.Sql(HerschrijfBgrProcedure());
            migrationBuilder.Sql(LeesBgrProcedure());
            migrationBuilder.Sql(VerwijderRkoVerwijzingProcedure());
            // DocumentenInGebruikProcedure is a separate helper from
            // OnderHoudDocumentenInGebruikProcedure at the start of the list. Each is called once.
            migrationBuilder.Sql(DocumentenInGebruikProcedure());
            migrationBuilder.Sql(HernoemBgrProcedure());
            // mappen
            migrationBuilder.Sql(LeesMapProcedure());
            migrationBuilder.Sql(MaxidMapProcedure());
            migrationBuilder.Sql(VerwijderMapProcedure());
            migrationBuilder.Sql(SchrijfMapProcedure());
            migrationBuilder.Sql(HerschrijfMapProcedure());

            // modellen
            migrationBuilder.Sql(MaxidMdlProcedure());
            migrationBuilder.Sql(KopieerMdlProcedure());
            migrationBuilder.Sql(HerschrijfMdlProcedure());
            migrationBuilder.Sql(LeesBasisMdlProcedure());
            migrationBuilder.Sql(LeesidMdlProcedure());
            migrationBuilder.Sql(LeesMdlProcedure());
            migrationBuilder.Sql(LeesMdlCompleetProcedure());
            migrationBuilder.Sql(LeesnaamMdlProcedure());
            migrationBuilder.Sql(VerwijderMdlProcedure());
            migrationBuilder.Sql(SchrijfMdlProcedure());
            // begrotingen
            migrationBuilder.Sql(KopieerBegrotingProcedure());
            // projecten en mappen
            migrationBuilder.Sql(LeegmakenMapProcedure());
            // The project calls are spread over the move project, mappen en bestanden, projecten
            // en mappen and projecten headings. Grouping has no effect beyond execution order.
            migrationBuilder.Sql(LeesProjectBegrotingenProcedure());
            migrationBuilder.Sql(LeesPrjProcedure());
            migrationBuilder.Sql(LeesProjectenProcedure());
            migrationBuilder.Sql(LeesProjectenIdsProcedure());
            migrationBuilder.Sql(VerplaatsProjectenProcedure());
            // projecten
            migrationBuilder.Sql(LeesOnderliggendeMapPrjVerplaatsProcedure());
            migrationBuilder.Sql(SchrijfPrjProcedure());
            migrationBuilder.Sql(HerschrijfBgrPrjGegInBgrProcedure());
            migrationBuilder.Sql(HerschrijfPrjProcedure());
            migrationBuilder.Sql(HernoemPrjProcedure());
            migrationBuilder.Sql(VerwijderPrjProcedure());
            migrationBuilder.Sql(LeesBovenliggendeMapPrjProcedure());
            // objecten
            migrationBuilder.Sql(SchrijfOndProcedure());
            migrationBuilder.Sql(SchrijfOftProcedure());
            migrationBuilder.Sql(SchrijfOnsProcedure());
            migrationBuilder.Sql(SchrijfOfsProcedure());
            migrationBuilder.Sql(LeesOndPrjProcedure());
            migrationBuilder.Sql(LeesOftPrjProcedure());
            migrationBuilder.Sql(LeesOftOndProcedure());
            migrationBuilder.Sql(LeesOnsPrjProcedure());
            migrationBuilder.Sql(LeesOnsOndProcedure());
            migrationBuilder.Sql(BestaatOndProcedure());
            migrationBuilder.Sql(LeesOfsPrjProcedure());
            migrationBuilder.Sql(LeesOfsOnsProcedure());
            migrationBuilder.Sql(LeesOfsOftProcedure());
            migrationBuilder.Sql(HerschrijfOndProcedure());
            migrationBuilder.Sql(HerschrijfOftProcedure());
            migrationBuilder.Sql(HerschrijfOndOftProcedure());
            migrationBuilder.Sql(HerschrijfOnsProcedure());
            migrationBuilder.Sql(HerschrijfOfsProcedure());
            migrationBuilder.Sql(VerwijderOndProcedure());
            migrationBuilder.Sql(VerwijderOftProcedure());
            migrationBuilder.Sql(VerwijderOnsProcedure());
            migrationBuilder.Sql(VerwijderOfsProcedure());
            migrationBuilder.Sql(ReserveerOndProcedure());
            migrationBuilder.Sql(VrijgevenOndProcedure());
            //map
            migrationBuilder.Sql(GeefMapidProcedure());
            //algemeen
            migrationBuilder.Sql(GeefstatusOpenBestaatProcedure());
            migrationBuilder.Sql(BestaatOndCodeProcedure());
            // XML // in volgorde van aanmaken Con-Xml
            migrationBuilder.Sql(LeesAlgXmlProcedure());
            // The Lees Xml and Lees RAWXml helpers are interleaved rather than grouped by kind,
            // following the order named in the heading above. LeesCmtXml and LeesMtnXml lack the
            // Procedure suffix but reach the builder the same way.
            migrationBuilder.Sql(LeesAlgRAWXmlProcedure());
            migrationBuilder.Sql(LeesBvaXmlProcedure());
            migrationBuilder.Sql(LeesBbdXmlProcedure());
            migrationBuilder.Sql(LeesBbdRAWXmlProcedure());
            migrationBuilder.Sql(LeesBgrXmlProcedure());
            migrationBuilder.Sql(LeesBgrRAWXmlProcedure());
            migrationBuilder.Sql(LeesCmtXml());
            migrationBuilder.Sql(LeesOspXmlProcedure());
            migrationBuilder.Sql(LeesEltXmlProcedure());
            migrationBuilder.Sql(LeesEltSttXmlProcedure());
            migrationBuilder.Sql(LeesEltRAWXmlProcedure());
            migrationBuilder.Sql(LeesUlbRAWXmlProcedure());
            migrationBuilder.Sql(LeesUlcRAWXmlProcedure());
            migrationBuilder.Sql(LeesVzpRAWXmlProcedure());
            migrationBuilder.Sql(LeesStuRAWXmlProcedure());
            migrationBuilder.Sql(LeesMidRAWXmlProcedure());
            migrationBuilder.Sql(LeesMstRAWXmlProcedure());
            migrationBuilder.Sql(LeesMdlRAWXmlProcedure());
            migrationBuilder.Sql(LeesMmkRAWXmlProcedure());
            migrationBuilder.Sql(LeesMmvRAWXmlProcedure());
            migrationBuilder.Sql(LeesMskRAWXmlProcedure());
            migrationBuilder.Sql(LeesMgrRAWXmlProcedure());
            migrationBuilder.Sql(LeesMtnRAWXmlProcedure());
            migrationBuilder.Sql(LeesCmtRAWXmlProcedure());
            migrationBuilder.Sql(LeesOspRAWXmlProcedure());
            migrationBuilder.Sql(LeesBvaRAWXmlProcedure());
            migrationBuilder.Sql(LeesKtpXmlProcedure());
            migrationBuilder.Sql(LeesMdlXmlProcedure());
            migrationBuilder.Sql(LeesMgrXmlProcedure());
            migrationBuilder.Sql(LeesMidXmlProcedure());
            migrationBuilder.Sql(LeesMmkXmlProcedure());
            migrationBuilder.Sql(LeesMmvXmlProcedure());
            migrationBuilder.Sql(LeesMskXmlProcedure());
            migrationBuilder.Sql(LeesMtnXml());
            migrationBuilder.Sql(LeesStuXmlProcedure());
            migrationBuilder.Sql(LeesUlcXmlProcedure());
            migrationBuilder.Sql(LeesVzpXmlProcedure());
            migrationBuilder.Sql(SchrijfAlgXmlProcedure());
            migrationBuilder.Sql(SchrijfBvaXmlProcedure());
            migrationBuilder.Sql(SchrijfBbdXmlProcedure());
            // MaakDocIdProcedure is queued in the middle of the Schrijf Xml statements, so its
            // statement runs after SchrijfBbdXmlProcedure and before SchrijfBgrXmlProcedure.
            migrationBuilder.Sql(MaakDocIdProcedure());
            migrationBuilder.Sql(SchrijfBgrXmlProcedure());
            migrationBuilder.Sql(HerschrijfBgrXmlProcedure());
            migrationBuilder.Sql(SchrijfCmtXmlProcedure());
            migrationBuilder.Sql(SchrijfKtpXmlProcedure());
            migrationBuilder.Sql(SchrijfMdlXmlProcedure());
            migrationBuilder.Sql(SchrijfMgrXmlProcedure());
            migrationBuilder.Sql(SchrijfMidXmlProcedure());
            migrationBuilder.Sql(SchrijfMmkXmlProcedure());
            migrationBuilder.Sql(SchrijfMmvXmlProcedure());
            migrationBuilder.Sql(SchrijfMskXmlProcedure());
            migrationBuilder.Sql(SchrijfMstXmlProcedure());
            migrationBuilder.Sql(SchrijfMtnXmlProcedure());
            migrationBuilder.Sql(SchrijfOspXmlProcedure());
            migrationBuilder.Sql(SchrijfStuXmlProcedure());
            migrationBuilder.Sql(SchrijfUlbXmlProcedure());
            migrationBuilder.Sql(SchrijfUlcXmlProcedure());
            migrationBuilder.Sql(SchrijfVzpXmlProcedure());
            // BGT
            migrationBuilder.Sql(LeesMstXmlProcedure());
            // LeesMstXmlProcedure and LeesUlbXmlProcedure are queued under the BGT heading, after
            // all the Schrijf Xml statements, rather than beside LeesMstRAWXml and LeesUlbRAWXml
            // in the block above.
            migrationBuilder.Sql(LeesUlbXmlProcedure());
            // XML Akkoord
            migrationBuilder.Sql(SchrijfTradXMLProcedure());
            // The Trad XML helpers, SchrijfTradXML followed by three Lees variants, run as one
            // consecutive group.
            migrationBuilder.Sql(LeesTradXmlStartProcedure());
            migrationBuilder.Sql(LeesTradXmlBlokProcedure());
            migrationBuilder.Sql(LeesTradRAWXmlProcedure());
            // begrotingsactiviteiten
            migrationBuilder.Sql(LeesBvaProcedure());
            migrationBuilder.Sql(SchrijfBvaProcedure());
            migrationBuilder.Sql(HerschrijfBvaProcedure());
            migrationBuilder.Sql(VerwijderBvaProcedure());
            // Export Excel deel 2
            migrationBuilder.Sql(LeesAantalExtraGebruikteValutasProcedure());
            // The Export Excel deel 2 block mixes Lees, Verwijder and Xml helpers. Its N, W and V
            // prefixed Xml helpers are used as named and are separate from the similarly named
            // calls elsewhere.
            migrationBuilder.Sql(LeesElementRegelsZonderCodesVanProjectBegrotingenProcedure());
            migrationBuilder.Sql(LeesElementRegelsMetDubbeleCodesVanProjectBegrotingenProcedure());
            migrationBuilder.Sql(LeesEltBgrUlcVzpProcedure());
            migrationBuilder.Sql(VerwijderMiddelenAandeHandvandeVerwijderdekostenpostenProcedure());
            migrationBuilder.Sql(VerwijderKostenpostenAandeHandVanStuTabelProcedure());
            migrationBuilder.Sql(MiddelenXmlProcedure());
            migrationBuilder.Sql(VerwijderCommentaarAandeHandVanStuTabelProcedure());
            migrationBuilder.Sql(VerwijderElementenAandeHandVanStuTabelProcedure());
            migrationBuilder.Sql(StructuurXmlProcedure());
            migrationBuilder.Sql(NMiddelenXmlProcedure());
            migrationBuilder.Sql(WMiddelenXmlProcedure());
            migrationBuilder.Sql(NKostenpostenXmlProcedure());
            migrationBuilder.Sql(WKostenpostenXmlProcedure());
            migrationBuilder.Sql(VMeetstatenXmlProcedure());
            migrationBuilder.Sql(NElementenXmlProcedure());
            migrationBuilder.Sql(WElementenXmlProcedure());
            migrationBuilder.Sql(LeesKtpRAWXmlProcedure());
            migrationBuilder.Sql(LeesMstXmlRAWProcedure());
            // selects met filters
            migrationBuilder.Sql(LeesBgrFilterProcedure());
            migrationBuilder.Sql(LeesPrjFilterProcedure());
            // user defined table types
            migrationBuilder.Sql(UdtWijzigMiddelenProcedure());
            // The Udt helpers come in Wijzig, Nieuw and Verwijder triplets for Middelen,
            // Elementen, Kostenposten and Commentaar, each triplet separated by a blank line that
            // only groups the source.
            migrationBuilder.Sql(UdtNieuwMiddelenProcedure());
            migrationBuilder.Sql(UdtVerwijderMiddelenProcedure());

            migrationBuilder.Sql(UdtWijzigElementenProcedure());
            migrationBuilder.Sql(UdtNieuwElementenProcedure());
            migrationBuilder.Sql(UdtVerwijderElementenProcedure());

            migrationBuilder.Sql(UdtWijzigKostenpostenProcedure());
            migrationBuilder.Sql(UdtNieuwKostenpostenProcedure());
            migrationBuilder.Sql(UdtVerwijderKostenpostenProcedure());

            migrationBuilder.Sql(UdtWijzigCommentaarProcedure());
            migrationBuilder.Sql(UdtNieuwCommentaarProcedure());
            migrationBuilder.Sql(UdtVerwijderCommentaarProcedure());

            // Four Opslaan helpers close the Udt block. UdtOpslaanVerzamelposten has no Procedure
            // suffix but is queued like the others.
            migrationBuilder.Sql(UdtOpslaanStructuurProcedure());
            migrationBuilder.Sql(UdtOpslaanVerzamelposten());
            migrationBuilder.Sql(UdtOpslaanUurlonenBProcedure());
            migrationBuilder.Sql(UdtOpslaanUurlonenCProcedure());
            // ImportExcel 4 Schrijven Basisgegevens
            migrationBuilder.Sql(SchrijvenVzpXmlProcedure());
            migrationBuilder.Sql(SchrijvenUlcXmlProcedure());
            migrationBuilder.Sql(SchrijfEltXmlProcedure());
            // SchrijfEltXmlProcedure and SchrijvenEltXmlProcedure are two distinct helpers, queued
            // one after the other, so both statements run in this order.
            migrationBuilder.Sql(SchrijvenEltXmlProcedure());

            // applicatie;
            migrationBuilder.Sql(SchrijfAppProcedure());
            migrationBuilder.Sql(LeesIdMidProcedure());
            // Autorisatie
            migrationBuilder.Sql(LeesAutObjRolProcedure());
            migrationBuilder.Sql(VerwijderAutObjRolProcedure());
            migrationBuilder.Sql(SchrijfAutObjRolProcedure());
            migrationBuilder.Sql(VerwijderMapInGebruikBijAutObjRolProcedure());
            migrationBuilder.Sql(LeesAutObjUserProcedure());

            // Cache
            migrationBuilder.Sql(ReadCacheProcedure());
            // The three Cache statements run read, then clear, then write, as queued.
            migrationBuilder.Sql(ClearCacheProcedure());
            migrationBuilder.Sql(WriteCacheProcedure());
            // Commentaartypes
            migrationBuilder.Sql(LeesCdeProcedure());
            // The Commentaartypes block opens with LeesCdeProcedure before the CSrt helpers. The
            // trailing note on LeesCSrtProcedure belongs to that call only.
            migrationBuilder.Sql(LeesCSrtProcedure()); // tbv commentaartypes lezen
            migrationBuilder.Sql(SchrijfCSrtProcedure());
            migrationBuilder.Sql(HerschrijfCSrtProcedure());
            migrationBuilder.Sql(VerwijderCSrtProcedure());
            migrationBuilder.Sql(HernoemCSrtProcedure());
            migrationBuilder.Sql(VerwijderSoortCSrtProcedure());
            // Export Gegevens Structuur
            migrationBuilder.Sql(LeesEgsXmlProcedure());
            migrationBuilder.Sql(SchrijfEgsXmlProcedure());
            // Functies
            migrationBuilder.Sql(LeesFunctieProcedure());
            migrationBuilder.Sql(LeesFunctiesProcedure()); // tbv Functies lezen
            migrationBuilder.Sql(VerwijderFunctieProcedure());
            migrationBuilder.Sql(VerwijderFunctieOpCodeProcedure());
            migrationBuilder.Sql(SchrijfFunctieProcedure());
            migrationBuilder.Sql(HerschrijfFunctieProcedure());
            migrationBuilder.Sql(LeesFunctiesBijFunctiegroepProcedure()); // tbv functiegroepen lezen
            // Functiegroepen
            migrationBuilder.Sql(LeesFunBinnenRolProcedure());
            migrationBuilder.Sql(LeesFunBuitenRolProcedure());// tbv functiegroepen lezen
            migrationBuilder.Sql(LeesFunGroepProcedure());
            migrationBuilder.Sql(LeesFunGroepenProcedure()); // tbv functiegroepen lezen
            migrationBuilder.Sql(VerwijderFunGroepProcedure());
            migrationBuilder.Sql(SchrijfFunGroepProcedure());
            migrationBuilder.Sql(HerschrijfFunGroepProcedure());
            // FunctiegroepRol
            migrationBuilder.Sql(LeesFunRolBijRolProcedure());
            migrationBuilder.Sql(LeesFunRolBijFunProcedure());
            migrationBuilder.Sql(VerwijderFunRolProcedure());
            migrationBuilder.Sql(SchrijfFunRolProcedure());
            // IxtavoDbVersie
            migrationBuilder.Sql(LeesIxtavoDbVersieProcedure());
            // Kengetallenverzamelingen
            migrationBuilder.Sql(HernoemKVBProcedure());
            migrationBuilder.Sql(LeesKVBLijstProcedure());
            migrationBuilder.Sql(VerwijderKVBProcedure());
            // Users
            migrationBuilder.Sql(LeesFunctiesVanUsrProcedure());
            // XmlMeetstaatSpreiden
            migrationBuilder.Sql(LeesMstXmlIxtavoProcedure());
            migrationBuilder.Sql(LeesMstXmlIxtavoRawProcedure());
            // AutObjRol
            migrationBuilder.Sql(LeesPoliciesBijRapportProcedure());
            // Used by Create Role ixtavo
            migrationBuilder.Sql(CheckAndCreateIxtavoRole());
            // These five statements are queued after every object-defining call above. If
            // GrantExecuteToIxtavo grants on objects or a schema by name, those already exist. A
            // GRANT naming a principal that does not yet exist fails, so the role and user
            // statements must stay ahead of the grant.
            migrationBuilder.Sql(CheckAndCreateIxtavoUser());
            migrationBuilder.Sql(CheckAndCreateIxtavoUserRoleMember());
            migrationBuilder.Sql(CheckAndCreateMainDbUserRoleMember());
            migrationBuilder.Sql(GrantExecuteToIxtavo());
            // Role and Permissions are saved in the IxtavoTradDb database
            // We create here a login, user and a role and grant permissions
            migrationBuilder.Sql(CheckAndCreateIxtavoDbTradRole());
            // The IxtavoDbTrad role-membership statement comes after its role statement and before
            // the four grants that follow. GrantSIUDToIxtavo sits between the other grants but
            // after both role blocks.
            migrationBuilder.Sql(CheckAndCreateIxtavoDbUserRoleMember());
            migrationBuilder.Sql(GrantExecuteToIxtavoDbTrad());
            migrationBuilder.Sql(GrantSIUDToIxtavo());
            migrationBuilder.Sql(GrantFNExecuteToIxtavoDbTrad());
            migrationBuilder.Sql(GrantTFExecuteToIxtavoDbTrad());
            // Onderhoud
            migrationBuilder.Sql(OnderHoudToonAlleGevensProcedure());
            // This second Onderhoud group adds OnderHoudToonFkKeys and
            // OnderHoudVerwijderAutorisatie next to the Gevens spellings. Each is separate from
            // the helpers queued at the start.
            migrationBuilder.Sql(OnderHoudToonFkKeysProcedure());
            migrationBuilder.Sql(OnderHoudVerwijderAlleGevensProcedure());
            migrationBuilder.Sql(OnderHoudVerwijderAutorisatieProcedure());
            // rapportenbijrol
            migrationBuilder.Sql(LeesRapportenBijRolProcedure());
            migrationBuilder.Sql(LeesRapportenBuitenRolProcedure());
            // Rapporten
            migrationBuilder.Sql(LeesRapportProcedure());
            migrationBuilder.Sql(LeesRapportenProcedure()); // tbv Rapporten lezen
            migrationBuilder.Sql(VerwijderRapportProcedure());
            migrationBuilder.Sql(SchrijfRapportProcedure());
            migrationBuilder.Sql(HerschrijfRapportProcedure());
            migrationBuilder.Sql(VerwijderRapportenProcedure());
            // Rollen
            migrationBuilder.Sql(LeesRolProcedure());
            migrationBuilder.Sql(LeesRollenProcedure()); // tbv Rollen lezen
            migrationBuilder.Sql(VerwijderRolProcedure());
            migrationBuilder.Sql(SchrijfRolProcedure());
            migrationBuilder.Sql(HerschrijfRolProcedure());
            // Rapport
            migrationBuilder.Sql(LeesRptRolBijRolProcedure());
            migrationBuilder.Sql(LeesRptRolBijRptProcedure());
            migrationBuilder.Sql(VerwijderRptRolProcedure());
            migrationBuilder.Sql(SchrijfRptRolProcedure());
            // XmlMeetstaatOpmaken
            migrationBuilder.Sql(SchrijfXmlMeetstaatOpmakenProcedure());
            // StandaardJaarBedrag
            migrationBuilder.Sql(Lees1SjbProcedure());
            // The StandaardJaarBedrag block queues reads, then MaxidSjb, then the write, rewrite,
            // delete and copy statements, in that execution order.
            migrationBuilder.Sql(LeesAlleSjbVanSrtProcedure());
            migrationBuilder.Sql(LeesNSjbProcedure());// tbv StandaardJaarBedrag lezen
            migrationBuilder.Sql(LeesNSjbXmlProcedure());
            migrationBuilder.Sql(MaxidSjbProcedure());
            migrationBuilder.Sql(SchrijfSjbProcedure());
            migrationBuilder.Sql(HerschrijfSjbProcedure());
            migrationBuilder.Sql(VerwijderSjbProcedure());
            migrationBuilder.Sql(VerwijderSjbEgsPerDocumentProcedure());
            migrationBuilder.Sql(KopieerSjbProcedure());
            // Users
            migrationBuilder.Sql(LeesUserProcedure());
            // The second Users heading holds the main user helpers. LeesFunctiesVanUsrProcedure
            // sits alone under the earlier Users heading.
            migrationBuilder.Sql(LeesUserNaamProcedure());
            migrationBuilder.Sql(LeesUsersProcedure());
            migrationBuilder.Sql(VerwijderUserProcedure());
            migrationBuilder.Sql(SchrijfUserProcedure());
            migrationBuilder.Sql(HerschrijfUserProcedure());
            // usrbinnenrol
            migrationBuilder.Sql(LeesUsrBinnenRolProcedure());
            migrationBuilder.Sql(LeesUsrBuitenRolProcedure());
            // XmlMeetstaat
            migrationBuilder.Sql(LeesRapportenBijUsrProcedure());
            // UsrRol
            migrationBuilder.Sql(LeesUsrRolBijRolProcedure());
            migrationBuilder.Sql(LeesUsrRolBijUsrProcedure());
            migrationBuilder.Sql(VerwijderUsrRolProcedure());
            migrationBuilder.Sql(SchrijfUsrRolProcedure());
            // Valuta
            migrationBuilder.Sql(LeesValutaProcedure());
            migrationBuilder.Sql(SchrijfValutaProcedure());
            // Only VerwijderOpmaakProcedure is queued after this. It runs after every grant
            // statement above, so whether those grants reach it depends on whether they target a
            // schema or specific named objects.
            migrationBuilder.Sql(VerwijderValutaProcedure());
            // Opmaak
            migrationBuilder.Sql(VerwijderOpmaakProcedure());
        }
    }
}
