// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The client of the user's 2BA selection list: DELETE selectionlist empties it.</summary>
public class B2BASelectionList : B2BAClient, IIxtavo2baSelectionList
{
    public B2BASelectionList(I2BASessie sessie)
        : base(sessie)
    {
    }

    public void Clear() => Vraag<object>("DELETE", "selectionlist");
}
