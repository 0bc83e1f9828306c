namespace TalviNix.Interfaces;

/// <summary>
/// A table whose rows and columns can be read (the data behind a grid).
/// </summary>
public interface IROTabel
{
    string TabelSoort();

    string TabelNaam();

    int AantalKolommen();

    string KolomNaam(int kolomNr);

    int KolomIndex(string kolomNaam);

    SDatatype KolomDatatype(int kolomNr);

    /// <summary>Of de kolom bij het vergelijken van twee tabellen meedoet.</summary>
    bool KolomVergelijkbaar(int kolomNr);

    int AantalRijen();

    /// <summary>De rijsoorten die de tabel kent, één teken per soort.</summary>
    char[] RijSoorten();

    char RijSoort(int rijNr);

    string RijSoortNaam(char rijSoort);

    string VeldString(int kolomNr, int rijNr);

    bool VeldBoolean(int kolomNr, int rijNr);

    int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde);

    double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde);

    DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde);
}
