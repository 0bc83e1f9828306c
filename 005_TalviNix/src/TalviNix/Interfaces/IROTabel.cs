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

    string RijSoorten();

    string RijSoortNaam(char rijSoort);
}
