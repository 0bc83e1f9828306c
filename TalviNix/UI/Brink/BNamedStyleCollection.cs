using FarPoint.Win.Spread;

namespace TalviNix.UI.Brink;

/// <summary>
/// Uitbreiding van de NamedStyleCollection, vanwege de Find
/// </summary>
public class BNamedStyleCollection : NamedStyleCollection
{
    public BNamedStyleCollection() : base()
    {
    }

    /// <inheritdoc />
    public override NamedStyle Find(string name)
    {
        // Override point for the lookup. At the moment it only calls the base implementation.
        return base.Find(name);
    }
}
