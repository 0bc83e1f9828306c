namespace TalviNix.UI.Begroting;

/// <summary>
/// The settings of the BIM measurement-sheet bus. The bus is an outside host these machines lack
/// (see BimServiceBus), so there is nothing to set.
/// </summary>
public class BimConfiguratie
{
}
