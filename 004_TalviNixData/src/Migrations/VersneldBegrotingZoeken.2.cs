using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TalviNixContext))]
    [Migration("20240605093425_VersneldBegrotingZoeken")]
    public partial class VersneldBegrotingZoeken : Migration
    {
    }
}
