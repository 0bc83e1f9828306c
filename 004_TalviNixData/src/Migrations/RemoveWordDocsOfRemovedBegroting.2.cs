using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.Migrations;

[DbContext(typeof(TalviNixContext))]
[Migration("20240308140657_RemoveWordDocsOfRemovedBegroting")]
public partial class RemoveWordDocsOfRemovedBegroting : Migration
{
    /// <summary>
    /// EF Core creates migrations through reflection, so this type needs a public parameterless
    /// constructor.
    /// </summary>
    public RemoveWordDocsOfRemovedBegroting()
    {
    }
}
