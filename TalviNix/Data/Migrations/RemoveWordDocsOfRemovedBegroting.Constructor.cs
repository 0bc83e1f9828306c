/*
 * Declares an Entity Framework Core migration class with a public parameterless constructor that
 * sets no state.
 */
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.Migrations;

public partial class RemoveWordDocsOfRemovedBegroting : Migration
{
    /// <summary>
    /// Empty body, so creating this migration runs only the Migration base constructor.
    /// </summary>
    public RemoveWordDocsOfRemovedBegroting()
    {
    }
}
