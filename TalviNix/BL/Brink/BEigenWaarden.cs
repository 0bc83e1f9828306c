/*
 * Reads the user's own values A to E from the resolved settings once, at construction, and wraps
 * each in a BEigenWaarde. The parameterless constructor takes the ILanraVan from IoC, while the
 * other lets a caller pass one in.
 */
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.BL.Brink;

/// <summary>
/// De eigen waarden A tot en met E van de gebruiker (instellingen, sectie EigenWaarden).
/// </summary>
public class BEigenWaarden
{
    public BEigenWaarden()
        : this(IoC.Resolve<ILanraVan>())
    {
    }

    public BEigenWaarden(ILanraVan lanraVan)
    {
        var instellingen = lanraVan.EigenWaarden;
        Se_EigenWaardeA = new BEigenWaarde(instellingen.EigenWaardeA);
        Se_EigenWaardeB = new BEigenWaarde(instellingen.EigenWaardeB);
        Se_EigenWaardeC = new BEigenWaarde(instellingen.EigenWaardeC);
        Se_EigenWaardeD = new BEigenWaarde(instellingen.EigenWaardeD);
        Se_EigenWaardeE = new BEigenWaarde(instellingen.EigenWaardeE);
    }

    public BEigenWaarde Se_EigenWaardeA { get; }

    public BEigenWaarde Se_EigenWaardeB { get; }

    public BEigenWaarde Se_EigenWaardeC { get; }

    public BEigenWaarde Se_EigenWaardeD { get; }

    public BEigenWaarde Se_EigenWaardeE { get; }
}
