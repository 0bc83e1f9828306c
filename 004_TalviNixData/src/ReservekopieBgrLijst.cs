using TalviNix.Business.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De reservekopieën van begrotingen in de map van de reservekopieën.
/// </summary>
public class ReservekopieBgrLijst : BegrotingenLijst
{
    public ReservekopieBgrLijst(string directory)
        : base(directory, EMapContext.Backup, "*")
    {
    }
}
