/*
 * Declares reading, writing, rewriting and deleting a project's part specifications by id.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using Microsoft.Data.SqlClient;

namespace TalviNix.Data.Interfaces;

/// <summary>
/// De tabel met de onderdeelspecificaties van een project.
/// </summary>
public interface IOnderdeelSpecTabel
{
    /// <summary>
    /// Takes a SqlDataReader, which ties implementations to SQL Server readers.
    /// </summary>
    void LeesOrdinals(SqlDataReader reader);

    BOnderdeelSpec LeesOnderdeelSpec(int onsid);

    void LeesOnderdeelSpecPrj();

    void SchrijfOnderdeelSpecs();

    void SchrijfOnderdeelSpec(BOnderdeelSpec onderdeelSpec);

    void HerSchrijfOnderdeelSpec(BOnderdeelSpec onderdeelSpec);

    void VerwijderOnderdeelSpec(int onsid);
}
