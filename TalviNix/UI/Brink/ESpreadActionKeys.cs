/*
 * Action key choices: clear, current date and time, or calendar.
 */
namespace TalviNix.UI.Brink
{
    public enum ESpreadActionKeys
    {
        Clear = 0,
        CurrentDateTime = 1,
        Calender = 2
    }
}
