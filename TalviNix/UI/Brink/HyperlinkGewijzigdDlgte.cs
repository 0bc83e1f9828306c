namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Delegate for hyperlink event
    /// </summary>
    public delegate void HyperlinkGewijzigdDlgte(string naam, bool pad, bool foto);
}
