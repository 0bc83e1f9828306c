/*
 * Contract for SQL Server data access: reads and writes overview and mirror data, checks parts and
 * their codes, and reserves or releases parts per user.
 */
using System.Collections.Generic;
using TalviNix.BL;

namespace TalviNix.Data.MSSQL.Interfaces;
public interface IOfferteVergelijkDbMSSQLServer
{
    /// <summary>
    /// Passes its outcome back through msg instead of a return value.
    /// </summary>
    void CheckStatusOffTerugNaarBgr(List<BOnderdeelSpec> ondSpecVzl, out string msg);
    void LeesOfferteOverzicht();
    void LeesOfferteSpiegel();
    bool OnderdeelBestaat(BOnderdeel onderdeel);
    bool OnderdeelCodeInGebruik(string code, BOnderdeel onderdeel);
    string OnderdeelReserveren(BOnderdeel onderdeel, string kandidaatGebruiker, bool forceren);
    void OnderdeelVrijgeven(BOnderdeel onderdeel, string gebruiker);
    void SchrijfOfferteOverzicht();
    void SchrijfOfferteSpiegel();
    void Sluiten();
}
