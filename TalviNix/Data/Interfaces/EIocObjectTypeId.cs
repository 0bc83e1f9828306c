namespace TalviNix.Data.Interfaces;

/// <summary>
/// Welk object een klasse van de opslag levert.
/// </summary>
public enum EIocObjectTypeId
{
    IocOspTabelReader,
    IocProjectFactory,
}
