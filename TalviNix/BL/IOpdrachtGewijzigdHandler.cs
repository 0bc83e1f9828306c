namespace TalviNix.BL;

/// <summary>
/// Told when the list of commands of a document changed (the document became changed or not).
/// </summary>
public interface IOpdrachtGewijzigdHandler
{
    void OnOpdrachtGewijzigd(bool gewijzigd);
}
