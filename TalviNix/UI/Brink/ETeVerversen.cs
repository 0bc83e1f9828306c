namespace TalviNix.UI.Brink
{
    /// <summary>
    /// The values work as bits: Grid is 1 and TreeView is 2. Alles is 31; AllesBehalveGrid is 31 -
    /// 1 = 30 and AllesBehalveTreeView is 31 - 2 = 29. Values above 31 add the bit 32:
    /// GridEnInEnUitKlappen is 32 + 1 = 33, and FocusIsBron is 41 = 32 + 8 + 1.
    /// </summary>
    public enum ETeVerversen
    {
        /// <summary>
        /// Geen van beide weergaven hoeft vernieuwd te worden.
        /// </summary>
        Niets = 0,

        /// <summary>
        /// Het grid hoeft ververst te worden.
        /// </summary>
        Grid = 1,

        /// <summary>
        /// De boomweergave moet vernieuwd worden.
        /// </summary>
        TreeView = 2,

        /// <summary>
        /// Beide weergaven moeten vernieuwd worden.
        /// </summary>
        Alles = 31,

        /// <summary>
        /// Alles behalve het grid.
        /// </summary>
        AllesBehalveGrid = 30,

        /// <summary>
        /// Alles behalve de treeview moet vernieuwd worden.
        /// </summary>            
        AllesBehalveTreeView = 29,

        /// <summary>
        /// Wel treeview maar het focus actieve grid moet de bron zijn voor de boomweergave.
        /// </summary>
        FocusIsBron = 41,

        /// <summary>
        /// Idem Alles, maar aanvullend worden de teveel in en uitgeklapt getekend.
        /// </summary>
        GridEnInEnUitKlappen = 32 + 1
    }
}
