/*
 * Builds the Entity Framework Core model for Afbeelding, Codes, Valuta, Opmaak and the
 * MeetstaatModel family of tables. OnModelCreating hands the ModelBuilder to one private method
 * per entity. Each method sets that entity's key, column types, lengths, required flags, defaults
 * and indexes. MeetstaatModel is the parent of three child tables linked by MeetstaatModelId with
 * cascading deletes. The child-side methods declare those same links again from their side.
 */
using TalviNix.Data.SQLite.Models;
using Microsoft.EntityFrameworkCore;

namespace TalviNix.Data.SQLite
{
	public class LocalDbContext : DbContext
	{
		public LocalDbContext(DbContextOptions<LocalDbContext> options) : base(options)
		{
		}

		public virtual DbSet<Afbeelding>? Afbeeldingen { get; set; }
		public virtual DbSet<Codes>? Codes { get; set; }
		public virtual DbSet<Valuta>? Valutas { get; set; }

		public virtual DbSet<MeetstaatModel>? MeetstaatModellen { get; set; }
		public virtual DbSet<MeetstaatModelVariabele>? MeetstaatModelVariabelen { get; set; }
		public virtual DbSet<MeetstaatModelKolom>? MeetstaatModelKolommen { get; set; }
		public virtual DbSet<MeetstaatOpmaak>? MeetstaatOpmaken { get; set; }


		public virtual DbSet<Opmaak>? Opmaken { get; set; }

		/// <summary>
		/// This runs for every context instance after the options from the constructor are applied,
		/// so UseSqliteCompatibility is added on top of whatever those options already configured.
		/// </summary>
		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder) => optionsBuilder.UseSqliteCompatibility();

		/// <summary>
		/// The calls only register configuration on the ModelBuilder, so their order does not
		/// change the resulting model.
		/// </summary>
		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			//// Configure Afbeeldingen
			ConfigureAfbeeldingen(modelBuilder);
			//// Configure Codes
			ConfigureCodes(modelBuilder);
			//// Configure Valuta
			ConfigureValuta(modelBuilder);
			
			/// MeetstaatModel
			ConfigureMeetstaatModel(modelBuilder);
		     ConfigureMeetstaatModelKolom(modelBuilder);
		     ConfigureMeetstaatModelVariabele(modelBuilder);

