namespace TalviNix.BL;

/// <summary>
/// A line of the multi-year maintenance plan (MJOB) as a grid shows it.
/// </summary>
public static class BMJOBRegel
{
    /// <summary>
    /// Column numbers of the MJOB data; they follow the columns of an estimate line
    /// (BBegrotingsRegel.EGegeven, whose last is GroepMaterieel), so they never stand for one of those.
    /// </summary>
    public enum EGegeven
    {
        /// <summary>The year a part is replaced (renewed instead of maintained).</summary>
        Vervangingsjaar = BBegrotingsRegel.EGegeven.GroepMaterieel + 1
    }
}
