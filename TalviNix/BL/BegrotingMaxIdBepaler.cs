using System.Linq;

namespace TalviNix.BL;

/// <summary>
/// The highest id of an estimate that is held in memory completely: the largest of its line,
/// resource and measurement-sheet ids.
/// </summary>
public class BegrotingMaxIdBepaler : IMaxIdBepaler
{
    public int BepaalMaxId(IBegroting begroting)
    {
        int max = 0;
        if (begroting._Stu != null && begroting._Stu._Aantal > 0) max = begroting._Stu.Lijst.Max(r => r._Id);
        if (begroting._Mid._Lijst.Count > 0) max = System.Math.Max(max, begroting._Mid._Lijst.Max(m => m._Id));
        if (begroting._Meetstaten.Count > 0) max = System.Math.Max(max, begroting._Meetstaten.Max(m => m._Id));
        if (begroting._MeetstaatKoppelingen.Count > 0) max = System.Math.Max(max, begroting._MeetstaatKoppelingen.Max(m => m._Id));
        return max;
    }
}
