namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Whether the spelling of the grid column (kolomnr) is checked after an edit.
    /// </summary>
    public delegate bool SpellingControleKolomDlgte(int kolomnr);
}
