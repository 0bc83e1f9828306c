/*
 * Abstract storage for a project's quote comparison. It holds four table interfaces that the Maak
 * methods are there to fill. It declares the operations on them: reading and writing the
 * OfferteOverzicht and OfferteSpiegel, checking an onderdeel's code and existence, and reserving
 * and releasing an onderdeel for a user.
 */
using TalviNix.BL;
using TalviNix.Data.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De opslag van de offertevergelijking van een project: onderdelen, offertes en hun specificaties.
/// De afgeleide klasse maakt de vier tabellen.
/// </summary>
public abstract class OfferteVergelijkDb
{
    /// <summary>
    /// All four fields start as null!, so any member that uses a table before it is assigned throws
    /// a NullReferenceException.
    /// </summary>
    protected IOnderdeelTabel m_OnderdeelTabel = null!;
    protected IOfferteTabel m_OfferteTabel = null!;
    protected IOnderdeelSpecTabel m_OnderdeelSpecTabel = null!;
    protected IOfferteSpecTabel m_OfferteSpecTabel = null!;

    protected abstract void MaakAlleTabellen();

    protected abstract void MaakOnderdeelTabel();

    protected abstract void MaakOfferteTabel();

    protected abstract void MaakOnderdeelSpecTabel();

    protected abstract void MaakOfferteSpecTabel();

    public abstract bool OnderdeelCodeInGebruik(string code, BOnderdeel onderdeel);

    public abstract bool OnderdeelBestaat(BOnderdeel onderdeel);

    public abstract void LeesOfferteOverzicht();

    public abstract void SchrijfOfferteOverzicht();

    public abstract void LeesOfferteSpiegel();

    public abstract void SchrijfOfferteSpiegel();

    /// <summary>
    /// Takes the onderdeel, a candidate user and a forceren flag, and returns a string.
    /// </summary>
    public abstract string OnderdeelReserveren(BOnderdeel onderdeel, string kandidaatGebruiker, bool forceren);

    public abstract void OnderdeelVrijgeven(BOnderdeel onderdeel, string gebruiker);
}
