using System.Collections.Generic;

namespace TalviNix.BL.Brink;

/// <summary>
/// The measurements of a document and their links to lines. (Declared by the model area for the
/// estimate; the brink area owns this type.)
/// </summary>
public class BMetingen
{
    public IList<BMetingKoppeling> Koppelingen { get; } = new List<BMetingKoppeling>();
}
