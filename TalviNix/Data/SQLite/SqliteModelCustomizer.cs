using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;

namespace TalviNix.Data.SQLite;

/// <summary>
/// Adjusts the SQLite contexts' models, which were written for EF Core 8, to EF Core 3.1.
/// <para>
/// A string of the models that the context does not mark required may be empty in the file, as
/// the migrations record (MakeUnannotatedReferencesOptional).
/// </para>
/// <para>
/// An estimate file keeps its lines table per type: the columns every line has in BegrotingsRegels,
/// and those of a Kostenpost, Element, Commentaar or Opslagpost in a table of its own under the same
/// Id (BegrotingDbContext maps the derived types with ToTable). EF Core 3.1 knows only one table per
/// hierarchy, so the hierarchy is mapped onto a view over those tables instead
/// (TablePerTypeViewInterceptor makes it): the view is named after the base table with
/// <see cref="ViewSuffix"/>, a derived type's column is named "Table.Column" in it, and the view
/// computes the discriminator from the table the line has a row in.
/// </para>
/// </summary>
public class SqliteModelCustomizer : RelationalModelCustomizer
{
    public const string ViewSuffix = "_Tpt";

    /// <summary>The table an entity type of such a hierarchy is stored in.</summary>
    public const string TableAnnotation = "TalviNix:TablePerTypeTable";

    public SqliteModelCustomizer(ModelCustomizerDependencies dependencies) : base(dependencies)
    {
    }

    public override void Customize(ModelBuilder modelBuilder, DbContext context)
    {
        base.Customize(modelBuilder, context);

        modelBuilder.MakeUnannotatedReferencesOptional();

        foreach (var entityType in modelBuilder.Model.GetEntityTypes()
                     .Where(e => e.BaseType != null && e[RelationalAnnotationNames.TableName] is string).ToList())
        {
            var table = (string)entityType[RelationalAnnotationNames.TableName];
            entityType.RemoveAnnotation(RelationalAnnotationNames.TableName);
            entityType[TableAnnotation] = table;
            foreach (var property in entityType.GetDeclaredProperties())
            {
                property.SetColumnName(table + "." + property.GetColumnName());
            }

            var root = entityType.GetRootType();
            if (root[TableAnnotation] == null)
            {
                root[TableAnnotation] = root.GetTableName();
                root.SetTableName(root.GetTableName() + ViewSuffix);
            }
        }
    }
}
