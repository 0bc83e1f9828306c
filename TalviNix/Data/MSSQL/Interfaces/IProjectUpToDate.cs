/*
 * Contract for registering a budget store and for reporting when it has been saved.
 */
using TalviNix.Data.Interfaces;

namespace TalviNix.Data.MSSQL.Interfaces;
public interface IProjectUpToDate
{
    void RegistreerProjectBegroting(IBegrotingDb begrotingDb);
    void BegrotingIsOpgeslagen(IBegrotingDb begrotingDb);
}
