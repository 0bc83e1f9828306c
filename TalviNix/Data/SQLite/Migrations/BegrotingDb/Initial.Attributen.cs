using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.SQLite.Migrations.BegrotingDb
{
    /// <inheritdoc />
    [DbContext(typeof(BegrotingDbContext))]
    [Migration("20230918113421_Initial")]
    public partial class Initial : Migration
    {
    }
}
