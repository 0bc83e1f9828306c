using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De basis van de opslag van codelijsten. De codesoorten worden bij het initialiseren gelezen;
/// de afgeleide klasse leest en schrijft de codes.
/// </summary>
public abstract class CodeDb : ICodeLijstDb
{
    protected CodeDb()
    {
    }

    protected CodeDb(IBrinkDatabase database)
    {
        _Database = database;
    }

    protected IBrinkDatabase? _Database { get; }

    /// <summary>De locatie van de codelijsten waarmee geïnitialiseerd is.</summary>
    protected string? _Locatie { get; private set; }

    protected bool Initialized { get; set; }

    bool ICodeLijstDb.Initialized => Initialized;

    /// <summary>Legt de locatie vast en maakt de opslag aan als die nog niet bestaat.</summary>
    public virtual void Initialize(string? location = null)
    {
        _Locatie = location;
        if (_Database != null && !_Database.Bestaat())
        {
            Aanmaken();
        }
    }

    /// <summary>Maakt de opslag van de codelijsten aan; een opslag die altijd bestaat doet niets.</summary>
    protected virtual void Aanmaken()
    {
    }

    public abstract string[] LeesCodeSoorten();

    public abstract BCodeLijst LeesCodeLijst(string codeSoort);

    public abstract int ToevoegenCode(string soort, string categorie, string omschrijving, string code);

    public abstract int HerschrijfCode(BCode code);

    public abstract int VerwijderCode(int id, string soort);

    public abstract int VerwijderCodeSoort(string soort);

    public abstract int HernoemCodeSoort(string soortOud, string soortNieuw);
}
