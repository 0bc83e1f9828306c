using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TalviNixContext))]
    [Migration("20241119093425_RemoveDoubleTrxIsolLevel")]
    public partial class RemoveDoubleTrxIsolLevel : Migration
    {
    }
}
