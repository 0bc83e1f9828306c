namespace TalviNix.BL.Brink;

/// <summary>
/// A list that a selection dialog can show: per item a name, description, code, date and
/// further data, and a search by text.
/// </summary>
public interface ILijstGegevens
{
    int Aantal();

    bool Details { get; }

    string Naam(int index);

    string Oms(int index);

    string Code(int index);

    string Gegeven(string kolomNaam, int index);

    string Gegevens(int index);

    string DatumToonbaar(int index);

    string DatumSorteerbaar(int index);

    int ZoekIdent(string zoekTekst);
}
