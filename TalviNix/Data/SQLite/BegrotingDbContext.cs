/*
 * Maps the estimating model, a Begroting and everything hanging off it, onto a relational schema
 * through Entity Framework Core. OnModelCreating calls one static Configure method per entity
 * type. Each method sets the key and how it is generated, the declared column types, database
 * defaults, indexes and relationships. Most child tables point back to Begroting or to one of its
 * children with cascade delete, so removing a Begroting removes its whole tree. Several
 * relationships are declared from both ends in different methods, and EF Core merges those
 * declarations into one relationship. That means a delete behaviour set in one method still holds
 * after a later method touches the same relationship.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using BegrotingDocument = TalviNix.Data.SQLite.Models.BegrotingDocument;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;

namespace TalviNix.Data.SQLite;

/// <summary>
/// The options come in through the primary constructor and go to DbContext unchanged. OnConfiguring
/// then adds to them each time an instance is set up.
/// </summary>
public class BegrotingDbContext(DbContextOptions<BegrotingDbContext> options) : DbContext(options)
{
    /// <summary>
    /// DbContext assigns every DbSet property when it is constructed, so the null! initializers
    /// only satisfy nullable analysis and are not seen as null at runtime.
    /// </summary>
    public virtual DbSet<Begroting> Begrotingen { get; set; } = null!;
    public virtual DbSet<BegrotingsRegel> BegrotingsRegels { get; set; } = null!;
    public virtual DbSet<Commentaar> Commentaren { get; set; } = null!;
    public virtual DbSet<Element> Elementen { get; set; } = null!;
    public virtual DbSet<Kostenpost> Kostenposten { get; set; } = null!;
    public virtual DbSet<Opslagpost> Opslagposten { get; set; } = null!;
    public virtual DbSet<MeetstaatModel> MeetstaatModellen { get; set; } = null!;
    public virtual DbSet<MeetstaatModelVariabele> MeetstaatModelVariabelen { get; set; } = null!;
    public virtual DbSet<MeetstaatModelKolom> MeetstaatModelKolommen { get; set; } = null!;
    public virtual DbSet<MeetstaatOpmaak> MeetstaatOpmaken { get; set; } = null!;
    public virtual DbSet<Opmaak> Opmaken { get; set; } = null!;
    public virtual DbSet<Meetstaat> Meetstaten { get; set; } = null!;
    public virtual DbSet<MeetstaatKoppeling> MeetstaatKoppelingen { get; set; } = null!;
    /// <summary>
    /// The BegrotingDocument alias at the top makes this set, and ConfigureBegrotingDocument, use
    /// the Models type even if one of the BL namespaces holds a type with the same name.
    /// </summary>
    public virtual DbSet<BegrotingDocument> BegrotingDocumenten { get; set; } = null!;
    public virtual DbSet<UurloonBedrag> UurloonBedragen { get; set; } = null!;
    public virtual DbSet<UurloonCumulatief> UurloonCumulativen { get; set; } = null!;
    public virtual DbSet<BegrotingGegeven> BegrotingGegevens { get; set; } = null!;
    public virtual DbSet<BegrotingValuta> BegrotingValutas { get; set; } = null!;
    public virtual DbSet<BegrotingBlad> BegrotingBladen { get; set; } = null!;
    public virtual DbSet<Verzamelpost> Verzamelposten { get; set; } = null!;
    public virtual DbSet<Middel> Middelen { get; set; } = null!;
    public virtual DbSet<Meting> Metingen { get; set; } = null!;
    public virtual DbSet<MeetstaatGrafischObject> MeetstaatGrafischeObjecten { get; set; } = null!;
    public virtual DbSet<Codes> Codes { get; set; } = null!;

    /// <summary>
    /// This runs on top of whatever options were passed to the constructor, so the compatibility
    /// setting is applied to every instance of this context.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) => optionsBuilder.UseSqliteCompatibility();

    /// <summary>
    /// EF Core calls this once per context type and caches the resulting model. Edits to these
    /// methods therefore take effect only for a new model, not for contexts already running.
    /// </summary>
    protected override void OnModelCreating(ModelBuilder modelBuilder)
    {
        // The base call runs first so that the per-entity configuration below can refine or
        // override anything it sets up.
        base.OnModelCreating(modelBuilder);

        // Begroting is configured first, and its HasMany declarations carry no delete behaviour.
        // The child methods called further down set Cascade on the same relationships, and the
        // merge keeps it.
        ConfigureBegroting(modelBuilder);
        ConfigureBegrotingGegevens(modelBuilder);
        // This runs after ConfigureBegrotingGegevens, so the discriminator value 1 is set once the
        // base discriminator column and value 0 already exist.
        ConfigureGebruikersGegevens(modelBuilder);
        // ConfigureBegrotingsRegels sets Cascade on the MeetstaatKoppeling one-to-one.
        // ConfigureMeetstaatKoppeling, called later, declares the same relationship without a
        // delete behaviour, so the Cascade remains.
        ConfigureBegrotingsRegels(modelBuilder);
        ConfigureCommentaar(modelBuilder);
        ConfigureElement(modelBuilder);
        ConfigureKostenpost(modelBuilder);
        ConfigureOpslagpost(modelBuilder);
        ConfigureBegrotingBlad(modelBuilder);
        ConfigureBegrotingDocument(modelBuilder);
        ConfigureBegrotingValuta(modelBuilder);
        ConfigureMeetstaatModel(modelBuilder);
        ConfigureMeetstaatModelKolom(modelBuilder);
        ConfigureMeetstaatModelVariabele(modelBuilder);
        ConfigureOpmaak(modelBuilder);
        ConfigureMeetstaatOpmaak(modelBuilder);
        ConfigureMeetstaat(modelBuilder);
        ConfigureMeetstaatKoppeling(modelBuilder);
        ConfigureMeetstaatGrafischObject(modelBuilder);
        ConfigureMiddel(modelBuilder);
        ConfigureMeting(modelBuilder);
        ConfigureUurloonBedrag(modelBuilder);
        ConfigureUurloonCumulatief(modelBuilder);
        ConfigureVerzamelpost(modelBuilder);
        ConfigureCodes(modelBuilder);
    }

    /// <summary>
    /// A Verzamelpost row belongs to one Element and holds amounts split into labour, material,
    /// equipment and subcontracting (arbeid, materiaal, materieel, onderaanneming), in bruto, netto
    /// and two BTW-grondslag bands.
    /// </summary>
    private static void ConfigureVerzamelpost(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Verzamelpost>(entity =>
        {
            entity.HasKey(e => e.Id);

            // The key is generated on insert. An entity added with its key still at the CLR
            // default gets its value from the store once SaveChanges runs.
            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            // VerzamelpostId is an ordinary two-character column beside the key, not a key or a
            // foreign key, so nothing here stops two rows from sharing it.
            entity.Property(e => e.VerzamelpostId)
                .HasColumnType("nvarchar(2)");

            // decimal(16, 5) allows 16 digits in total with 5 after the point. The largest value
            // is therefore 99999999999.99999, with 11 digits before the point.
            entity.Property(e => e.BtwGrondslagHoogArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagHoogMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagHoogMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagHoogOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagHoogTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagLaagArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagLaagMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagLaagMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagLaagOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BtwGrondslagLaagTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoOnderaanneming)
                .HasColumnType("decimal(16, 5)"); 
            
            entity.Property(e => e.BrutoTotaal)
                .HasColumnType("decimal(16, 5)"); 

            entity.Property(e => e.NettoArbeid)
                .HasColumnType("decimal(16, 5)");

            // IsRequired makes the Netto column NOT NULL whatever its CLR type, so an insert with
            // a null here fails at the database.
            entity.Property(e => e.Netto)
                .IsRequired();

            entity.Property(e => e.NettoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.TotaalUren)
                .HasColumnType("decimal(16, 5)");

            // Deleting an Element cascades to its Verzamelposten. Through the Element's own
            // cascades this also reaches them when a parent higher up is removed.
            entity.HasOne(d => d.Element)
                .WithMany(p => p.Verzamelposten)
                .HasForeignKey(d => d.ElementId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// UurloonCumulatief keeps hour totals per code for one Element. Its Code column is limited to
    /// ten characters, like the UurloonCode columns elsewhere.
    /// </summary>
    private static void ConfigureUurloonCumulatief(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<UurloonCumulatief>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd(); 
            
            entity.Property(e => e.Code)
                .HasColumnType("nvarchar(10)");
                
            entity.Property(e => e.TotaalUren)
                .HasColumnType("decimal(16, 5)");

            // No foreign key property is named here, so EF Core picks it by convention. That is an
            // ElementId property if one exists, otherwise a shadow property. ConfigureElement
            // declares the same relationship from the Element side.
            entity.HasOne(d => d.Element)
                .WithMany(p => p.UurloonCumulatieven)
                .OnDelete(DeleteBehavior.Cascade);
            
        });
    }

    /// <summary>
    /// UurloonBedrag stores an hourly rate amount with its hours per UurloonCode within one
    /// Begroting.
    /// </summary>
    private static void ConfigureUurloonBedrag(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<UurloonBedrag>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            entity.Property(e => e.UurloonCode)
                .HasColumnType("nvarchar(10)");
                
            entity.Property(e => e.Bedrag)
                .HasColumnType("decimal(16, 5)");
                
            entity.Property(e => e.Omschrijving)
                .HasColumnType("nvarchar(38)");

            entity.Property(e => e.TotaalUren)
                .HasColumnType("decimal(16, 5)");

            entity.HasOne(d => d.Begroting)
                .WithMany(p => p.UurloonBedragen)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);

            // The index is not unique, so a Begroting may hold several rows with the same
            // UurloonCode. Because BegrotingId comes first, the index serves lookups on
            // BegrotingId alone or on both columns, but not on UurloonCode by itself.
            entity.HasIndex(e => new { e.BegrotingId, e.UurloonCode });

        });
    }

    /// <summary>
    /// Opmaak is a standalone layout record with no relationship configured here. Its grid
    /// properties are kept as one XML string rather than as separate columns.
    /// </summary>
    private static void ConfigureOpmaak(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Opmaak>(entity =>
        {
            entity.HasKey(e => e.OpmaakId);

            entity.Property(e => e.OpmaakId)
                .ValueGeneratedOnAdd();

            // When a new Opmaak still has EigenschappenXml at its CLR default, EF leaves the
            // column out of the INSERT and the database fills in this empty XML document. Readers
            // can therefore always parse a value instead of meeting NULL.
            entity.Property(e => e.EigenschappenXml)
                .IsRequired()
                .HasDefaultValueSql("'<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfGridEigenschap xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />'");

            entity.Property(e => e.Naam)
                .HasColumnType("nvarchar(20)");
                
            entity.Property(e => e.Omschrijving)
                .HasColumnType("nvarchar(200)");
                
            entity.Property(e => e.TabelNaam)
                .HasColumnType("nvarchar(20)");
                
            // TabelSoort is NOT NULL and limited to three characters. Inserts without it fail,
            // unlike the optional Naam and TabelNaam.
            entity.Property(e => e.TabelSoort)
                .IsRequired()
                .HasColumnType("nvarchar(3)");
        });
    }

    /// <summary>
    /// No key is set for MeetstaatOpmaak here, so it comes from EF Core conventions. The cascade
    /// delete from MeetstaatModel is declared in ConfigureMeetstaatModel.
    /// </summary>
    private static void ConfigureMeetstaatOpmaak(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MeetstaatOpmaak>(entity =>
        {
            // The unique index makes a name unique within one MeetstaatModel only. Model 7 cannot
            // have two opmaken called "A", but model 7 and model 8 may each have one.
            entity.HasIndex(e => new { e.MeetstaatModelId, e.Naam })
                .IsUnique();

            // This relationship sets no delete behaviour here. The Cascade declared for the same
            // pair in ConfigureMeetstaatModel is the one that applies after merging.
            entity.HasOne(o => o.MeetstaatModel)
                .WithMany(b => b.MeetstaatOpmaken)
                .HasForeignKey(s => s.MeetstaatModelId);

            entity.HasIndex(e => new { e.MeetstaatModelId, e.Naam })
                .IsUnique();
        });
    }

    /// <summary>
    /// No key or relationship is set for Opslagpost in this method, so both follow from conventions
    /// or a base type. Begroting ignores its Opslagposten navigation, so these rows are not linked
    /// to a Begroting through this model.
    /// </summary>
    private static void ConfigureOpslagpost(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Opslagpost>(entity =>
        {
            entity.Property(e => e.AlternatieveCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BedragAlgemeneKosten)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BedragArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BedragMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BedragMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BedragOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BewakingsCodeArbeid)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BewakingsCodeMateriaal)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BewakingsCodeMaterieel)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BewakingsCodeOnderaanneming)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.CalculatieCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.LeverancierBrutoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.LocatieCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Multipliciteit)
                .HasColumnType("decimal(16, 5)");

            // Omschrijving is listed without a column type, so its type comes from the provider's
            // default mapping for the CLR type.
            entity.Property(e => e.Omschrijving);

            entity.Property(e => e.PercentageAlgemeneKosten)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.PercentageArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.PercentageMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.PercentageMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.PercentageOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.PlanCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.UurloonCode)
                .HasColumnType("nvarchar(10)");

            // The table name is set explicitly to Opslagposten. Without it the mapping could take
            // a name from conventions instead.
            entity.ToTable("Opslagposten");
        });
    }

    /// <summary>
    /// A Meting holds one measurement as XML together with a provider code and X and Y scale
    /// factors, and belongs to one Begroting.
    /// </summary>
    private static void ConfigureMeting(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Meting>(entity =>
        {
            entity.HasKey(e => e.MetingId);

            entity.Property(e => e.MetingId)
                .ValueGeneratedOnAdd();

            // As with Opmaak, an unset MetingXml is left out of the INSERT and replaced by this
            // minimal XML document, so the column never ends up NULL from an insert that omits it.
            entity.Property(e => e.MetingXml)
                .IsRequired()
                .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mtn />')");

            entity.Property(e => e.Provider)
                .HasColumnType("nvarchar(3)");

            entity.Property(e => e.SchaalX);

            entity.Property(e => e.SchaalY);

            // Deleting a Begroting deletes its Metingen. Kostenposten and Elementen refer to a
            // Meting through their own MetingId one-to-ones.
            entity.HasOne(d => d.Begroting)
                .WithMany(p => p.Metingen)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// A MeetstaatKoppeling links one Meetstaat to one BegrotingsRegel. Every koppeling is removed
    /// when either end is deleted, via the Cascade here and the one in ConfigureBegrotingsRegels.
    /// </summary>
    private static void ConfigureMeetstaatKoppeling(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MeetstaatKoppeling>(entity =>
        {
            entity.HasKey(e => e.MeetstaatKoppelingId);

            // Keys are never generated. The caller must assign MeetstaatKoppelingId before saving,
            // and a duplicate value fails when it reaches the key constraint or the change
            // tracker.
            entity.Property(e => e.MeetstaatKoppelingId)
                .ValueGeneratedNever();

            // A Meetstaat can hold many koppelingen, and deleting it deletes them all.
            entity.HasOne(d => d.Meetstaat)
                .WithMany(p => p.MeetstaatKoppelingen)
                .HasForeignKey(d => d.MeetstaatId)
                .OnDelete(DeleteBehavior.Cascade);

            // We configureren een 1-op-1 relatie door de BegrotingsRegelId als unique key te markeren.

            entity.HasOne(mk => mk.BegrotingsRegel)
                .WithOne(b => b.MeetstaatKoppeling)
                .HasForeignKey<MeetstaatKoppeling>(b => b.BegrotingsRegelId);
        });
    }

    /// <summary>
    /// A Meetstaat stores its content as XML and belongs to one MeetstaatModel. It names a layout
    /// only by the string OpmaakNaam, with no foreign key to Opmaak.
    /// </summary>
    private static void ConfigureMeetstaat(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Meetstaat>(entity =>
        {
            entity.HasKey(e => e.MeetstaatId);

            // The caller supplies MeetstaatId, and MeetstaatKoppeling rows refer to it through
            // their MeetstaatId foreign key.
            entity.Property(e => e.MeetstaatId)
                .ValueGeneratedNever();

            // An insert that leaves MeetstaatXml at its default gets this minimal XML document
            // from the database.
            entity.Property(e => e.MeetstaatXml)
                .IsRequired()
                .HasDefaultValueSql("('<?xml version=\"1.0\" encoding=\"utf-16\"?><mst />')");

            entity.Property(e => e.OpmaakNaam)
                .HasColumnType("nvarchar(20)");

            // This cascade is one link in a chain. Deleting a Begroting removes its
            // MeetstaatModellen, each model removes its Meetstaten, and each Meetstaat removes its
            // MeetstaatKoppelingen.
            entity.HasOne(d => d.MeetstaatModel)
                .WithMany(p => p.Meetstaten)
                .HasForeignKey(d => d.MeetstaatModelId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// A MeetstaatModelVariabele is a named numeric variable of a MeetstaatModel, with a current
    /// Waarde and a StandaardWaarde, both decimal(16, 5).
    /// </summary>
    private static void ConfigureMeetstaatModelVariabele(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MeetstaatModelVariabele>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            entity.Property(e => e.Naam)
                .HasColumnType("nvarchar(38)");

            entity.Property(e => e.Omschrijving)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Waarde)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.StandaardWaarde)
                .HasColumnType("decimal(16, 5)");

            // ConfigureMeetstaatModel declares this same relationship with Cascade from the other
            // end, so the two declarations agree.
            entity.HasOne(d => d.MeetstaatModel)
                .WithMany(p => p.MeetstaatModelVariabelen)
                .HasForeignKey(mv => mv.MeetstaatModelId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// A MeetstaatModelKolom describes one column of a MeetstaatModel, with a type, a
    /// three-character format code, a mask and a name.
    /// </summary>
    private static void ConfigureMeetstaatModelKolom(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MeetstaatModelKolom>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            // KolomType has no column type set, so the provider's default mapping for its CLR type
            // applies.
            entity.Property(e => e.KolomType);

            entity.Property(e => e.FormaatCode)
                .HasColumnType("nvarchar(3)");

            entity.Property(e => e.Masker)
                .HasColumnType("nvarchar(38)");

            entity.Property(e => e.Naam)
                .HasColumnType("nvarchar(38)");

            entity.HasOne(d => d.MeetstaatModel)
                .WithMany(p => p.MeetstaatModelKolommen)
                .HasForeignKey(mk => mk.MeetstaatModelId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// A Middel is a resource with unit prices, factors, supplier data and time norms. It belongs
    /// to a Begroting and optionally to a BegrotingValuta.
    /// </summary>
    private static void ConfigureMiddel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Middel>(entity =>
        {
            entity.HasKey(e => e.MiddelId);

            // MiddelId is assigned by the caller. Kostenposten refer to it through MiddelId, so
            // the value must be known before those rows are saved.
            entity.Property(e => e.MiddelId)
                .ValueGeneratedNever();

            entity.Property(e => e.EanArtikelCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Eenheid)
                .HasColumnType("nvarchar(20)");

            entity.Property(e => e.EenheidsprijsMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.EenheidsprijsMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.EenheidsprijsOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.FactorArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.FactorMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.FactorMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.FactorOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            // The zero default applies only when EF omits the column, which it does when the
            // property still holds its CLR default on insert. For a decimal that default is
            // already 0, so the stored result is the same either way.
            entity.Property(e => e.KlantMateriaalprijsKortingspercentage)
                .HasColumnType("decimal(16, 5)")
                .HasDefaultValueSql("((0))");

            entity.Property(e => e.KortingGroepscode)
                .IsRequired()
                .HasColumnType("nvarchar(50)");

            // When a new Middel has LeverancierArtikelCode still null, EF omits it and the
            // database stores an empty string. The same applies to the other supplier text columns
            // below with the '' default.
            entity.Property(e => e.LeverancierArtikelCode)
                .HasColumnType("nvarchar(50)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.LeverancierArtikelDatum)
                .HasColumnType("nvarchar(8)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.LeverancierBrutoMateriaalPrijs)
                .HasColumnType("decimal(16, 5)")
                .HasDefaultValueSql("((0))");

            entity.Property(e => e.LeverancierGLNCode)
                .HasColumnType("nvarchar(50)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.LeverancierKortingPercentage)
                .HasColumnType("decimal(16, 5)")
                .HasDefaultValueSql("((0))");

            entity.Property(e => e.LeverancierNaam)
                .HasColumnType("nvarchar(50)")
                .HasDefaultValueSql("('')");

            // MiddelCode, KortingGroepscode, UurloonCode, UnetoTaakcode and WijzigDatum are the
            // required columns. An insert missing any of them fails.
            entity.Property(e => e.MiddelCode)
                .IsRequired()
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Eenheidstijd)
                .HasColumnType("nvarchar(20)");

            entity.Property(e => e.UurloonCode)
                .IsRequired()
                .HasColumnType("nvarchar(10)");

            entity.Property(e => e.UnetoTijdnormBestaandBewoond)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.UnetoTijdnormBestaandLeegstaand)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.UnetoTijdnormNieuwEenmalig)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.UnetoTijdnormNieuwRepeterend)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.UnetoTaakcode)
                .IsRequired()
                .HasColumnType("nvarchar(6)");

            entity.Property(e => e.NormUren)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.WijzigDatum)
                .IsRequired();

            // Removing a Begroting removes its Middelen. The Kostenposten that point at those
            // Middelen are not cascaded through this path, because that relationship uses
            // NoAction.
            entity.HasOne(d => d.Begroting)
                .WithMany(p => p.Middelen)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);

            // The principal key named here is BegrotingValuta's own primary key, so the link
            // behaves like an ordinary foreign key. With no OnDelete set, EF chooses the delete
            // behaviour from whether BegrotingValutaId is nullable.
            entity.HasOne(d => d.BegrotingValuta)
                .WithMany(p => p.Middelen)
                .HasPrincipalKey(p => p.BegrotingValutaId)
                .HasForeignKey(d => d.BegrotingValutaId);
        });
    }

    /// <summary>
    /// A MeetstaatGrafischObject is a graphic item tied to a Begroting, and it also carries
    /// Meetstaat and regel identifiers as plain columns.
    /// </summary>
    private static void ConfigureMeetstaatGrafischObject(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MeetstaatGrafischObject>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            entity.HasOne(d => d.Begroting)
                .WithMany(p => p.MeetstaatGrafischeObjecten)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);

            // The composite index is not unique and is ordered BegrotingId first. It helps queries
            // that filter on a Begroting and then narrow by object, meetstaat and regel ids in
            // that order.
            entity.HasIndex(e => new { e.BegrotingId, e.MeetstaatGrafischObjectId, e.MeetstaatId, e.RegelId });
        });
    }

    /// <summary>
    /// MeetstaatModel is the parent of Meetstaten, MeetstaatOpmaken, kolommen and variabelen, and
    /// it hangs off a Begroting with no navigation back to it.
    /// </summary>
    private static void ConfigureMeetstaatModel(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<MeetstaatModel>(entity =>
        {
            entity.HasKey(e => e.MeetstaatModelId);

            // MeetstaatModelId is caller-assigned, and the child tables configured elsewhere carry
            // it as their foreign key.
            entity.Property(e => e.MeetstaatModelId)
                .ValueGeneratedNever();

            entity.Property(e => e.Datum)
                .HasColumnType("nvarchar(20)");

            entity.Property(e => e.Naam)
                .IsRequired()
                .HasColumnType("nvarchar(38)");

            entity.Property(e => e.Omschrijving)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.PrintOpmaak)
                .HasColumnType("nvarchar(20)");

            // HasOne<Begroting>() has no navigation on the model side, so a model reaches its
            // Begroting only through the BegrotingId value.
            entity.HasOne<Begroting>()
                .WithMany(p => p.MeetstaatModellen)
                .HasForeignKey(e => e.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);

            // All three HasMany blocks set Cascade, so deleting a model removes its opmaken,
            // kolommen and variabelen together with the Meetstaten configured in
            // ConfigureMeetstaat.
            entity.HasMany(e => e.MeetstaatOpmaken)
                .WithOne(o => o.MeetstaatModel)
                .HasForeignKey(e => e.MeetstaatModelId)
                .OnDelete(DeleteBehavior.Cascade);

            entity.HasMany(e => e.MeetstaatModelKolommen)
                .WithOne(mk => mk.MeetstaatModel)
                .HasForeignKey(mk => mk.MeetstaatModelId)
                .OnDelete(DeleteBehavior.Cascade);

            entity.HasMany(e => e.MeetstaatModelVariabelen)
                .WithOne(mv => mv.MeetstaatModel)
                .HasForeignKey(mv => mv.MeetstaatModelId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// A Kostenpost is a cost line with quantities, factors, hours and amounts per cost category.
    /// It references a Middel and optionally one Meting.
    /// </summary>
    private static void ConfigureKostenpost(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Kostenpost>(entity =>
        {
            entity.Property(e => e.AlternatieveCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BestelCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BrutoArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoTotaal)
                .HasColumnType("decimal(16, 5)");

            // Each of the four BTW columns holds a single character and defaults to an empty
            // string when EF leaves it out of an insert.
            entity.Property(e => e.BtwArbeid)
                .HasColumnType("nvarchar(1)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.BtwMateriaal)
                .HasColumnType("nvarchar(1)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.BtwMaterieel)
                .HasColumnType("nvarchar(1)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.BtwOnderaanneming)
                .HasColumnType("nvarchar(1)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.BewakingsCodeArbeid)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BewakingsCodeMateriaal)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BewakingsCodeMaterieel)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.BewakingsCodeOnderaanneming)
                .HasColumnType("nvarchar(50)");

            // DoorrekenIndicatie is NOT NULL and limited to three characters, the same as on
            // Element.
            entity.Property(e => e.DoorrekenIndicatie)
                .IsRequired()
                .HasColumnType("nvarchar(3)");

            entity.Property(e => e.Eenheidsprijs)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.FactorHoeveelheid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.Hoeveelheid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.LocatieCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Multipliciteit)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.OfferteNaam)
                .HasColumnType("nvarchar(100)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.Onderhoudscode)
                .HasColumnType("nvarchar(50)")
                .HasDefaultValueSql("('')");

            entity.Property(e => e.PlanCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.ProductieFactor)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.Postaard)
                .HasColumnType("nvarchar(1)")
                .HasDefaultValueSql("('')")
                .IsUnicode(false);

            entity.Property(e => e.Tijdsduur)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.Uren)
                .HasColumnType("decimal(16, 5)");

            // VerzamelpostId is required and declared as one character here, whereas
            // Verzamelpost.VerzamelpostId is declared as two.
            entity.Property(e => e.VerzamelpostId)
                .IsRequired()
                .HasColumnType("nvarchar(1)");

            // With NoAction, deleting a Middel does not delete its Kostenposten. Such rows have to
            // be removed or repointed first, or the database's own foreign-key rule decides the
            // outcome.
            entity.HasOne(d => d.Middel)
                .WithMany(p => p.Kostenposten)
                .HasForeignKey(d => d.MiddelId)
                .OnDelete(DeleteBehavior.NoAction);

            // A one-to-one with MetingId as the foreign key gives a unique index on MetingId, so
            // one Meting can back at most one Kostenpost. Meting has no navigation back.
            entity.HasOne(e => e.Meting)
                .WithOne()
                .HasForeignKey<Kostenpost>(e => e.MetingId);

            // Ignore the OnderdeelSpecificaties property as it's not mapped to the database
            entity.Ignore(e => e.OnderdeelSpecificaties);
            
            // The table name is fixed to Kostenposten instead of being left to conventions.
            entity.ToTable("Kostenposten");
        });
    }

    /// <summary>
    /// An Element carries bruto, netto and BTW-grondslag amounts per category, plus codes and
    /// quantities. It owns Verzamelposten and UurloonCumulatieven and may point at one Meting.
    /// </summary>
    private static void ConfigureElement(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Element>(entity =>
        {
            entity.Property(p => p.AlternatieveCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.BtwGrondslagHoogArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagHoogMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagHoogMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagHoogOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagHoogTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagLaagArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagLaagMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagLaagMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagLaagOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BtwGrondslagLaagTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BestekCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.BrutoArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BrutoHoeveelheid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BrutoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BrutoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BrutoOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BrutoTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.BewakingsCodeArbeid)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.BewakingsCodeMateriaal)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.BewakingsCodeMaterieel)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.BewakingsCodeOnderaanneming)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.CalculatieCode)
                .HasColumnType("nvarchar(50)");

            // DoorrekenIndicatie is the only required text column on Element. It is NOT NULL with
            // a three-character limit.
            entity.Property(p => p.DoorrekenIndicatie)
                .IsRequired()
                .HasColumnType("nvarchar(3)");

            entity.Property(p => p.EanArtikelCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.Eenheid)
                .HasColumnType("nvarchar(20)");

            entity.Property(p => p.Eenheidsprijs)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.Hoeveelheid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.LocatieCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.Multipliciteit)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.NettoArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.NettoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.NettoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.NettoOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.NettoTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(p => p.Onderhoudscode)
                .HasColumnType("nvarchar(50)")
                .HasDefaultValueSql("('')");

            entity.Property(p => p.PlanCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(p => p.Productiefactor)
                .HasColumnType("decimal(16, 5)");

            // Postaard is a single character that defaults to an empty string when EF omits it on
            // insert.
            entity.Property(p => p.Postaard)
                .HasColumnType("nvarchar(1)")
                .IsUnicode(false)
                .HasDefaultValueSql("('')");

            entity.Property(p => p.TotaalUur)
                .HasColumnType("decimal(16, 5)");

            // The table name Elementen is set explicitly, as for Kostenposten and Opslagposten.
            entity.ToTable("Elementen");

            // This is the same relationship ConfigureUurloonCumulatief declares with Cascade, seen
            // from the Element side. No foreign key is named here either, so conventions choose
            // it.
            entity.HasMany(e => e.UurloonCumulatieven)
                .WithOne(p => p.Element);

            // As with Kostenpost, this one-to-one puts a unique index on Element.MetingId, so each
            // Meting is referenced by at most one Element.
            entity.HasOne(e => e.Meting)
                .WithOne()
                .HasForeignKey<Element>(e => e.MetingId);
        });
    }

    /// <summary>
    /// Commentaar only gets a length for LocatieCode and a table name. Its key and any
    /// relationships come from conventions or a base type.
    /// </summary>
    private static void ConfigureCommentaar(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Commentaar>(entity =>
        {
            entity.Property(e => e.LocatieCode)
                .HasColumnType("nvarchar(50)");

            entity.ToTable("Commentaren");
        });
    }

    /// <summary>
    /// A BegrotingValuta records one currency for a Begroting: code, sign, date string, description
    /// and exchange rate.
    /// </summary>
    private static void ConfigureBegrotingValuta(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<BegrotingValuta>(entity =>
        {
            entity.HasKey(e => e.BegrotingValutaId);

            // BegrotingValutaId is caller-assigned. Middel rows use it as their principal key, so
            // it must be set before the Middelen that refer to it are saved.
            entity.Property(e => e.BegrotingValutaId)
                .ValueGeneratedNever();

            entity.Property(e => e.Valuta)
                .HasColumnType("nvarchar(5)");
            
            entity.Property(e => e.Datum)
                .HasColumnType("nvarchar(8)");
            
            // Koers uses decimal(14, 5), so it allows at most 9 digits before the point and 5
            // after, for example 123456789.12345.
            entity.Property(e => e.Koers)
                .HasColumnType("decimal(14, 5)");
            
            entity.Property(e => e.Omschrijving)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Teken)
                .HasColumnType("nvarchar(5)");

            // Deleting a Begroting removes its currencies. Middelen pointing at such a currency
            // fall under their own relationship's default delete behaviour.
            entity.HasOne(e => e.Begroting)
                .WithMany(b => b.BegrotingValutas)
                .HasForeignKey(bv => bv.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);            
        });
    }

    /// <summary>
    /// BegrotingDocument has a generated Id and a name of up to 256 characters, and it is linked to
    /// its Begroting only by BegrotingId.
    /// </summary>
    private static void ConfigureBegrotingDocument(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<BegrotingDocument>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            entity.Property(e => e.Naam)
                .HasColumnType("nvarchar(256)");

            // The relationship has no navigation on the document side. It matches the WithOne()
            // declaration in ConfigureBegroting and adds the cascade delete.
            entity.HasOne<Begroting>()
                .WithMany(b => b.BegrotingDocumenten)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// A BegrotingBlad row holds one value for a Begroting, keyed by kostensoort, calculatie code,
    /// function kind and a two-character verzamelpost column.
    /// </summary>
    private static void ConfigureBegrotingBlad(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<BegrotingBlad>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            entity.Property(e => e.Kostensoort)
                .HasColumnType("nvarchar(3)");

            entity.Property(e => e.Waarde)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.CalculatieCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.FunctieSoort)
                .HasColumnType("nvarchar(3)");

            entity.Property(e => e.Verzamelpost)
                .HasColumnType("nvarchar(2)");

            // Blad rows are removed with their Begroting.
            entity.HasOne(d => d.Begroting)
                .WithMany(p => p.BegrotingBladen)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);
        });
    }

    /// <summary>
    /// GebruikerGegeven rows are told apart from BegrotingGegeven rows by the Discriminator column.
    /// EF reads rows with value 1 as GebruikerGegeven.
    /// </summary>
    private static void ConfigureGebruikersGegevens(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<GebruikerGegeven>(entity =>
        {
            entity.HasDiscriminator(e => e.Discriminator)
                .HasValue(1);
        });
    }

    /// <summary>
    /// A BegrotingGegeven is a named setting of a Begroting, grouped by Categorie, with a typed
    /// value stored as text of up to 1024 characters.
    /// </summary>
    private static void ConfigureBegrotingGegevens(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<BegrotingGegeven>(entity =>
        {
            entity.HasKey(e => e.Id);

            entity.Property(e => e.Id)
                .ValueGeneratedOnAdd();

            entity.Property(e => e.Categorie)
                .HasColumnType("nvarchar(20)");

            entity.Property(e => e.Naam)
                .HasColumnType("nvarchar(80)");

            // Omschrijving, Type and Waarde are NOT NULL while Naam and Categorie are optional. A
            // setting therefore must have a description and a value even if it has no name.
            entity.Property(e => e.Omschrijving)
                .IsRequired()
                .HasColumnType("nvarchar(80)");

            entity.Property(e => e.Type)
                .IsRequired();

            entity.Property(e => e.Waarde)
                .IsRequired()
                .HasColumnType("nvarchar(1024)");

            // Value 0 marks plain BegrotingGegeven rows. Queries for this type use the
            // discriminator to tell them from GebruikerGegeven rows stored under value 1.
            entity.HasDiscriminator(e => e.Discriminator)
                .HasValue(0);

            entity.HasOne(d => d.Begroting)
                .WithMany(p => p.BegrotingGegevens)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);

            // The index is not unique, so two settings with the same Begroting, Categorie and Naam
            // are allowed. It speeds lookups that filter on BegrotingId, then Categorie, then
            // Naam.
            entity.HasIndex(e => new { e.BegrotingId, e.Categorie, e.Naam });
        });
    }

    /// <summary>
    /// Begroting is the root of the model. It holds totals per cost category, name, date, user and
    /// currency, and declares the collection side of most relationships configured in the other
    /// methods.
    /// </summary>
    private static void ConfigureBegroting(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Begroting>(entity =>
        {
            entity.HasKey(e => e.BegrotingId);

            // BegrotingId is generated on insert, unlike the caller-assigned keys of regels,
            // meetstaten and middelen that hang under it.
            entity.Property(e => e.BegrotingId)
                .ValueGeneratedOnAdd();

            entity.Property(e => e.BrutoArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoStaart)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.BrutoTotaal)
                .HasColumnType("decimal(16, 5)");

            // Datum is stored as required text of up to 29 characters, not as a date column, so
            // ordering and comparison in queries are textual.
            entity.Property(e => e.Datum)
                .IsRequired()
                .HasColumnType("nvarchar(29)");

            entity.Property(e => e.Naam)
                .IsRequired()
                .HasColumnType("nvarchar(255)");

            entity.Property(e => e.NettoArbeid)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoMateriaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoMaterieel)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoOnderaanneming)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoStaart)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.NettoTotaal)
                .HasColumnType("decimal(16, 5)");

            entity.Property(e => e.TotaalUren)
                .HasColumnType("decimal(16, 5)");

            // Type gets no column type, so the provider maps it from its CLR type by default.
            entity.Property(e => e.Type);

            entity.Property(e => e.Gebruiker)
                .IsRequired()
                .HasColumnType("nvarchar(22)");

            entity.Property(e => e.Valuta)
                .HasColumnType("nvarchar(5)");

            // These five properties are left out of the model. They get no columns or
            // relationships, are not saved with a Begroting, and cannot be loaded with Include, so
            // any content they hold has to be filled in by other code.
            entity.Ignore(e => e.BasisValuta);
            entity.Ignore(e => e.Commentaren);
            entity.Ignore(e => e.Kostenposten);
            entity.Ignore(e => e.Opslagposten);
            entity.Ignore(e => e.Elementen);

            // WithOne() without a lambda matches BegrotingDocument having no navigation back.
            // ConfigureBegrotingDocument declares the same link and adds the cascade delete.
            entity.HasMany(b => b.BegrotingDocumenten)
                .WithOne().
                HasForeignKey(e => e.BegrotingId);

            // These HasMany declarations set no delete behaviour. For each of them the matching
            // child method sets Cascade, and because those methods run after this one the merged
            // relationship keeps it.
            entity.HasMany(b => b.UurloonBedragen)
                .WithOne(ub => ub.Begroting)
                .HasForeignKey(e => e.BegrotingId);

            entity.HasMany(b => b.BegrotingGegevens)
                .WithOne(uc => uc.Begroting)
                .HasForeignKey(e => e.BegrotingId);

            entity.HasMany(b => b.BegrotingValutas)
                .WithOne(uc => uc.Begroting)
                .HasForeignKey(e => e.BegrotingId);

            entity.HasMany(b => b.BegrotingBladen)
                .WithOne(uc => uc.Begroting)
                .HasForeignKey(e => e.BegrotingId);

            entity.HasMany(b => b.Middelen)
                .WithOne(vp => vp.Begroting)
                .HasForeignKey(e => e.BegrotingId);

            entity.HasMany(b => b.Metingen)
                .WithOne(m => m.Begroting)
                .HasForeignKey(m => m.BegrotingId);

            entity.HasMany(b => b.MeetstaatGrafischeObjecten)
                .WithOne(mgo => mgo.Begroting)
                .HasForeignKey(mgo => mgo.BegrotingId);

            entity.HasMany(b => b.BegrotingsRegels)
                .WithOne(br => br.Begroting)
                .HasForeignKey(br => br.BegrotingId);

            // MeetstaatModel has no Begroting navigation, hence WithOne() without a lambda.
            // ConfigureMeetstaatModel declares the same link with Cascade.
            entity.HasMany(d => d.MeetstaatModellen)
                .WithOne()
                .HasForeignKey(mm => mm.BegrotingId);
        });
    }

    /// <summary>
    /// BegrotingsRegel forms a tree within a Begroting through ParentId. Each regel can also hold
    /// one MeetstaatKoppeling.
    /// </summary>
    private static void ConfigureBegrotingsRegels(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<BegrotingsRegel>(entity =>
        {
            entity.HasKey(b => b.Id);

            // Regel ids are assigned by the caller. A child regel's ParentId therefore refers to a
            // value the caller controls, and duplicate ids fail on save.
            entity.Property(b => b.Id)
                .ValueGeneratedNever();

            entity.Property(b => b.CalculatieCode)
                .HasColumnType("nvarchar(50)");

            entity.Property(b => b.PlanCode)
                .HasColumnType("nvarchar(50)");

            // This self-reference cascades down the tree. If regel 1 has child 2 and 2 has child
            // 3, deleting 1 removes 2 and 3 as well. With no navigation on either side, the tree
            // is walked only through ParentId values.
            entity.HasMany<BegrotingsRegel>()
                .WithOne()
                .HasForeignKey(b => b.ParentId)
                .OnDelete(DeleteBehavior.Cascade);

            // Deleting a Begroting removes all its regels directly through BegrotingId, whatever
            // their place in the tree.
            entity.HasOne(d => d.Begroting)
                .WithMany(p => p.BegrotingsRegels)
                .HasForeignKey(d => d.BegrotingId)
                .OnDelete(DeleteBehavior.Cascade);
    
            // Deleting a regel removes its MeetstaatKoppeling. ConfigureMeetstaatKoppeling, called
            // later, does not override this Cascade, and its unique BegrotingsRegelId limits each
            // regel to one koppeling.
            entity.HasOne(b => b.MeetstaatKoppeling)
                .WithOne(mk => mk.BegrotingsRegel)
                .HasForeignKey<MeetstaatKoppeling>(mk => mk.BegrotingsRegelId)
                .OnDelete(DeleteBehavior.Cascade);
        });

    }

    /// <summary>
    /// Codes is a flat lookup table with a generated CodeId and optional category, code,
    /// description and kind columns, with no relationships configured.
    /// </summary>
    private static void ConfigureCodes(ModelBuilder modelBuilder)
    {
        modelBuilder.Entity<Codes>(entity =>
        {
            entity.HasKey(e => e.CodeId);

            entity.Property(e => e.CodeId)
                .ValueGeneratedOnAdd();

            entity.Property(e => e.Categorie)
                .HasColumnType("nvarchar(20)");

            entity.Property(e => e.Code)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Omschrijving)
                .HasColumnType("nvarchar(50)");

            entity.Property(e => e.Soort)
                .HasColumnType("nvarchar(10)");
        });
    }
}
