/*
 * Where the cursor moves after Enter while editing, numbered 0 to 8.
 */
namespace TalviNix.UI.Brink
{
    public enum EGridEditEnterAction
    {
        None = 0,
        Up = 1,
        Down = 2,
        Left = 3,
        Right = 4,
        Next = 5,
        Previous = 6,
        Same = 7,
        NextRow = 8
    }
}
