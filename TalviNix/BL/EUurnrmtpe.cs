namespace TalviNix.BL;

/// <summary>
/// Kind of hour norm of a resource: free, or one of the four UNETO-VNI norms (BB, BL, NE, NR).
/// </summary>
public enum EUurnrmtpe
{
    Uneto_Vrij = 0,
    Uneto_BB = 1,
    Uneto_BL = 2,
    Uneto_NE = 3,
    Uneto_NR = 4
}
