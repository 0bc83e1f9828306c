namespace TalviNix.Interfaces;

/// <summary>
/// A table whose fields can be changed.
/// </summary>
public interface IFCTabel : IROTabel
{
    void VeldString(int kolomNr, int rijNr, string waarde);
}
