using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.Data;

namespace TalviNix.UI.Beheer
{
    /// <summary>
    /// Creates the database for a new estimate from an in-memory estimate.
    /// </summary>
    public interface ITradBasisDb
    {
        /// <summary>
        /// Factorymethode voor Nieuwe begroting
        /// </summary>
        IBegrotingDb MaakNieuweBegroting(IBegroting begroting);

        /// <summary>
        /// Factorymethode voor Nieuwe begroting
        /// Met uitbreiding om bij default de standaard sjabloon te gebruiken. Stu-66
        /// </summary>
        IBegrotingDb MaakNieuweBegroting(IBegroting begroting, bool standaardSjabloon);

        /// <summary>
        /// Factorymethode voor Nieuwe begroting
        /// </summary>
        IBegrotingDb MaakNieuweBegroting(IBegroting begroting, string bestandsnaam);
    }
}
