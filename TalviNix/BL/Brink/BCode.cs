/*
 * An entry of a code list that starts out as new and marks itself as changed for saving only when
 * one of its three editable texts actually differs.
 */
namespace TalviNix.BL.Brink;

/// <summary>
/// A code of a code list: the code, its description, its category and the kind of list.
/// </summary>
public class BCode : BBewaarItem
{
    public BCode(string code, string omschrijving, string categorie, string soort, int id) : base(BewaarItemMutatieStatus.Nieuw)
    {
        // Null texts are stored as empty strings, so none of the texts is ever null.
        _Code = code ?? string.Empty;
        _Omschrijving = omschrijving ?? string.Empty;
        _Categorie = categorie ?? string.Empty;
        _Soort = soort ?? string.Empty;
        _Id = id;
    }

    public int _Id { get; set; }

    public string _Code { get; private set; }

    public string _Omschrijving { get; private set; }

    public string _Categorie { get; private set; }

    public string _Soort { get; }

    public void Wijzig(string code, string omschrijving, string categorie)
    {
        // The comparison happens before null is turned into empty, so passing null for a value
        // that is already empty still marks the code as changed.
        if (_Code == code && _Omschrijving == omschrijving && _Categorie == categorie)
        {
            return;
        }

        _Code = code ?? string.Empty;
        _Omschrijving = omschrijving ?? string.Empty;
        _Categorie = categorie ?? string.Empty;
        OpslaanAlsGewijzigd();
    }

    public override string ToString() => _Code;
}
