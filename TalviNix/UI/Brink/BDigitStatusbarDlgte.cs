/*
 * Callback carrying a message string and a status panel number.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BDigitStatusbarDlgte(string msg, int panel);
}
