using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de uurlonen van de begroting van een begroting.
/// </summary>
public interface IUlbTabel
{
    void Legen();

    int AantalRecords();

    BUurloonB LeesUurloonB();

    void VerwijderUurloonB(bool verwerken, BUurloonB ulnB);

    void SchrijfUurloonB(bool verwerken, BUurloonB ulnB);

    void Sluiten();

    void SchrijfUurlonenB(bool verwerken, BUurloonBVzl ulnVzl);
}
