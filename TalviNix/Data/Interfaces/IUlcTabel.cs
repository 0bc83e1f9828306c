using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de uurlonen per element van een begroting.
/// </summary>
public interface IUlcTabel
{
    BUurloonC LeesUurloonC(int eltId);

    void ResetSchrijfId();

    void SchrijfUurloonC(int eltId, BUurloonC ulnC);

    void VerwijderUurlonen(int eltId);

    void Sluiten();

    void SchrijfUurlonenC(bool verwerken, IList<KeyValuePair<int, BUurloonC>> uurlonenC);
}
