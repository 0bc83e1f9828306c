/*
 * Exposes the running application's names, versions, session, command-line arguments and mode
 * flags, plus its file extensions, folders and number format. It also checks a function's
 * authorization and exits the application. The two authorization flags and the extensions are the
 * only members that can be set.
 */
using System.Globalization;

namespace TalviNix.Interfaces;

/// <summary>
/// Gegevens en instellingen van de lopende applicatie.
/// </summary>
public interface IApplicatie
{
    string Naam { get; }

    string ApplicatieNaamTechnisch { get; }

    string ApplicatieVersie { get; }

    string ProgrammaAssemblyVersie { get; }

    string SessionId { get; }

    string[] CommandLineArgs { get; }

    bool Demo { get; }

    bool IsInstallatieVersie { get; }

    bool IsRunningAsSaas { get; }

    bool AutorisatieInGebruik { get; set; }

    bool ObjectAutorisatieInGebruik { get; set; }

    string BegrotingExtension { get; set; }

    string ProjectExtension { get; set; }

    string HistorieStandaardExtensie { get; set; }

    string TempLocation { get; }

    string UserFolder { get; }

    string UserFolderVersie { get; }

    NumberFormatInfo NumberFormatInfo { get; }

    EFunctieAutorisatie AutoriseerFunctie(int functieId);

    void Exit();
}
