namespace TalviNix.BL;

/// <summary>
/// Gives the highest id an estimate uses in its store, so new lines get higher ids.
/// </summary>
public interface IMaxIdBepaler
{
    int BepaalMaxId(IBegroting begroting);
}
