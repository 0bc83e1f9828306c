/*
 * Builds its EF Core model by replaying the migrations' model snapshot, and connects to SQL Server
 * either through options supplied by dependency injection or through a connection string passed to
 * the constructor. The options constructor serves AddDbContext. The string constructor keeps the
 * string in a field for OnConfiguring to use. OnModelCreating applies the snapshot first and then
 * MakeUnannotatedReferencesOptional, so the second step works on the complete model.
 */
using TalviNix.Data.Migrations;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.MSSQL.Models;

/// <summary>
/// The EF Core context of the SQL Server database. Its model is the one its migrations' model
/// snapshot records: tables, columns, keys, indexes and relationships of the classes in this
/// folder.
/// </summary>
public class TalviNixContext : DbContext
{
    /// <summary>
    /// Set only by the string constructor; it stays null when the context is built from options.
    /// </summary>
    private readonly string? _connectionString;

    /// <summary>
    /// Used by AddDbContext in RegisterMSSQLDependencies, whose options already call UseSqlServer.
    /// </summary>
    public TalviNixContext(DbContextOptions<TalviNixContext> options) : base(options)
    {
    }

    /// <summary>
    /// A context on SQL Server at the given connection string.
    /// </summary>
    public TalviNixContext(string connectionString)
    {
        // This string is used later in OnConfiguring, because only that method can pick a provider
        // here.
        _connectionString = connectionString;
    }

    /// <summary>
    /// The null! initializers only silence nullable warnings; DbContext fills these set properties
    /// when it is constructed.
    /// </summary>
    public virtual DbSet<Alg> Alg { get; set; } = null!;
    public virtual DbSet<App> App { get; set; } = null!;
    public virtual DbSet<AutObjRol> AutObjRol { get; set; } = null!;
    public virtual DbSet<Bbd> Bbd { get; set; } = null!;
    public virtual DbSet<Bgr> Bgr { get; set; } = null!;
    public virtual DbSet<BgrDoc> BgrDoc { get; set; } = null!;
    public virtual DbSet<Bva> Bva { get; set; } = null!;
    public virtual DbSet<Cache> Cache { get; set; } = null!;
    public virtual DbSet<Cds> Cds { get; set; } = null!;
    public virtual DbSet<Cmt> Cmt { get; set; } = null!;
    public virtual DbSet<Elt> Elt { get; set; } = null!;
    public virtual DbSet<Functie> Functie { get; set; } = null!;
    public virtual DbSet<Fungroep> Fungroep { get; set; } = null!;
    public virtual DbSet<Funrol> Funrol { get; set; } = null!;
    public virtual DbSet<Ktp> Ktp { get; set; } = null!;
    public virtual DbSet<Map> Map { get; set; } = null!;
    public virtual DbSet<Mdl> Mdl { get; set; } = null!;
    public virtual DbSet<Mgr> Mgr { get; set; } = null!;
    public virtual DbSet<Mid> Mid { get; set; } = null!;
    public virtual DbSet<Mmk> Mmk { get; set; } = null!;
    public virtual DbSet<Mmv> Mmv { get; set; } = null!;
    public virtual DbSet<Msk> Msk { get; set; } = null!;
    public virtual DbSet<Mst> Mst { get; set; } = null!;
    public virtual DbSet<Mtn> Mtn { get; set; } = null!;
    public virtual DbSet<Ofs> Ofs { get; set; } = null!;
    public virtual DbSet<Oft> Oft { get; set; } = null!;
    public virtual DbSet<Ond> Ond { get; set; } = null!;
    public virtual DbSet<Ons> Ons { get; set; } = null!;
    public virtual DbSet<Osp> Osp { get; set; } = null!;
    public virtual DbSet<Prj> Prj { get; set; } = null!;
    public virtual DbSet<Rapport> Rapport { get; set; } = null!;
    public virtual DbSet<Rol> Rol { get; set; } = null!;
    public virtual DbSet<Rptrol> Rptrol { get; set; } = null!;
    public virtual DbSet<Sjb> Sjb { get; set; } = null!;
    public virtual DbSet<Stu> Stu { get; set; } = null!;
    public virtual DbSet<Ulb> Ulb { get; set; } = null!;
    public virtual DbSet<Ulc> Ulc { get; set; } = null!;
    public virtual DbSet<User> User { get; set; } = null!;
    public virtual DbSet<Usrrol> Usrrol { get; set; } = null!;
    public virtual DbSet<Valuta> Valuta { get; set; } = null!;
    public virtual DbSet<Vzp> Vzp { get; set; } = null!;

    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
    {
        // Options from the DI path already name a provider, so this branch runs only for the
        // string constructor.
        if (!optionsBuilder.IsConfigured)
        {
            optionsBuilder.UseSqlServer(_connectionString);
        }
    }

    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The snapshot is the only mapping the context has, so a model change must go through a
        // new migration to reach it.
        new SnapshotModel().BuildInto(modelBuilder);
        // Runs after the snapshot so it sees every entity and relationship the snapshot defined.
        modelBuilder.MakeUnannotatedReferencesOptional();
    }

    /// <summary>
    /// The snapshot of the last migration describes this context's model in full; it is applied
    /// to the context's model builder as it stands.
    /// </summary>
    private sealed class SnapshotModel : TalviNixContextModelSnapshot
    {
        /// <summary>
        /// BuildModel is protected on the snapshot base class; this wrapper lets the outer context
        /// call it.
        /// </summary>
        public void BuildInto(ModelBuilder modelBuilder) => BuildModel(modelBuilder);
    }
}
