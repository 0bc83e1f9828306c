using System.Data.Common;
using TalviNix.DependencyConfiguration;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Design;

namespace TalviNix.Data.MSSQL.Models;

/// <summary>
/// This class does nothing at runtime. It exists ONLY for the use of the entity framework cli tools.
/// (And it is not even used by those tools unless some source code uses entity framework commands.
/// Entity Framework searches for a class implementing IDesignTimeDbContextFactory and calls that.)
/// 
/// It is used when running the tools 'dotnet-ef' or 'Add-Migration'. 
/// 
/// You must make sure that the project you launch this app from (or execute Add-Migration from) has 
/// Microsoft.EntityFrameworkCore.Design registered as a nuget package.
/// </summary>
internal class DesignTimeTalviNixDbContextFactory : IDesignTimeDbContextFactory<TalviNixContext>
{
    private readonly TalviNix.Configuratie.Interfaces.ILanraVan _lanraVan;

    /// <summary>
    /// no-arg constructor needed for IDesignTimeDbContextFactory
    /// </summary>
    public DesignTimeTalviNixDbContextFactory()
    {
        // The tools create this factory through its parameterless constructor, so the
        // configuration has to come from the IoC container rather than being injected.
        _lanraVan = IoC.Resolve<TalviNix.Configuratie.Interfaces.ILanraVan>();
    }

    /// <summary>
    /// The args passed in by the tools are ignored.
    /// </summary>
    public TalviNixContext CreateDbContext(string[] args)
    {
        // The tools need no runtime configuration: they always target the local TalviNix
        // database with integrated Active Directory login and no encryption.
        const string connectionString = "encrypt=false;data source=localhost;initial catalog=TalviNix;authentication=ActiveDirectoryIntegrated";
        return CreateWithConnectionString(connectionString);
    }

    private TalviNixContext CreateWithConnectionString(string connectionString)
    {
        var optionsBuilder = new DbContextOptionsBuilder<TalviNixContext>();

        optionsBuilder.UseSqlServer(connectionString);
        // When the setting holds no value, GetValueOrDefault yields false, which leaves sensitive
        // data logging off.
        optionsBuilder.EnableSensitiveDataLogging(_lanraVan.EnableSensitiveDataLogging.Value.GetValueOrDefault());

        return new TalviNixContext(optionsBuilder.Options);
    }
}
