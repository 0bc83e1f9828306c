/*
 * Turns exceptions from the business, data and UI layers into user-facing messages by mapping each
 * known exception type to a resource string.
 */
using TalviNix.BL;
using TalviNix.BL.Exceptions;
using TalviNix.Data.Exceptions;
using TalviNix.Data.Properties;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Exceptions
{
    public class ExceptionLocalizer
    {
        /// <summary>
        /// Takes an exception and returns the text to show the user. The exception must not be
        /// null, because a null value falls through to the discard arm, where reading ex.Message
        /// throws. Known types from the business layer are answered from
        /// TalviNix.BL.ProjectResources, UI exceptions from the unqualified ProjectResources, and
        /// data-layer exceptions from DataResources. Any exception type not listed here, including
        /// ones added later, comes back with its own Message, which may be untranslated.
        /// </summary>
        public static string TryLocalizeMessage(System.Exception ex)
        {
            // Arms are tested top to bottom, and the first type pattern that matches wins. If one
            // listed exception type derives from another, the derived type must stay above its
            // base, or it would receive the base's message. For example, a GeenActiefGridException
            // yields BRB0282 and never its built-in text "Geen actief grid". For the two SQL
            // Server read and write failures, the inner exception's message is preferred because
            // it carries the concrete database error. The resources B0052 and B0083 are used only
            // when there is no inner exception.
            var message = ex switch
            {
                CodeFoutException => TalviNix.BL.ProjectResources.ZZ_CodeFout,
                CodeCatFoutException => TalviNix.BL.ProjectResources.ZZ_CodeCatFout,
                CodeOmsFoutException => TalviNix.BL.ProjectResources.ZZ_CodeOmsFout,
                CodeSoortFoutException => TalviNix.BL.ProjectResources.ZZ_CodeSoortFout,
                LeesCodeLijstDlgteOntbreektException => TalviNix.BL.ProjectResources.ZZ_LeesCodeLijstDlgteOntbreekt,
                OngelijkeValutaException => TalviNix.BL.ProjectResources.ZZ_OngelijkeValuta,
                ValutaWijzigingKanNietException => TalviNix.BL.ProjectResources.ZZ_ValutaWijzigingKanNiet,
                OnbekendGridEigenschapTypeException => TalviNix.BL.ProjectResources.ZZ_OnbekendGridEigenschapType,
                OnbekendeValutaException => TalviNix.BL.ProjectResources.ZZ_OnbekendeValuta,
                TabelSoortFoutException => TalviNix.BL.ProjectResources.ZZ_TabelSoortFout,
                OpmaakNaamBestaatReedsException => TalviNix.BL.ProjectResources.ZZ_OpmaakNaamBestaatReeds,
                FoutInFormuleException => TalviNix.BL.ProjectResources.ZZ_FoutInFormule,
                GetalInFormuleFoutException => TalviNix.BL.ProjectResources.ZZ_GetalInFormuleFout,
                TeveelArgumentenInFunctieException => TalviNix.BL.ProjectResources.ZZ_TeveelArgumentenInFunctie,
                VerkeerdeSoortArgumentenInFunctieException => TalviNix.BL.ProjectResources.B0106,
                IbisdbversieOnbekendException => TalviNix.BL.ProjectResources.B0102,
                IbisdbVerouderdException => TalviNix.BL.ProjectResources.B0103,
                VerstoordeMeetstaatException => TalviNix.BL.ProjectResources.B0116,
                BewerkingAfbrekenException => TalviNix.BL.ProjectResources.B0124,
                TotaalOorspronkelijkeBegrotingEnBrutobegrotingVerschiltException => TalviNix.BL.ProjectResources.TradBlExceptieTotaalVerschilt,

                TalviNix.UI.Brink.OngeldigeOpmaakException => ProjectResources.BRB0279,
                OngeldigModelException => ProjectResources.BRB0280,
                GeenActiefGridException => ProjectResources.BRB0282,
                GeenUserControlAangemaaktException => ProjectResources.BRB0283,
                BestemmingOnbekendException => ProjectResources.BRB0284,
                BestandstypeOnbekendException => ProjectResources.BRB0285,

                DatabaseBestaatNietException => DataResources.B0005,
                DatabaseBestaatReedsException => DataResources.B0006,
                DatabaseInconsistentException => DataResources.B0007,
                GeenDatabaseAangemaaktException => DataResources.B0008,
                ModelReedsInDbException => DataResources.B0009,
                SjabloonBestaatNietException => DataResources.B0010,
                GeenModelGelezenException => DataResources.B0011,
                GeenSjabloonGelezenException => DataResources.B0012,
                GeenOpmaakNaamException => DataResources.B0013,
                OpmaakBestaatReedsException => DataResources.B0014,
                OpmaakBestaatNietMeerException => DataResources.B0015,
                ProbleemMetDbTabelException => DataResources.B0016,
                TempDirProbleemException => DataResources.B0018,
                OpmaakDatabaseBezetException => DataResources.B0020,
                ModelDatabaseBezetException => DataResources.B0021,
                VerouderdeVersieException => DataResources.B0024,
                OnbekendeVersieException => DataResources.B0026,
                OnbekendeDbOrganisatieException => DataResources.B0028,
                OnbekendVeldException => DataResources.B0029,
                GeenVeldgegevensTabelException => DataResources.B0033,
                TagNietToegevoegdException => DataResources.B0034,
                VeldNietToegevoegdException => DataResources.B0035,
                DatabaseHeeftGeenDirectoryException => DataResources.B0036,
                DatabaseHeeftAlEenAndereDirectoryException => DataResources.B0037,
                FoutinData4StructureException => DataResources.B0040,
                GeenTabelGelezenException => DataResources.B0041,
                OnbekendDatabaseTypeException => DataResources.B0042,
                RecordNietAanwezigException => DataResources.B0044,
                DirectoryBestaatNietException => DataResources.B0045,
                TabelOpenenMisluktException => DataResources.B0046,
                BestandBestaatReedsException => DataResources.B0048,
                DatabaseLocatieGeenDirException => DataResources.B0049,
                RecordlockBijSchrijvenNaarSqlServerException => DataResources.B0079,
                TimeoutVerlopenBijSchrijvenNaarSqlServerException => DataResources.B0080,
                GetalTeGrootException => DataResources.B0082,
                FoutBijSchrijvenNaarSqlServerException => ex.InnerException?.Message ?? DataResources.B0052,
                OpslaanModelException => DataResources.B0081,
                FoutBijLezenSqlServerException => ex.InnerException?.Message ?? DataResources.B0083,
                _ => ex.Message
            };
            // The result is never null for a non-null ex unless a resource or the exception's own
            // Message is null.
            return message;
        }
    }
}
