using LanraVan.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Eén eigen waarde van de gebruiker, bewaard in zijn instellingen.
/// </summary>
public class BEigenWaarde
{
    private readonly IConfigurationValue<double> m_Instelling;

    public BEigenWaarde(IConfigurationValue<double> instelling)
    {
        m_Instelling = instelling;
    }

    /// <summary>De waarde; zonder bewaarde waarde de meegeleverde, anders 0.</summary>
    public double Waarde
    {
        get => m_Instelling.Value ?? m_Instelling.DefaultValue ?? 0d;
        set => m_Instelling.Value = value;
    }
}
