namespace TalviNix.BL.Brink;

/// <summary>
/// The functions of the program whose use the authorisation can limit (IApplicatie.AutoriseerFunctie
/// takes the number). The two database-management functions carry the numbers of ETradFunctie; the
/// sources give no numbers for the others, so they are numbered in the order the grid windows list them.
/// </summary>
public enum EBrinkFunctie
{
    Programma = 1,
    BstOpslaan = 2,
    BstNoodkopie = 3,
    BstCnvVanTekstbestand = 4,
    BstOpaASCIIBestand = 5,
    BstOpaDbaseBestand = 6,
    BwrOngedaanMaken = 7,
    BwrOpnieuwUitvoeren = 8,
    BwrRglKopieren = 9,
    BwrRglAutomatisch = 10,
    BwrRglNieuw = 11,
    BwrRglNieuwervoor = 12,
    BwrRglNieuweronder = 13,
    BwrRglNieuwSpeciaal = 14,
    BwrRglVerwijder = 15,
    BwrSelectiewizard = 16,
    BwrSlcDefinieren = 17,
    BwrSlcKnippen = 18,
    BwrSlcKopieren = 19,
    BwrSlcPlakken = 20,
    BwrSlcOpheffen = 21,
    BwrSlcAllesSelecteren = 22,
    BwrSlcFilter = 23,
    BwrKlmInitialiseer = 24,
    BwrKlmVervang = 25,
    BwrKlmControleerCodes = 26,
    BwrKlmOvernemen = 27,
    BwrKlmKopieren = 28,
    BwrKlmUitlijnen = 29,
    BwrKlmVast = 30,
    BwrKlmFormule = 31,
    BwrVeldKopieren = 32,
    BwrVeldHoofdletterGebruik = 33,
    BwrVeldHoofdletters = 34,
    BwrVeldKleineLetters = 35,
    BwrFormuleCalculator = 36,
    BwrControleerSpelling = 37,
    InsOpmaak = 38,
    InsOpmaken = 39,
    InsOpmaakBeheer = 40,
    BwrRglGaNaar = 41,
    BwrWerkbalkZoek = 42,

    /// <summary>Same number as ETradFunctie.ExtraActualiseren.</summary>
    BGD_BeheerDatabasesExtraActualiseren = 2610,

    /// <summary>Same number as ETradFunctie.ExtraSamenvoegen.</summary>
    BGD_BeheerDatabasesExtraSamenvoegen = 2611,
}
