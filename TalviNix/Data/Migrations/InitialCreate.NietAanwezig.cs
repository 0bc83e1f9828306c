/*
 * Every member of this part of InitialCreate forwards to one private helper that throws
 * NotSupportedException instead of producing a value. This holds for the void members that take a
 * MigrationBuilder and for the string members alike. The helper learns which member called it
 * through CallerMemberName, so each exception text starts with InitialCreate. followed by the
 * caller's own name. No state is shared and no call order matters: every call throws anew, nothing
 * is cached, and nothing is ever returned or queued on a builder. A caller that evaluates several
 * of these members in sequence stops at the first one it reaches.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TalviNix.Data.Migrations
{
    /// <summary>
    /// The SQL of InitialCreate that the source does not hold: the start (First), the tables,
    /// indexes, roles and functions, and the stored procedures, grants and role checks that
    /// CreateProcedures and RemoveDoubleTrxIsolLevel run. Each member names itself when it is
    /// asked for its SQL, so a migration that needs it stops before it sends anything to the
    /// server. The README lists them under "SQL the first commit does not hold".
    /// </summary>
    public partial class InitialCreate
    {
        /// <summary>
        /// The compiler fills naam with the name of the calling method at each call site, so none
        /// of the members below pass an argument. For example, CreateTables calls NietAanwezig()
        /// and naam becomes "CreateTables". Passing a name explicitly would replace the caller's
        /// name in the message. The string return type lets this one helper be the expression body
        /// of both the string members and the void members.
        /// </summary>
        private static string NietAanwezig([CallerMemberName] string naam = "")
        {
            // The throw is the only way out, so the declared string is never produced. The
            // compiler accepts the missing return because the end of the method cannot be reached.
            // The interpolation puts the class name before naam, so a message alone identifies the
            // member without a stack trace. For example, a call to LeesBgrProcedure yields a
            // message beginning "InitialCreate.LeesBgrProcedure:".
            throw new NotSupportedException($"InitialCreate.{naam}: this SQL is not in the source (README: SQL the first commit does not hold).");
        }

        /// <summary>
        /// An expression-bodied void method may call a method that returns a value; the value is
        /// discarded. Here the call throws before any value exists, so no operation is added to
        /// migrationBuilder, whatever sqlDatabaseType holds. The exception names First.
        /// </summary>
        private static void First(MigrationBuilder migrationBuilder, SQLDatabaseTypes sqlDatabaseType) => NietAanwezig();

        /// <summary>
        /// Like First, this throws before anything is added to migrationBuilder. Because it is
        /// private, only code inside the partial class InitialCreate can reach it. Its message
        /// reads InitialCreate.CreateTables.
        /// </summary>
        private static void CreateTables(MigrationBuilder migrationBuilder) => NietAanwezig();

        /// <summary>
        /// If a caller runs CreateTables before CreateIndexes, the throw from CreateTables means
        /// CreateIndexes is never reached. The order of such calls decides which member's name
        /// appears in the message.
        /// </summary>
        private static void CreateIndexes(MigrationBuilder migrationBuilder) => NietAanwezig();

        /// <summary>
        /// All members here raise NotSupportedException. A catch clause for that type, or for a
        /// base type such as SystemException or Exception, catches the throw from every member
        /// alike. A clause for InvalidOperationException does not, because the two types are
        /// unrelated.
        /// </summary>
        private static void CreateRoles(MigrationBuilder migrationBuilder) => NietAanwezig();

        /// <summary>
        /// Being static, this member needs no InitialCreate instance, and nothing it could touch
        /// differs between calls. A second call throws the same exception type with the same name
        /// as the first.
        /// </summary>
        private static void CreateFunctions(MigrationBuilder migrationBuilder) => NietAanwezig();

        /// <summary>
        /// From here on, each member is internal and returns string, so any type in the same
        /// assembly can ask for it. The expression body would hand back whatever NietAanwezig
        /// returns, which never happens because the helper throws. This one's message reads
        /// InitialCreate.AantalKtpProcedure.
        /// </summary>
        internal static string AantalKtpProcedure() => NietAanwezig();

        internal static string AantalStuProcedure() => NietAanwezig();

        /// <summary>
        /// The members starting with Bestaat each produce their own message. The exact spelling is
        /// kept, so BestaatOndCodeProcedure and BestaatOndProcedure cannot be confused in a log.
        /// </summary>
        internal static string BestaatBgrProcedure() => NietAanwezig();

        internal static string BestaatOndCodeProcedure() => NietAanwezig();

        internal static string BestaatOndProcedure() => NietAanwezig();

        internal static string BestaatPrjProcedure() => NietAanwezig();

        /// <summary>
        /// Operands in C# are evaluated left to right. A caller that joins several CheckAndCreate
        /// strings, as in a + b, therefore throws on the first operand, and the message names only
        /// that member.
        /// </summary>
        internal static string CheckAndCreateIxtavoDbTradRole() => NietAanwezig();

        internal static string CheckAndCreateIxtavoDbUserRoleMember() => NietAanwezig();

        internal static string CheckAndCreateIxtavoRole() => NietAanwezig();

        internal static string CheckAndCreateIxtavoUser() => NietAanwezig();

        internal static string CheckAndCreateIxtavoUserRoleMember() => NietAanwezig();

        internal static string CheckAndCreateMainDbUserRoleMember() => NietAanwezig();

        /// <summary>
        /// ClearCacheProcedure here, together with ReadCacheProcedure and WriteCacheProcedure
        /// further down, are separate members. Each throws on its own call and gives its own name.
        /// </summary>
        internal static string ClearCacheProcedure() => NietAanwezig();

        /// <summary>
        /// The exception leaves at the point where the string is asked for. A string the caller
        /// assigned earlier is left unchanged, because assignment of the new value never takes
        /// place.
        /// </summary>
        internal static string DocumentenInGebruikProcedure() => NietAanwezig();

        internal static string GebruikBgrProcedure() => NietAanwezig();

        internal static string GeefMapidProcedure() => NietAanwezig();

        internal static string GeefstatusOpenBestaatProcedure() => NietAanwezig();

        /// <summary>
        /// The Grant members differ only in their suffixes, such as ToIxtavo, ToIxtavoDbTrad, FN,
        /// TF and SIUD. CallerMemberName copies those suffixes into the message unchanged, so each
        /// grant can be told apart in a log.
        /// </summary>
        internal static string GrantExecuteToIxtavo() => NietAanwezig();

        internal static string GrantExecuteToIxtavoDbTrad() => NietAanwezig();

        internal static string GrantFNExecuteToIxtavoDbTrad() => NietAanwezig();

        internal static string GrantSIUDToIxtavo() => NietAanwezig();

        internal static string GrantTFExecuteToIxtavoDbTrad() => NietAanwezig();

        /// <summary>
        /// The Hernoem members follow the same single rule: a call raises NotSupportedException
        /// carrying the member's name, with no parameter or state to vary the outcome.
        /// </summary>
        internal static string HernoemBgrProcedure() => NietAanwezig();

        internal static string HernoemCSrtProcedure() => NietAanwezig();

        internal static string HernoemKVBProcedure() => NietAanwezig();

        internal static string HernoemPrjProcedure() => NietAanwezig();

        /// <summary>
        /// Every Herschrijf member, from HerschrijfBgrPrjGegInBgrProcedure to
        /// HerschrijfUserProcedure, throws on its first call. A loop that asks for them one after
        /// another ends at the first.
        /// </summary>
        internal static string HerschrijfBgrPrjGegInBgrProcedure() => NietAanwezig();

        internal static string HerschrijfBgrProcedure() => NietAanwezig();

        internal static string HerschrijfBgrXmlProcedure() => NietAanwezig();

        internal static string HerschrijfBvaProcedure() => NietAanwezig();

        internal static string HerschrijfCSrtProcedure() => NietAanwezig();

        internal static string HerschrijfFunGroepProcedure() => NietAanwezig();

        internal static string HerschrijfFunctieProcedure() => NietAanwezig();

        internal static string HerschrijfMapProcedure() => NietAanwezig();

        internal static string HerschrijfMdlProcedure() => NietAanwezig();

        internal static string HerschrijfMstProcedure() => NietAanwezig();

        internal static string HerschrijfOfsProcedure() => NietAanwezig();

        internal static string HerschrijfOftProcedure() => NietAanwezig();

        internal static string HerschrijfOndOftProcedure() => NietAanwezig();

        internal static string HerschrijfOndProcedure() => NietAanwezig();

        internal static string HerschrijfOnsProcedure() => NietAanwezig();

        internal static string HerschrijfPrjIdInBgrProcedure() => NietAanwezig();

        internal static string HerschrijfPrjProcedure() => NietAanwezig();

        internal static string HerschrijfRapportProcedure() => NietAanwezig();

        internal static string HerschrijfRolProcedure() => NietAanwezig();

        internal static string HerschrijfSjbProcedure() => NietAanwezig();

        internal static string HerschrijfUserProcedure() => NietAanwezig();

        /// <summary>
        /// KopieerBegrotingProcedure and KopieerBgrProcedure are distinct members, so each raises
        /// its own message. A search for one name will not match the other.
        /// </summary>
        internal static string KopieerBegrotingProcedure() => NietAanwezig();

        internal static string KopieerBgrProcedure() => NietAanwezig();

        internal static string KopieerKtpProcedure() => NietAanwezig();

        internal static string KopieerMdlProcedure() => NietAanwezig();

        internal static string KopieerMmkProcedure() => NietAanwezig();

        internal static string KopieerMstProcedure() => NietAanwezig();

        internal static string KopieerSjbProcedure() => NietAanwezig();

        internal static string KopieerStuProcedure() => NietAanwezig();

        internal static string KopieerVzpProcedure() => NietAanwezig();

        /// <summary>
        /// A property-like call such as this still runs the helper every time. Holding the result
        /// in a static field initializer would move the throw to type initialization, where it
        /// surfaces as TypeInitializationException wrapping this one.
        /// </summary>
        internal static string LeegmakenMapProcedure() => NietAanwezig();

        /// <summary>
        /// The Lees members form the largest group. Pairs such as LeesBgrXmlProcedure and
        /// LeesBgrRAWXmlProcedure are distinct members whose messages differ by the RAW part,
        /// because CallerMemberName keeps exact spelling and case.
        /// </summary>
        internal static string Lees1SjbProcedure() => NietAanwezig();

        internal static string LeesAantalExtraGebruikteValutasProcedure() => NietAanwezig();

        internal static string LeesAlgRAWXmlProcedure() => NietAanwezig();

        internal static string LeesAlgXmlProcedure() => NietAanwezig();

        internal static string LeesAlleSjbVanSrtProcedure() => NietAanwezig();

        internal static string LeesAutObjRolProcedure() => NietAanwezig();

        internal static string LeesAutObjUserProcedure() => NietAanwezig();

        internal static string LeesBakbestandIdsProcedure() => NietAanwezig();

        internal static string LeesBasisMdlProcedure() => NietAanwezig();

        internal static string LeesBbdRAWXmlProcedure() => NietAanwezig();

        internal static string LeesBbdXmlProcedure() => NietAanwezig();

        internal static string LeesBgrFilterProcedure() => NietAanwezig();

        internal static string LeesBgrProcedure() => NietAanwezig();

        internal static string LeesBgrRAWXmlProcedure() => NietAanwezig();

        internal static string LeesBgrXmlProcedure() => NietAanwezig();

        internal static string LeesBovenliggendeMapPrjProcedure() => NietAanwezig();

        internal static string LeesBovenliggendeMapPrjUniekProcedure() => NietAanwezig();

        internal static string LeesBvaProcedure() => NietAanwezig();

        internal static string LeesBvaRAWXmlProcedure() => NietAanwezig();

        internal static string LeesBvaXmlProcedure() => NietAanwezig();

        internal static string LeesCSrtProcedure() => NietAanwezig();

        internal static string LeesCdeMidProcedure() => NietAanwezig();

        internal static string LeesCdeProcedure() => NietAanwezig();

        internal static string LeesCmtRAWXmlProcedure() => NietAanwezig();

        /// <summary>
        /// This name carries no Procedure suffix. The message uses exactly the declared name,
        /// InitialCreate.LeesCmtXml, so a search for the suffixed form will not find it.
        /// </summary>
        internal static string LeesCmtXml() => NietAanwezig();

        internal static string LeesDubbeleProjectCodesProcedure() => NietAanwezig();

        internal static string LeesEersteRootMapProcedure() => NietAanwezig();

        internal static string LeesEgsXmlProcedure() => NietAanwezig();

        internal static string LeesElementRegelsMetDubbeleCodesVanProjectBegrotingenProcedure() => NietAanwezig();

        internal static string LeesElementRegelsZonderCodesVanProjectBegrotingenProcedure() => NietAanwezig();

        internal static string LeesEltBgrUlcVzpProcedure() => NietAanwezig();

        internal static string LeesEltRAWXmlProcedure() => NietAanwezig();

        internal static string LeesEltSttXmlProcedure() => NietAanwezig();

        internal static string LeesEltXmlProcedure() => NietAanwezig();

        internal static string LeesFunBinnenRolProcedure() => NietAanwezig();

        internal static string LeesFunBuitenRolProcedure() => NietAanwezig();

        internal static string LeesFunGroepProcedure() => NietAanwezig();

        internal static string LeesFunGroepenProcedure() => NietAanwezig();

        internal static string LeesFunRolBijFunProcedure() => NietAanwezig();

        internal static string LeesFunRolBijRolProcedure() => NietAanwezig();

        internal static string LeesFunctieProcedure() => NietAanwezig();

        internal static string LeesFunctiesBijFunctiegroepProcedure() => NietAanwezig();

        internal static string LeesFunctiesProcedure() => NietAanwezig();

        internal static string LeesFunctiesVanUsrProcedure() => NietAanwezig();

        internal static string LeesGebruikerBgrProcedure() => NietAanwezig();

        /// <summary>
        /// As with the rest, the message here is built at call time from the compile-time caller
        /// name. Renaming this member changes the text a caller sees without any edit to
        /// NietAanwezig.
        /// </summary>
        internal static string LeesIxtavoDbVersieProcedure() => NietAanwezig();

        internal static string LeesKVBLijstProcedure() => NietAanwezig();

        internal static string LeesKtpBgrProcedure() => NietAanwezig();

        internal static string LeesKtpProcedure() => NietAanwezig();

        internal static string LeesKtpRAWXmlProcedure() => NietAanwezig();

        internal static string LeesKtpXmlProcedure() => NietAanwezig();

        internal static string LeesMapBgrDetailsProcedure() => NietAanwezig();

        internal static string LeesMapBgrLijstProcedure() => NietAanwezig();

        internal static string LeesMapProcedure() => NietAanwezig();

        internal static string LeesMdlCompleetProcedure() => NietAanwezig();

        internal static string LeesMdlProcedure() => NietAanwezig();

        internal static string LeesMdlRAWXmlProcedure() => NietAanwezig();

        internal static string LeesMdlXmlProcedure() => NietAanwezig();

        internal static string LeesMgrProcedure() => NietAanwezig();

        internal static string LeesMgrRAWXmlProcedure() => NietAanwezig();

        internal static string LeesMgrXmlProcedure() => NietAanwezig();

        internal static string LeesMidRAWXmlProcedure() => NietAanwezig();

        internal static string LeesMidXmlProcedure() => NietAanwezig();

        internal static string LeesMmkProcedure() => NietAanwezig();

        internal static string LeesMmkRAWXmlProcedure() => NietAanwezig();

        internal static string LeesMmkXmlProcedure() => NietAanwezig();

        internal static string LeesMmvRAWXmlProcedure() => NietAanwezig();

        internal static string LeesMmvXmlProcedure() => NietAanwezig();

        internal static string LeesMskRAWXmlProcedure() => NietAanwezig();

        internal static string LeesMskXmlProcedure() => NietAanwezig();

        internal static string LeesMstRAWXmlProcedure() => NietAanwezig();

        /// <summary>
        /// LeesMstXProcedure and LeesMtnXProcedure end in X rather than Xml. Their messages show
        /// that spelling, which keeps them apart from the Xml and RAWXml members near them.
        /// </summary>
        internal static string LeesMstXProcedure() => NietAanwezig();

        internal static string LeesMstXmlIxtavoProcedure() => NietAanwezig();

        internal static string LeesMstXmlIxtavoRawProcedure() => NietAanwezig();

        internal static string LeesMstXmlProcedure() => NietAanwezig();

        internal static string LeesMstXmlRAWProcedure() => NietAanwezig();

        internal static string LeesMtnProcedure() => NietAanwezig();

        internal static string LeesMtnRAWXmlProcedure() => NietAanwezig();

        internal static string LeesMtnXProcedure() => NietAanwezig();

        /// <summary>
        /// Like LeesCmtXml, this member has no Procedure suffix, and its message reads
        /// InitialCreate.LeesMtnXml.
        /// </summary>
        internal static string LeesMtnXml() => NietAanwezig();

        internal static string LeesNSjbProcedure() => NietAanwezig();

        internal static string LeesNSjbXmlProcedure() => NietAanwezig();

        internal static string LeesOfsOftProcedure() => NietAanwezig();

        internal static string LeesOfsOnsProcedure() => NietAanwezig();

        internal static string LeesOfsPrjProcedure() => NietAanwezig();

        internal static string LeesOftOndProcedure() => NietAanwezig();

        internal static string LeesOftPrjProcedure() => NietAanwezig();

        internal static string LeesOndPrjProcedure() => NietAanwezig();

        internal static string LeesOnderliggendeMapPrjProcedure() => NietAanwezig();

        internal static string LeesOnderliggendeMapPrjVerplaatsProcedure() => NietAanwezig();

        internal static string LeesOnsOndProcedure() => NietAanwezig();

        internal static string LeesOnsPrjProcedure() => NietAanwezig();

        internal static string LeesOspRAWXmlProcedure() => NietAanwezig();

        internal static string LeesOspXmlProcedure() => NietAanwezig();

        internal static string LeesPoliciesBijRapportProcedure() => NietAanwezig();

        internal static string LeesPrjFilterProcedure() => NietAanwezig();

        internal static string LeesPrjInpNaamProcedure() => NietAanwezig();

        internal static string LeesPrjProcedure() => NietAanwezig();

        internal static string LeesProjectBegrotingenProcedure() => NietAanwezig();

        internal static string LeesProjectIdProcedure() => NietAanwezig();

        internal static string LeesProjectNamenProcedure() => NietAanwezig();

        internal static string LeesProjectenIdsProcedure() => NietAanwezig();

        internal static string LeesProjectenProcedure() => NietAanwezig();

        internal static string LeesRapportProcedure() => NietAanwezig();

        internal static string LeesRapportenBijRolProcedure() => NietAanwezig();

        internal static string LeesRapportenBijUsrProcedure() => NietAanwezig();

        internal static string LeesRapportenBuitenRolProcedure() => NietAanwezig();

        internal static string LeesRapportenProcedure() => NietAanwezig();

        internal static string LeesRolProcedure() => NietAanwezig();

        internal static string LeesRollenProcedure() => NietAanwezig();

        internal static string LeesRptRolBijRolProcedure() => NietAanwezig();

        internal static string LeesRptRolBijRptProcedure() => NietAanwezig();

        internal static string LeesStuProcedure() => NietAanwezig();

        internal static string LeesStuRAWXmlProcedure() => NietAanwezig();

        internal static string LeesStuXmlProcedure() => NietAanwezig();

        internal static string LeesTradRAWXmlProcedure() => NietAanwezig();

        internal static string LeesTradXmlBlokProcedure() => NietAanwezig();

        internal static string LeesTradXmlStartProcedure() => NietAanwezig();

        internal static string LeesUlbRAWXmlProcedure() => NietAanwezig();

        internal static string LeesUlbXmlProcedure() => NietAanwezig();

        internal static string LeesUlcRAWXmlProcedure() => NietAanwezig();

        internal static string LeesUlcXmlProcedure() => NietAanwezig();

        internal static string LeesUserNaamProcedure() => NietAanwezig();

        internal static string LeesUserProcedure() => NietAanwezig();

        internal static string LeesUsersProcedure() => NietAanwezig();

        internal static string LeesUsrBinnenRolProcedure() => NietAanwezig();

        internal static string LeesUsrBuitenRolProcedure() => NietAanwezig();

        internal static string LeesUsrRolBijRolProcedure() => NietAanwezig();

        internal static string LeesUsrRolBijUsrProcedure() => NietAanwezig();

        internal static string LeesValutaProcedure() => NietAanwezig();

        internal static string LeesVzpProcedure() => NietAanwezig();

        internal static string LeesVzpRAWXmlProcedure() => NietAanwezig();

        internal static string LeesVzpXmlProcedure() => NietAanwezig();

        /// <summary>
        /// LeesidMdlProcedure and LeesnaamMdlProcedure use a lower-case letter after Lees. C# names
        /// are case-sensitive, and the message repeats the case exactly as declared.
        /// </summary>
        internal static string LeesidMdlProcedure() => NietAanwezig();

        internal static string LeesnaamMdlProcedure() => NietAanwezig();

        internal static string MaakDocIdProcedure() => NietAanwezig();

        /// <summary>
        /// The Machtegingen members each throw with their name exactly as declared, character for
        /// character. A lookup by name must match that spelling to find the member.
        /// </summary>
        internal static string MachtegingenCreateRole() => NietAanwezig();

        internal static string MachtegingenSacalarFunctions() => NietAanwezig();

        internal static string MachtegingenStoredProcedures() => NietAanwezig();

        internal static string MachtegingenTableFunctions() => NietAanwezig();

        internal static string MachtegingenTables() => NietAanwezig();

        internal static string MachtegingenTypes() => NietAanwezig();

        /// <summary>
        /// The Maxid members take no arguments. Every call therefore behaves identically and throws
        /// with the same text.
        /// </summary>
        internal static string MaxidBgrProcedure() => NietAanwezig();

        internal static string MaxidMapProcedure() => NietAanwezig();

        internal static string MaxidMdlProcedure() => NietAanwezig();

        internal static string MaxidMidProcedure() => NietAanwezig();

        internal static string MaxidMstProcedure() => NietAanwezig();

        internal static string MaxidSjbProcedure() => NietAanwezig();

        /// <summary>
        /// MiddelenXmlProcedure and the N-prefixed members that follow each throw independently. No
        /// member here calls another, so one member's throw never carries a different member's
        /// name.
        /// </summary>
        internal static string MiddelenXmlProcedure() => NietAanwezig();

        internal static string NElementenXmlProcedure() => NietAanwezig();

        internal static string NKostenpostenXmlProcedure() => NietAanwezig();

        internal static string NMiddelenXmlProcedure() => NietAanwezig();

        /// <summary>
        /// The members from here through OnderHoudVerwijderAutorisatieProcedure spell OnderHoud
        /// with a capital H, and those after spell Onderhoud. A case-sensitive search for one
        /// prefix misses the other group.
        /// </summary>
        internal static string OnderHoudDatabaseFilesProcedure() => NietAanwezig();

        internal static string OnderHoudDocumentenInGebruikProcedure() => NietAanwezig();

        internal static string OnderHoudDubbeleKeysProcedure() => NietAanwezig();

        internal static string OnderHoudOngebruikteMeetstatenAlleDbProcedure() => NietAanwezig();

        internal static string OnderHoudOngebruikteMeetstatenCondensedProcedure() => NietAanwezig();

        internal static string OnderHoudOngebruikteMeetstatenProcedure() => NietAanwezig();

        internal static string OnderHoudToonAlleGegevensProcedure() => NietAanwezig();

        internal static string OnderHoudToonAlleGevensProcedure() => NietAanwezig();

        internal static string OnderHoudToonFkKeysEnRelatiesProcedure() => NietAanwezig();

        internal static string OnderHoudToonFkKeysEnTabelProcedure() => NietAanwezig();

        internal static string OnderHoudToonFkKeysProcedure() => NietAanwezig();

        internal static string OnderHoudToonGewijzigdeSPenFunctiesOpDatumProcedure() => NietAanwezig();

        internal static string OnderHoudToonPkKeysEnTabelProcedure() => NietAanwezig();

        internal static string OnderHoudToonTabelHoeveelHedenProcedure() => NietAanwezig();

        internal static string OnderHoudVerwijderAlleBegrotingenBehalveEenProcedure() => NietAanwezig();

        internal static string OnderHoudVerwijderAlleGegevensProcedure() => NietAanwezig();

        internal static string OnderHoudVerwijderAlleGevensProcedure() => NietAanwezig();

        internal static string OnderHoudVerwijderAutorisatieProcedure() => NietAanwezig();

        /// <summary>
        /// The Onderhoud members with a lower-case h include AlleDb and AlleDB variants. The
        /// message keeps whichever case each name uses.
        /// </summary>
        internal static string OnderhoudClassificatieBegrotingsRegelsAlleDbProcedure() => NietAanwezig();

        internal static string OnderhoudClassificatieBegrotingsRegelsProcedure() => NietAanwezig();

        internal static string OnderhoudClassificatieMeetstaatRegelsAlleDBProcedure() => NietAanwezig();

        /// <summary>
        /// This Onderhoud member has no Procedure suffix, and its message shows the name exactly as
        /// declared.
        /// </summary>
        internal static string OnderhoudClassificatieMeetstaatRegelsBegrotingAlleDB() => NietAanwezig();

        internal static string OnderhoudClassificatieMeetstaatRegelsBegrotingProcedure() => NietAanwezig();

        internal static string OnderhoudClassificatieMeetstaatRegelsProcedure() => NietAanwezig();

        internal static string OnderhoudDiagnoseDBAlleDbProcedure() => NietAanwezig();

        internal static string OnderhoudDiagnoseDBProcedure() => NietAanwezig();

        internal static string OnderhoudIndexGroterDanTienAlleDbProcedure() => NietAanwezig();

        internal static string OnderhoudIndexGroterDanTienProcedure() => NietAanwezig();

        internal static string OnderhoudOpschonenFkRelatiesProcedure() => NietAanwezig();

        internal static string OnderhoudRawXmlVersie5Procedure() => NietAanwezig();

        internal static string OnderhoudToonAantalBegrotingenAlleDbProcedure() => NietAanwezig();

        internal static string OnderhoudToonAantalBegrotingenProcedure() => NietAanwezig();

        internal static string OnderhoudToonOntbrekendeFkRelatiesProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendMappenTonenProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendMappenVerwijderenProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendeCommentaarUitStuAlleDbMetTradProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendeCommentaarUitStuProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendeElementenUitStuAlleDbMetTradProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendeElementenUitStuProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendeKostenpostenUitStuAlleDbMetTradProcedure() => NietAanwezig();

        internal static string OnderhoudZwevendeKostenpostenUitStuProcedure() => NietAanwezig();

        /// <summary>
        /// Because the exception is thrown inside NietAanwezig, the top frame of its stack trace is
        /// the helper. The next frame is ReadCacheProcedure, the same name that CallerMemberName
        /// placed in the message.
        /// </summary>
        internal static string ReadCacheProcedure() => NietAanwezig();

        /// <summary>
        /// ReserveerOndProcedure and VrijgevenOndProcedure further down are separate calls. Neither
        /// can succeed, so no sequence of the two ever completes.
        /// </summary>
        internal static string ReserveerOndProcedure() => NietAanwezig();

        /// <summary>
        /// The Schrijf members form the second-largest group. Each throws on request, so no part of
        /// a batch built from them is produced before the first throw.
        /// </summary>
        internal static string SchrijfAlgXmlProcedure() => NietAanwezig();

        internal static string SchrijfAppProcedure() => NietAanwezig();

        internal static string SchrijfAutObjRolProcedure() => NietAanwezig();

        internal static string SchrijfBbdXmlProcedure() => NietAanwezig();

        internal static string SchrijfBgrProcedure() => NietAanwezig();

        internal static string SchrijfBgrXmlProcedure() => NietAanwezig();

        internal static string SchrijfBvaProcedure() => NietAanwezig();

        internal static string SchrijfBvaXmlProcedure() => NietAanwezig();

        internal static string SchrijfCSrtProcedure() => NietAanwezig();

        internal static string SchrijfCmtXmlProcedure() => NietAanwezig();

        internal static string SchrijfEgsXmlProcedure() => NietAanwezig();

        internal static string SchrijfEltXmlProcedure() => NietAanwezig();

        internal static string SchrijfFunGroepProcedure() => NietAanwezig();

        internal static string SchrijfFunRolProcedure() => NietAanwezig();

        internal static string SchrijfFunctieProcedure() => NietAanwezig();

        internal static string SchrijfKtpXmlProcedure() => NietAanwezig();

        internal static string SchrijfLegeBgrProcedure() => NietAanwezig();

        internal static string SchrijfMapProcedure() => NietAanwezig();

        internal static string SchrijfMdlProcedure() => NietAanwezig();

        internal static string SchrijfMdlXmlProcedure() => NietAanwezig();

        internal static string SchrijfMgrProcedure() => NietAanwezig();

        internal static string SchrijfMgrXmlProcedure() => NietAanwezig();

        internal static string SchrijfMidXmlProcedure() => NietAanwezig();

        internal static string SchrijfMmkBlokProcedure() => NietAanwezig();

        internal static string SchrijfMmkProcedure() => NietAanwezig();

        internal static string SchrijfMmkXmlProcedure() => NietAanwezig();

        internal static string SchrijfMmvXmlProcedure() => NietAanwezig();

        internal static string SchrijfMskXmlProcedure() => NietAanwezig();

        internal static string SchrijfMstProcedure() => NietAanwezig();

        internal static string SchrijfMstXmlProcedure() => NietAanwezig();

        internal static string SchrijfMtnXmlProcedure() => NietAanwezig();

        internal static string SchrijfOfsProcedure() => NietAanwezig();

        internal static string SchrijfOftProcedure() => NietAanwezig();

        internal static string SchrijfOndProcedure() => NietAanwezig();

        internal static string SchrijfOnsProcedure() => NietAanwezig();

        internal static string SchrijfOspXmlProcedure() => NietAanwezig();

        internal static string SchrijfPrjProcedure() => NietAanwezig();

        internal static string SchrijfRapportProcedure() => NietAanwezig();

        internal static string SchrijfRolProcedure() => NietAanwezig();

        internal static string SchrijfRptRolProcedure() => NietAanwezig();

        internal static string SchrijfSjbProcedure() => NietAanwezig();

        internal static string SchrijfStuBlokProcedure() => NietAanwezig();

        internal static string SchrijfStuProcedure() => NietAanwezig();

        internal static string SchrijfStuXmlProcedure() => NietAanwezig();

        internal static string SchrijfTradXMLProcedure() => NietAanwezig();

        internal static string SchrijfUlbXmlProcedure() => NietAanwezig();

        internal static string SchrijfUlcXmlProcedure() => NietAanwezig();

        internal static string SchrijfUserProcedure() => NietAanwezig();

        internal static string SchrijfUsrRolProcedure() => NietAanwezig();

        internal static string SchrijfValutaProcedure() => NietAanwezig();

        internal static string SchrijfVzpProcedure() => NietAanwezig();

        internal static string SchrijfVzpXmlProcedure() => NietAanwezig();

        internal static string SchrijfXmlMeetstaatOpmakenProcedure() => NietAanwezig();

        /// <summary>
        /// The Schrijven members are distinct from the Schrijf members with similar endings, such
        /// as SchrijfEltXmlProcedure. Each pair gives two different messages.
        /// </summary>
        internal static string SchrijvenEltXmlProcedure() => NietAanwezig();

        internal static string SchrijvenUlcXmlProcedure() => NietAanwezig();

        internal static string SchrijvenVzpXmlProcedure() => NietAanwezig();

        internal static string StructuurXmlProcedure() => NietAanwezig();

        /// <summary>
        /// The Udt members split into Nieuw, Opslaan, Verwijder and Wijzig. All behave identically
        /// and throw with their own names.
        /// </summary>
        internal static string UdtNieuwCommentaarProcedure() => NietAanwezig();

        internal static string UdtNieuwElementenProcedure() => NietAanwezig();

        internal static string UdtNieuwKostenpostenProcedure() => NietAanwezig();

        internal static string UdtNieuwMiddelenProcedure() => NietAanwezig();

        internal static string UdtOpslaanStructuurProcedure() => NietAanwezig();

        internal static string UdtOpslaanUurlonenBProcedure() => NietAanwezig();

        internal static string UdtOpslaanUurlonenCProcedure() => NietAanwezig();

        /// <summary>
        /// This member has no Procedure suffix, unlike its neighbours. Its message reads
        /// InitialCreate.UdtOpslaanVerzamelposten.
        /// </summary>
        internal static string UdtOpslaanVerzamelposten() => NietAanwezig();

        internal static string UdtVerwijderCommentaarProcedure() => NietAanwezig();

        internal static string UdtVerwijderElementenProcedure() => NietAanwezig();

        internal static string UdtVerwijderKostenpostenProcedure() => NietAanwezig();

        internal static string UdtVerwijderMiddelenProcedure() => NietAanwezig();

        internal static string UdtWijzigCommentaarProcedure() => NietAanwezig();

        internal static string UdtWijzigElementenProcedure() => NietAanwezig();

        internal static string UdtWijzigKostenpostenProcedure() => NietAanwezig();

        internal static string UdtWijzigMiddelenProcedure() => NietAanwezig();

        /// <summary>
        /// VMeetstatenXmlProcedure throws like all others. Its leading V is part of the name and
        /// appears in the message as declared.
        /// </summary>
        internal static string VMeetstatenXmlProcedure() => NietAanwezig();

        /// <summary>
        /// The Verplaats members include a singular and a plural form, VerplaatsProjectProcedure
        /// and VerplaatsProjectenProcedure. Each has its own message.
        /// </summary>
        internal static string VerplaatsBgrProcedure() => NietAanwezig();

        internal static string VerplaatsMapProcedure() => NietAanwezig();

        internal static string VerplaatsProjectProcedure() => NietAanwezig();

        internal static string VerplaatsProjectenProcedure() => NietAanwezig();

        /// <summary>
        /// The Verwijder members run through VerwijderVzpProcedure. Any code path that asks for one
        /// of them ends with NotSupportedException before it can use a string.
        /// </summary>
        internal static string VerwijderAutObjRolProcedure() => NietAanwezig();

        internal static string VerwijderBegrotingProcedure() => NietAanwezig();

        internal static string VerwijderBgrProcedure() => NietAanwezig();

        internal static string VerwijderBvaProcedure() => NietAanwezig();

        internal static string VerwijderCSrtProcedure() => NietAanwezig();

        internal static string VerwijderCommentaarAandeHandVanStuTabelProcedure() => NietAanwezig();

        internal static string VerwijderElementenAandeHandVanStuTabelProcedure() => NietAanwezig();

        internal static string VerwijderFunGroepProcedure() => NietAanwezig();

        internal static string VerwijderFunRolProcedure() => NietAanwezig();

        internal static string VerwijderFunctieOpCodeProcedure() => NietAanwezig();

        internal static string VerwijderFunctieProcedure() => NietAanwezig();

        internal static string VerwijderKVBProcedure() => NietAanwezig();

        internal static string VerwijderKostenpostenAandeHandVanStuTabelProcedure() => NietAanwezig();

        internal static string VerwijderKtpProcedure() => NietAanwezig();

        internal static string VerwijderMapInGebruikBijAutObjRolProcedure() => NietAanwezig();

        internal static string VerwijderMapProcedure() => NietAanwezig();

        internal static string VerwijderMdlProcedure() => NietAanwezig();

        internal static string VerwijderMgrMetingProcedure() => NietAanwezig();

        internal static string VerwijderMiddelenAandeHandvandeVerwijderdekostenpostenProcedure() => NietAanwezig();

        internal static string VerwijderMmkProcedure() => NietAanwezig();

        internal static string VerwijderMstProcedure() => NietAanwezig();

        internal static string VerwijderOfsProcedure() => NietAanwezig();

        internal static string VerwijderOftProcedure() => NietAanwezig();

        internal static string VerwijderOndProcedure() => NietAanwezig();

        internal static string VerwijderOnsProcedure() => NietAanwezig();

        internal static string VerwijderOpmaakProcedure() => NietAanwezig();

        internal static string VerwijderPrjProcedure() => NietAanwezig();

        internal static string VerwijderRapportProcedure() => NietAanwezig();

        internal static string VerwijderRapportenProcedure() => NietAanwezig();

        internal static string VerwijderRkoVerwijzingProcedure() => NietAanwezig();

        internal static string VerwijderRolProcedure() => NietAanwezig();

        internal static string VerwijderRptRolProcedure() => NietAanwezig();

        internal static string VerwijderSjbEgsPerDocumentProcedure() => NietAanwezig();

        internal static string VerwijderSjbProcedure() => NietAanwezig();

        internal static string VerwijderSoortCSrtProcedure() => NietAanwezig();

        internal static string VerwijderStuProcedure() => NietAanwezig();

        internal static string VerwijderStuVanafProcedure() => NietAanwezig();

        internal static string VerwijderUserProcedure() => NietAanwezig();

        internal static string VerwijderUsrRolProcedure() => NietAanwezig();

        internal static string VerwijderValutaProcedure() => NietAanwezig();

        internal static string VerwijderVzpProcedure() => NietAanwezig();

        internal static string VrijgevenOndProcedure() => NietAanwezig();

        /// <summary>
        /// The W-prefixed members mirror the N-prefixed ones above by suffix, yet each still raises
        /// only its own name.
        /// </summary>
        internal static string WElementenXmlProcedure() => NietAanwezig();

        internal static string WKostenpostenXmlProcedure() => NietAanwezig();

        internal static string WMiddelenXmlProcedure() => NietAanwezig();

        /// <summary>
        /// WriteCacheProcedure throws like ReadCacheProcedure and ClearCacheProcedure. None of the
        /// three depends on the others having been called.
        /// </summary>
        internal static string WriteCacheProcedure() => NietAanwezig();

        /// <summary>
        /// ZoekmiddelKtpProcedure is the last member here. It follows the same rule, a
        /// NotSupportedException whose message starts with InitialCreate.ZoekmiddelKtpProcedure.
        /// </summary>
        internal static string ZoekmiddelKtpProcedure() => NietAanwezig();
    }
}
