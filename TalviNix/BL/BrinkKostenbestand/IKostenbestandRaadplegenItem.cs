namespace TalviNix.BL.BrinkKostenbestand;

/// <summary>
/// An item picked in the online cost database (an element, handeling or activiteit with what
/// underpins it) that can be taken into an estimate.
/// </summary>
public interface IKostenbestandRaadplegenItem
{
}
