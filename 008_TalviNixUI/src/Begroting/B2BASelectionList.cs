namespace TalviNix.UI.Begroting;

/// <summary>
/// Stand-in for the 2BA selection list service, a web API with its own sign-in that these
/// machines cannot reach (see B2BAAutorisatie): not signed in, so there is no list to empty.
/// </summary>
public class B2BASelectionList : IIxtavo2baSelectionList
{
    public void Clear()
    {
    }
}
