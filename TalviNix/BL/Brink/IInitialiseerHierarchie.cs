namespace TalviNix.BL.Brink;

/// <summary>
/// A table with a hierarchy (elements above their lines) whose column initialisation can take the
/// start value from the element above each line.
/// </summary>
public interface IInitialiseerHierarchie
{
    /// <summary>The caption of the option to take the start value over from the element.</summary>
    string OvernemenTekst();
}
