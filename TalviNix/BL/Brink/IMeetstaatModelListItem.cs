namespace TalviNix.BL.Brink;

/// <summary>
/// An entry of a list of models (measurement sheet models, header and footer models) that can be
/// exported.
/// </summary>
public interface IMeetstaatModelListItem
{
    string _ModelNaam { get; }

    string _ModelSoort { get; }

    string _ModelOms { get; }
}