			//// Configure Opmaak
			ConfigureOpmaak(modelBuilder);
			//// Configure MeetstaatOpmaak
			ConfigureMeetstaatOpmaak(modelBuilder);
		}
		private void ConfigureAfbeeldingen(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Afbeelding>(entity =>
			{
				// Naam is a natural key that the caller must always supply, up to 256 characters;
				// saving a second image with the same Naam conflicts on the key.
				entity.HasKey(x => new { x.Naam });
				entity.Property(e => e.Naam).HasMaxLength(256).ValueGeneratedNever();
				// Inhoud is stored as raw bytes in a blob column rather than as text.
				entity.Property(e => e.Inhoud).HasColumnType("blob");
			});
		}
		private void ConfigureOpmaak(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Opmaak>(entity =>
			{
				entity.HasKey(x => new { x.OpmaakId });
				// OpmaakId is assigned by the database on insert, so new Opmaak rows should leave
				// it at its default.
				entity.Property(e => e.OpmaakId).ValueGeneratedOnAdd();
				// When an insert leaves EigenschappenXml out, the database fills in an XML
				// document with an empty ArrayOfGridEigenschap root, so readers always find XML
				// rather than null.
				entity.Property(e => e.EigenschappenXml)
					.IsRequired()
					.HasDefaultValueSql("'<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfGridEigenschap xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />'");
				entity.Property(e => e.Naam).HasColumnType("nvarchar(20)");
				entity.Property(e => e.Omschrijving).HasColumnType("nvarchar(200)");
				entity.Property(e => e.TabelNaam).HasColumnType("nvarchar(20)");
				// TabelSoort must be present and takes at most 3 characters.
				entity.Property(e => e.TabelSoort)
					.IsRequired()
					.HasColumnType("nvarchar(3)");
			});
		}
		private static void ConfigureCodes(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Codes>(entity =>
			{
				entity.HasKey(x => new { x.CodeId });

				entity.Property(e => e.CodeId).ValueGeneratedOnAdd();
				entity.Property(e => e.Categorie).HasColumnType("nvarchar(20)");
				entity.Property(e => e.Code).HasColumnType("nvarchar(50)");
				entity.Property(e => e.Omschrijving).HasColumnType("nvarchar(50)");
				entity.Property(e => e.Soort).HasColumnType("nvarchar(10)");
				// The index on Soort is not unique, so many codes can share one Soort while
				// lookups by Soort stay indexed.
				entity.HasIndex(e => e.Soort);
			});

		}
		private static void ConfigureValuta(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<Valuta>(entity =>
			{
				// Primairy Key
				entity.HasKey(x => new { x.ValutaCode });
				// Properties
				entity.Property(e => e.ValutaCode).ValueGeneratedNever().HasMaxLength(5);
				 entity.Property(e => e.Datum);
				// decimal(14, 5) leaves 9 digits before the point and 5 after, so a rate such as
				// 123456789.12345 fits, but one with a 10-digit integer part does not.
				entity.Property(e => e.Koers).HasColumnType("decimal(14, 5)");
				
				entity.Property(e => e.Omschrijving).IsRequired().HasMaxLength(50);
				  entity.Property(e => e.Teken).IsRequired().HasMaxLength(5);
			});
		}
        private static void ConfigureMeetstaatModel(ModelBuilder modelBuilder) 
        {
            modelBuilder.Entity<MeetstaatModel>(entity =>
            {
                entity.HasKey(e => e.MeetstaatModelId);
                entity.Property(e => e.MeetstaatModelId).ValueGeneratedOnAdd();
                entity.Property(e => e.Datum).HasColumnType("nvarchar(20)");
                entity.Property(e => e.Naam).IsRequired().HasColumnType("nvarchar(38)");
                entity.Property(e => e.Omschrijving).HasColumnType("nvarchar(50)");
                entity.Property(e => e.PrintOpmaak).HasColumnType("nvarchar(20)");
                // Meetstaten is not mapped, so it is neither stored nor loaded through this
                // context.
                entity.Ignore(e => e.Meetstaten);
                // Deleting a MeetstaatModel also deletes all of its MeetstaatOpmaken,
                // MeetstaatModelKolommen and MeetstaatModelVariabelen rows.
                entity.HasMany(e => e.MeetstaatOpmaken).WithOne(o => o.MeetstaatModel).HasForeignKey(e => e.MeetstaatModelId).OnDelete(DeleteBehavior.Cascade);
                entity.HasMany(e => e.MeetstaatModelKolommen).WithOne(e => e.MeetstaatModel).HasForeignKey(e => e.MeetstaatModelId).OnDelete(DeleteBehavior.Cascade);
                entity.HasMany(e => e.MeetstaatModelVariabelen).WithOne(e => e.MeetstaatModel).HasForeignKey(e => e.MeetstaatModelId).OnDelete(DeleteBehavior.Cascade); ;

            });

        }
        private static void ConfigureMeetstaatOpmaak(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<MeetstaatOpmaak>(entity =>
			{
				// The unique index lets one layout name repeat across models but only once per
				// MeetstaatModelId; a second insert of the same pair fails.
				entity.HasIndex(e => new { e.MeetstaatModelId, e.Naam }).IsUnique();
				entity.Property(e => e.EigenschappenXml)
					.IsRequired()
					.HasDefaultValueSql("'<?xml version=\"1.0\" encoding=\"utf-16\"?><ArrayOfGridEigenschap xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />'");
				entity.Property(e => e.Naam).HasColumnType("nvarchar(20)");
				entity.Property(e => e.Omschrijving).HasColumnType("nvarchar(200)");
				entity.Property(e => e.TabelNaam).HasColumnType("nvarchar(20)");
				entity.Property(e => e.TabelSoort)
					.IsRequired()
					.HasColumnType("nvarchar(3)");
				// This is the same relationship as the one configured on MeetstaatModel, declared
				// again from the child side.
				entity.HasOne(o => o.MeetstaatModel).WithMany(b => b.MeetstaatOpmaken).HasForeignKey(s => s.MeetstaatModelId);
			});
		}
		 private static void ConfigureMeetstaatModelKolom(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<MeetstaatModelKolom>(entity =>
            {
                entity.HasKey(e => e.Id);

                // Column Ids are database-generated on insert, independent of the owning model.
                entity.Property(e => e.Id).ValueGeneratedOnAdd();
                entity.Property(e => e.KolomType);
                entity.Property(e => e.FormaatCode).HasColumnType("nvarchar(3)");
                entity.Property(e => e.Masker).HasColumnType("nvarchar(38)");
                entity.Property(e => e.Naam).HasColumnType("nvarchar(38)");

                entity.HasOne(d => d.MeetstaatModel)
                    .WithMany(p => p.MeetstaatModelKolommen)
                    .HasForeignKey(d => d.MeetstaatModelId)
					.OnDelete(DeleteBehavior.Cascade);
            });
        }
        private static void ConfigureMeetstaatModelVariabele(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<MeetstaatModelVariabele>(entity =>
            {
                // The composite key makes Naam unique within one model only; for example, two
                // models may each have a variable with the same Naam, but one model cannot hold
                // two.
                entity.HasKey(e => new { e.MeetstaatModelId, e.Naam });

                entity.Property(e => e.Naam).HasColumnType("nvarchar(38)");
                entity.Property(e => e.Omschrijving).HasColumnType("nvarchar(50)");
                // decimal(16, 5) gives 11 digits before the point and 5 after, for both Waarde and
                // StandaardWaarde.
                entity.Property(e => e.Waarde).HasColumnType("decimal(16, 5)");
                entity.Property(e => e.StandaardWaarde).HasColumnType("decimal(16, 5)");

                entity.HasOne(d => d.MeetstaatModel)
                    .WithMany(p => p.MeetstaatModelVariabelen)
                    .HasForeignKey(d => d.MeetstaatModelId)
					.OnDelete(DeleteBehavior.Cascade);
            });
        }
    }
}
