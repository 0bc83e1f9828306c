// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The article selection list the user keeps on the 2BA portal.</summary>
public interface IIxtavo2baSelectionList
{
    /// <summary>Empties the selection list, once its articles are taken over.</summary>
    void Clear();
}
