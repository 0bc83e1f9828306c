/*
 * The ref parameters let the handler write back the tip text, visibility, multiline setting and
 * width.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BTextTipFetchDlgte(int col, int row, ref string tipText, ref bool showTip, ref short multiline, ref int tipWidth);
}
