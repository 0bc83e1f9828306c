namespace TalviNix.BL.Brink;

/// <summary>
/// A window or view whose functions are authorised per user: the list of its functions with their
/// rights, filled by InitFunctieVzl and brought up to date by Authoriseer.
/// </summary>
public interface IAutorisatie
{
    IList<BFunctieAutorisatie> _FunctieVzl { get; }

    void InitFunctieVzl();

    bool Authoriseer();
}
