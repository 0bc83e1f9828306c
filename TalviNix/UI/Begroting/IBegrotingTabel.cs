using TalviNix.BL;
using TalviNix.Interfaces;

namespace TalviNix.UI.Begroting;

/// <summary>
/// De tabel waarmee een grid de regels van een begroting toont: een rij van de tabel hoort bij een
/// regel van de structuur van de begroting (zijn stu-index), niet iedere regel heeft een rij.
/// </summary>
public interface IBegrotingTabel : IFCTabel
{
    /// <summary>
    /// De stu-index van de regel die op de rij staat.
    /// </summary>
    int StuIndex(int rijIndex);

    /// <summary>
    /// De rij waarop de regel met de stu-index staat; negatief wanneer de regel niet getoond wordt.
    /// </summary>
    int RijIndex(int stuIndex);

    /// <summary>
    /// De laatste rij die hoort bij de regel met de stu-index (de regel en zijn getoonde
    /// onderliggende regels).
    /// </summary>
    int LaatsteRijIndexVoor(int stuIndex);

    /// <summary>
    /// Het aantal rijen dat de regels van stu-index van tot tot beslaan; gridIndexen geeft, waar
    /// gegeven, de rijen van die regels.
    /// </summary>
    int AantalRijen(int van, int tot, int[]? gridIndexen);

    IBegrotingsRegel? GeefBegrotingsRegel(int rijIndex);

    int GeefNiveau(int rijIndex);

    EOnderbouwing GeefOnderbouwingstype(int rijIndex);

    /// <summary>
    /// Zet de regel op de rij om naar een ander type onderbouwing; true wanneer dat gelukt is.
    /// </summary>
    bool Omzetten(int rijIndex, EOnderbouwing nieuwType);

    /// <summary>
    /// De eerstvolgende rij die aan de tabel wordt toegevoegd (OnRegelBij van de grid) wordt een
    /// bijzondere regel in plaats van een gewone.
    /// </summary>
    void RijToevoegenSpeciaal();
}
