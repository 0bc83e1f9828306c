namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Binnen het Fp.Spreadcomponent zijn er vele mogelijkheden om
    /// het uiterlijk van cellen te bepalen.
    /// Voor Calculeren gaan we daar op een andere manier mee om.
    /// - Nooit        Naast de wss en standaard cellTypen
    ///                zijn er geen andere Parameter.SpecialCellType.
    /// - ReadOnly     Styling CellTypen zijn uitgeschakeld als het
    ///                grid is locked, ReadOnly is true.
    /// - Gebruiken    Styling CellType zijn aktief en niet sturing
    ///                afhankelijk van ReadOnly.
    /// - Altijd       Er kan geen andere celltype weergave zijn
    ///                dan het Styling CellType.
    
    /// </summary>
    public enum EGebruikStyles
    {
        /// <summary>
        /// Order and values follow the list in the summary above. Nooit is 0 and is the default of
        /// an uninitialised field.
        /// </summary>
        Nooit,
        ReadOnly,
        Gebruiken,
        Altijd
    }
}
