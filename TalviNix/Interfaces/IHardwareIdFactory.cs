namespace TalviNix.Interfaces;

/// <summary>
/// Gives the identity of this computer that a licence activation is bound to.
/// </summary>
public interface IHardwareIdFactory
{
    string GeefHardwareId();
}
