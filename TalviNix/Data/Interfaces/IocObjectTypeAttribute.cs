namespace TalviNix.Data.Interfaces;

/// <summary>
/// Geeft aan welk object van de opslag een klasse levert.
/// </summary>
[AttributeUsage(AttributeTargets.Class, Inherited = false)]
public sealed class IocObjectTypeAttribute : Attribute
{
    public IocObjectTypeAttribute(EIocObjectTypeId objectTypeId)
    {
        ObjectTypeId = objectTypeId;
    }

    public EIocObjectTypeId ObjectTypeId { get; }
}
