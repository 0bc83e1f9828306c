using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#pragma warning disable CS8632
namespace TalviNix.Data.Migrations
{
    [DbContext(typeof(TalviNixContext))]
    partial class TalviNixContextModelSnapshot : ModelSnapshot
    {
    }
}
#pragma warning restore CS8632
