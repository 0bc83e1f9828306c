/*
 * Creates the initial SQL Server schema and seed data as an EF Core migration. Up checks a flag
 * and then queues each creation step on one MigrationBuilder in a fixed order: types, tables,
 * indexes, roles, users, functions, procedures, views, constraints and finally data. Each
 * constraint method returns a T-SQL script as a raw string literal, whose GO lines divide it into
 * batches, and CreateConstraints passes these scripts to Sql one after another. The seed data
 * mixes inline scripts, which execute stored procedures and insert fixed map rows, with scripts
 * embedded in MSSQL.SqlResources. The only branch in the data step is a flag that picks one of two
 * begroting layout resources.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using System.Diagnostics.CodeAnalysis;

using TalviNix.Configuratie;
using TalviNix.Data.MSSQL.Models;
using LanraVan;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace TalviNix.Data.Migrations
{
    public partial class InitialCreate : Migration
    {
        /// <summary>
        /// EF Core calls Up when the migration is applied. The Sql calls made here and in the
        /// helpers do not execute anything directly; they add operations to the builder, which EF
        /// Core runs afterwards in the order they were added, so the order of calls in this method
        /// is the order of execution.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // When this flag is false the migration returns before touching the database, so no
            // schema objects or seed rows are created.
            if (!MigratieUitvoeren)
            {
                // With no operations queued, EF Core still records this migration as applied, so
                // applying migrations again does not run it a second time.
                return;
            }

            // First is queued before every other step, and it is the only step that receives
            // SqlDatabaseType.
            First(migrationBuilder, SqlDatabaseType);

            CreateTypes(migrationBuilder);

            CreateTables(migrationBuilder);

            CreateIndexes(migrationBuilder);

            CreateRoles(migrationBuilder);

            CreateUsers(migrationBuilder);

            CreateFunctions(migrationBuilder);

            CreateProcedures(migrationBuilder);

            CreateViews(migrationBuilder);

            // Constraints are added only after every table exists. They come before the seed data,
            // so each inserted row is checked against the foreign keys and unique rules as it goes
            // in.
            CreateConstraints(migrationBuilder);

            // Seeding comes last because its scripts call stored procedures such as schrijfApp and
            // schrijfFunGroep, and those must already exist when the scripts run.
            CreateData(migrationBuilder, IsCalculerenVoorBouw);
        }

        /// <summary>
        /// Every seed script is added as its own Sql operation in the order below.
        /// isCalculerenVoorBouw is only passed on to Opmaken; nothing else here reads it.
        /// </summary>
        private static void CreateData(MigrationBuilder migrationBuilder, bool isCalculerenVoorBouw)
        {
            // The order matters. Applicatie creates application id 1, which the function groups
            // and functions refer to as appid 1. FunctieGroepen must run before Functies, because
            // Functies looks up the group ids by code.
            migrationBuilder.Sql(Applicatie);
            // Both groups are written with appid 1, so this script depends on Applicatie having
            // run first.
            migrationBuilder.Sql(FunctieGroepen);
            migrationBuilder.Sql(Functies);
            migrationBuilder.Sql(ValutaData);
            migrationBuilder.Sql(MapData);
            // MmkData comes after ModellenData. Because CreateConstraints has already added
            // FK_mmk_docmdl, every mmk row that MmkData inserts is checked against mdl on (docid,
            // mid), so the mdl rows it points at must already be present.
            migrationBuilder.Sql(ModellenData);
            migrationBuilder.Sql(MmkData);

            KoptekstenVoetteksten(migrationBuilder);

            Codes(migrationBuilder);

            // Only the begroting layout depends on the edition. The meetstaat model and other
            // layouts are the same for both.
            Opmaken(migrationBuilder, isCalculerenVoorBouw);
        }

        /// <summary>
        /// Every helper builds its script fresh on each call and returns it as a string. A foreign
        /// key that points to a column pair, such as msk to mst (docid, mstid) or ulc to elt
        /// (docid, eltid), needs a primary or unique key on that pair when the script runs. That
        /// key must therefore be added earlier in this list or come with the table itself.
        /// </summary>
        private static void CreateConstraints(MigrationBuilder migrationBuilder)
        {
            // Each script contains GO lines. GO is not T-SQL: the EF Core SQL Server migration
            // generator splits the script on those lines and runs each part as its own batch.
            migrationBuilder.Sql(AlgConstraint());
            migrationBuilder.Sql(BbdConstraint());
            // The composite key FK_bgr_bva needs a primary key or unique key on bva(docid, vlt,
            // bvaid) at this point. BvaConstraint adds only the (docid, bvaid) key.
            migrationBuilder.Sql(BgrConstraint());
            // This must run before MidConstraint. FK_bva_mid references bva(docid, bvaid), and
            // that foreign key can only be created once this unique constraint exists.
            migrationBuilder.Sql(BvaConstraint());
            migrationBuilder.Sql(CmtConstraint());
            migrationBuilder.Sql(EltConstraint());
            migrationBuilder.Sql(KtpConstraint());
            migrationBuilder.Sql(MgrConstraint());
            // Mid rows reference bva by the pair (docid, bgrvltid). A bgrvltid that has no
            // matching bvaid for the same docid is rejected.
            migrationBuilder.Sql(MidConstraint());
            migrationBuilder.Sql(MmkConstraint());
            migrationBuilder.Sql(MmvConstraint());
            migrationBuilder.Sql(MskConstraint());
            migrationBuilder.Sql(MstConstraint());
            migrationBuilder.Sql(MtnConstraint());
            migrationBuilder.Sql(OfsConstraint());
            migrationBuilder.Sql(OftConstraint());
            migrationBuilder.Sql(OndConstraint());
            migrationBuilder.Sql(OnsConstraint());
            migrationBuilder.Sql(OspConstraint());
            migrationBuilder.Sql(PrjConstraint());
            migrationBuilder.Sql(StuConstraint());
            migrationBuilder.Sql(UlbConstraint());
            migrationBuilder.Sql(UlcConstraint());
            migrationBuilder.Sql(VzpConstraint());

            // The foreign keys from here on reference id columns of app, fungroep, functie, rol,
            // rapport and user, and none of those tables gets a key in the scripts above.
            migrationBuilder.Sql(AutoObjRolConstraint());
            migrationBuilder.Sql(CacheConstraint());
            migrationBuilder.Sql(FunctieConstraint());
            migrationBuilder.Sql(FuncRolConstraint());
            migrationBuilder.Sql(RolConstraint());
            migrationBuilder.Sql(RptRolConstraint());
            // Only one sjb row may exist per docid, tblsrt, tblnme and nme. A duplicate insert
            // fails instead of overwriting the existing row.
            migrationBuilder.Sql(SjbConstraint());
            migrationBuilder.Sql(SjbEgsXmlConstraint());
            migrationBuilder.Sql(UsrRolConstraint());
        }

        /// <summary>
        /// Returns two batches. The first adds FK_alg_bgr, so each alg.docid must match a
        /// bgr.docid; the second enables the same key by name. Most scripts below repeat this
        /// add-then-enable pair. bgr.docid must be a primary or unique key of bgr for the first
        /// statement to succeed.
        /// </summary>
        private static string AlgConstraint()
        {
            // WITH CHECK validates the rows already in alg when the key is added. The CHECK
            // CONSTRAINT statement that follows leaves the key enabled and trusted.
            return """
                        ALTER TABLE [dbo].[alg]  WITH CHECK ADD  CONSTRAINT [FK_alg_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[alg] CHECK CONSTRAINT [FK_alg_bgr]
                        GO
                    """;
        }

        /// <summary>
        /// Ties bbd to bgr by docid with the same pair of statements as AlgConstraint. Once this
        /// runs, inserting a bbd row whose docid has no bgr row fails.
        /// </summary>
        private static string BbdConstraint()
        {
            return """
                        ALTER TABLE [dbo].[bbd]  WITH CHECK ADD  CONSTRAINT [FK_bbd_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[bbd] CHECK CONSTRAINT [FK_bbd_bgr]
                        GO
                    """;
        }

        /// <summary>
        /// Adds two keys on bgr, each followed by its own CHECK CONSTRAINT batch. For the
        /// three-column FK_bgr_bva, SQL Server skips the check on any row where docid, vlt or bvaid
        /// is NULL, so such a row is accepted without a matching bva row.
        /// </summary>
        private static string BgrConstraint()
        {
            // Every bgr row must point to an existing map folder. That is why MapData seeds fixed
            // folder ids that later budgets can point to.
            return """
                        ALTER TABLE [dbo].[bgr]  WITH CHECK ADD  CONSTRAINT [FK_bgr_map] FOREIGN KEY([mapid])
                        REFERENCES [dbo].[map] ([mapid])
                        GO

                        ALTER TABLE [dbo].[bgr] CHECK CONSTRAINT [FK_bgr_map]
                        GO

                        ALTER TABLE [dbo].[bgr]  WITH CHECK ADD  CONSTRAINT [FK_bgr_bva] FOREIGN KEY([docid] ,[vlt], [bvaid])
                        REFERENCES [dbo].[bva] ([docid],[vlt],[bvaid])
                        GO

                        ALTER TABLE [dbo].[bgr] CHECK CONSTRAINT [FK_bgr_bva]
                        GO
                    """;
        }

        /// <summary>
        /// The script is one statement with no GO, so it runs as a single batch. A unique
        /// constraint is backed by a unique index, so adding it fails if two existing rows already
        /// share a (docid, bvaid) pair. NULLs count as equal here, so two rows with the same docid
        /// and a NULL bvaid also clash.
        /// </summary>
        private static string BvaConstraint()
        {
            // This rule makes bvaid unique within one docid. Two rows with the same docid and
            // bvaid are refused, even if their vlt differs.
            return """
                        ALTER TABLE [dbo].[bva] ADD CONSTRAINT uqc_docid_bvaid UNIQUE (docid,bvaid)
                    """;
        }

        /// <summary>
        /// Ties cmt to bgr by docid with the same add-then-enable pair as AlgConstraint.
        /// </summary>
        private static string CmtConstraint()
        {
            return """
                        ALTER TABLE [dbo].[cmt]  WITH CHECK ADD  CONSTRAINT [FK_cmt_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[cmt] CHECK CONSTRAINT [FK_cmt_bgr]
                        GO
                    """;
        }

        /// <summary>
        /// After FK_elt_bgr it adds column defaults: '' for pstaard and ondcde, and 0 for prdfact.
        /// A default applies only when an INSERT leaves the column out or names DEFAULT; an
        /// explicit NULL is stored as NULL.
        /// </summary>
        private static string EltConstraint()
        {
            return """
                    ALTER TABLE [dbo].[elt]  WITH CHECK ADD  CONSTRAINT [FK_elt_bgr] FOREIGN KEY([docid])
                    REFERENCES [dbo].[bgr] ([docid])
                    GO
                    
                    ALTER TABLE [dbo].[elt] CHECK CONSTRAINT [FK_elt_bgr]
                    GO

                    ALTER TABLE [dbo].[elt] ADD  CONSTRAINT [DF_elt_pstaard]  DEFAULT ('') FOR [pstaard]
                    GO
                    
                    ALTER TABLE [dbo].[elt] ADD  CONSTRAINT [DF_elt_prdfact]  DEFAULT ((0)) FOR [prdfact]
                    GO

                    ALTER TABLE [dbo].[elt] ADD  CONSTRAINT [DF_elt_ondcde]  DEFAULT ('') FOR [ondcde]
                    GO
                    """;
        }

        /// <summary>
        /// ktp gets two foreign keys, to bgr by docid and to mid by (docid, midid), so a ktp row
        /// can only point at a mid row of its own document. For example, docid 7 with midid 3 needs
        /// a mid row with docid 7 and midid 3. The remaining statements give its text columns a
        /// default of ''.
        /// </summary>
        private static string KtpConstraint()
        {
            return """
                    ALTER TABLE [dbo].[ktp] WITH CHECK ADD CONSTRAINT [FK_ktp_bgr] FOREIGN KEY([docid])
                    REFERENCES [dbo].[bgr] ([docid])
                    GO

                    ALTER TABLE [dbo].[ktp] CHECK CONSTRAINT [FK_ktp_bgr]
                    GO

                    ALTER TABLE [dbo].[ktp] WITH CHECK ADD CONSTRAINT [FK_ktp_mid] FOREIGN KEY ( [docid], [midid] ) 
                    REFERENCES [dbo].[mid] ( [docid], [midid] )
                    GO

                    ALTER TABLE [dbo].[ktp] CHECK CONSTRAINT [FK_ktp_mid]
                    GO

                    ALTER TABLE [dbo].[ktp] ADD  CONSTRAINT [DF_ktp_pstaard]  DEFAULT ('') FOR [pstaard]
                    GO

                    ALTER TABLE [dbo].[ktp] ADD  CONSTRAINT [DF_ktp_ondcde]  DEFAULT ('') FOR [ondcde]
                    GO

                    ALTER TABLE [dbo].[ktp] ADD  CONSTRAINT [DF_ktp_offertenaam]  DEFAULT ('') FOR [offertenaam]
                    GO    
                
                    ALTER TABLE [dbo].[ktp] ADD  CONSTRAINT [DF_ktp_btwarb]  DEFAULT ('') FOR [btwarb]
                    GO        

                    ALTER TABLE [dbo].[ktp] ADD  CONSTRAINT [DF_ktp_btwmta]  DEFAULT ('') FOR [btwmta]
                    GO
                    
                    ALTER TABLE [dbo].[ktp] ADD  CONSTRAINT [DF_ktp_btwmte]  DEFAULT ('') FOR [btwmte]
                    GO
                    
                    ALTER TABLE [dbo].[ktp] ADD  CONSTRAINT [DF_ktp_btwoda]  DEFAULT ('') FOR [btwoda]
                    GO
                    """;
        }

        /// <summary>
        /// Links mgr to bgr by docid, then gives it the four-column primary key PK_docmgo, so a row
        /// is identified by all four values together. Two rows may share docid, mgoid and mstid if
        /// their rglid differs.
        /// </summary>
        private static string MgrConstraint()
        {
            // The primary key is added here, not with the table. All four columns (docid, mgoid,
            // mstid, rglid) must be non-null, and existing rows must be unique across them, or
            // this statement fails.
            return """
                        ALTER TABLE [dbo].[mgr] WITH CHECK ADD CONSTRAINT [FK_mgr_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[mgr] CHECK CONSTRAINT [FK_mgr_bgr]
                        GO

                        ALTER TABLE [dbo].[mgr] ADD CONSTRAINT [PK_docmgo] PRIMARY KEY ( [docid], [mgoid], [mstid], [rglid] )
                        GO
                    """;
        }

        /// <summary>
        /// Adds FK_mid_bgr, then '' defaults for the four lev text columns and 0 defaults for
        /// levbrmatpr, levkrtpct and kltkrtpct, and finally FK_bva_mid. WITH CHECK creates that key
        /// enabled and validated, so it takes effect without a separate CHECK CONSTRAINT line. For
        /// example, a mid row with docid 7 and bgrvltid 3 is accepted only if bva holds a row with
        /// docid 7 and bvaid 3.
        /// </summary>
        private static string MidConstraint()
        {
            return """
                        ALTER TABLE [dbo].[mid] WITH CHECK ADD CONSTRAINT [FK_mid_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[mid] CHECK CONSTRAINT [FK_mid_bgr]
                        GO

                        ALTER TABLE [dbo].[mid] ADD  CONSTRAINT [DF_mid_levgtincde]  DEFAULT ('') FOR [levgtincde]
                        GO

                        ALTER TABLE [dbo].[mid] ADD  CONSTRAINT [DF_mid_levnaam]  DEFAULT ('') FOR [levnaam]
                        GO

                        ALTER TABLE [dbo].[mid] ADD  CONSTRAINT [DF_mid_levartcode]  DEFAULT ('') FOR [levartcode]
                        GO

                        ALTER TABLE [dbo].[mid] ADD  CONSTRAINT [DF_mid_levartprdt]  DEFAULT ('') FOR [levartprdt]
                        GO

                        ALTER TABLE [dbo].[mid] ADD  CONSTRAINT [DF_mid_levbrmatpr]  DEFAULT (0)  FOR [levbrmatpr]
                        GO

                        ALTER TABLE [dbo].[mid] ADD  CONSTRAINT [DF_mid_levkrtpct]  DEFAULT (0) FOR [levkrtpct]
                        GO

                        ALTER TABLE [dbo].[mid] ADD  CONSTRAINT [DF_mid_kltkrtpct]  DEFAULT (0) FOR [kltkrtpct]
                        GO

                        ALTER TABLE [dbo].[mid]  WITH CHECK ADD  CONSTRAINT [FK_bva_mid] FOREIGN KEY( [docid], [bgrvltid] )
                        REFERENCES [dbo].[bva] ( [docid], [bvaid] )
                        GO
                    """;
        }

        /// <summary>
        /// mmk points at mdl by the pair (docid, mid). Here mid is a column of mdl, not the mid
        /// table.
        /// </summary>
        private static string MmkConstraint()
        {
            return """
                        ALTER TABLE [dbo].[mmk]  WITH CHECK ADD  CONSTRAINT [FK_mmk_docmdl] FOREIGN KEY([docid], [mid])
                        REFERENCES [dbo].[mdl] ([docid], [mid])
                        GO

                        ALTER TABLE [dbo].[mmk] CHECK CONSTRAINT [FK_mmk_docmdl]
                        GO
                    """;
        }

        /// <summary>
        /// mmv uses the same (docid, mid) link to mdl as mmk, so mmk and mmv rows that name the
        /// same pair point at the same mdl row.
        /// </summary>
        private static string MmvConstraint()
        {
            return """
                        ALTER TABLE [dbo].[mmv] WITH CHECK ADD CONSTRAINT [FK_mmv_docmdl] FOREIGN KEY([docid], [mid])
                        REFERENCES [dbo].[mdl] ([docid], [mid])
                        GO

                        ALTER TABLE [dbo].[mmv] CHECK CONSTRAINT [FK_mmv_docmdl]
                        GO
                    """;
        }

        /// <summary>
        /// msk rows belong to a bgr document and, through (docid, mstid), to an mst row of that
        /// same document. A msk row cannot point at an mst row with another docid.
        /// </summary>
        private static string MskConstraint()
        {
            return """
                        ALTER TABLE [dbo].[msk] WITH CHECK ADD CONSTRAINT [FK_msk_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[msk] CHECK CONSTRAINT [FK_msk_bgr]
                        GO

                        ALTER TABLE [dbo].[msk] WITH CHECK ADD CONSTRAINT [FK_msk_docmst] FOREIGN KEY ( [docid], [mstid] ) 
                        REFERENCES [dbo].[mst] ( [docid], [mstid] )
                        GO

                        ALTER TABLE [dbo].[msk] CHECK CONSTRAINT [FK_msk_docmst]
                        GO
                    """;
        }

        /// <summary>
        /// mst refers to mdl through its own mdlid column, matched to mdl's mid column. The mstxml
        /// default is an XML declaration with an empty mst root, so a row inserted without mstxml
        /// still holds a well-formed document. The CHECK for FK_mst_docmdl comes after the default
        /// batch, and the two do not affect each other.
        /// </summary>
        private static string MstConstraint()
        {
            return """
                        ALTER TABLE [dbo].[mst]  WITH CHECK ADD  CONSTRAINT [FK_mst_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[mst] CHECK CONSTRAINT [FK_mst_bgr]
                        GO

                        ALTER TABLE [dbo].[mst]  WITH CHECK ADD  CONSTRAINT [FK_mst_docmdl] FOREIGN KEY([docid], [mdlid])
                        REFERENCES [dbo].[mdl] ([docid], [mid])
                        GO

                        ALTER TABLE [dbo].[mst] ADD CONSTRAINT [DF_mst_mstxml] 
                        DEFAULT '<?xml version="1.0" encoding="utf-16"?><mst />' FOR [mstxml]
                        GO

                        ALTER TABLE [dbo].[mst] CHECK CONSTRAINT [FK_mst_docmdl]
                        GO
                    """;
        }

        /// <summary>
        /// Adds FK_mtn_bgr, an mtnxml default holding an empty mtn XML document, and the primary
        /// key PK_docmtn on (docid, mtnid). Adding that key fails unless both columns are declared
        /// NOT NULL and no two rows share a pair, such as two rows with docid 7 and mtnid 1.
        /// </summary>
        private static string MtnConstraint()
        {
            return """
                        ALTER TABLE [dbo].[mtn]  WITH CHECK ADD CONSTRAINT [FK_mtn_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[mtn] CHECK CONSTRAINT [FK_mtn_bgr]
                        GO
                
                        ALTER TABLE [dbo].[mtn] ADD CONSTRAINT DF_mtn_mtnxml 
                        DEFAULT '<?xml version="1.0" encoding="utf-16"?><mtn />' FOR [mtnxml]
                        GO

                        ALTER TABLE [dbo].[mtn] ADD CONSTRAINT [PK_docmtn] PRIMARY KEY ( [docid], [mtnid] )
                        GO
                    """;
        }

        /// <summary>
        /// ofs points at oft by oftid. Together with OftConstraint and OndConstraint this builds a
        /// chain from ofs to oft to ond to prj, and PrjConstraint ties prj to a bgr document. Each
        /// filled-in link column in that chain must name an existing row.
        /// </summary>
        private static string OfsConstraint()
        {
            return """
                        ALTER TABLE [dbo].[ofs]  WITH CHECK ADD  CONSTRAINT [FK_ofs_oft] FOREIGN KEY([oftid])
                        REFERENCES [dbo].[oft] ([oftid])
                        GO

                        ALTER TABLE [dbo].[ofs] CHECK CONSTRAINT [FK_ofs_oft]
                        GO
                    """;
        }

        /// <summary>
        /// oft rows must name an existing ond row by ondid.
        /// </summary>
        private static string OftConstraint()
        {
            return """
                        ALTER TABLE [dbo].[oft]  WITH CHECK ADD  CONSTRAINT [FK_oft_ond] FOREIGN KEY([ondid])
                        REFERENCES [dbo].[ond] ([ondid])
                        GO

                        ALTER TABLE [dbo].[oft] CHECK CONSTRAINT [FK_oft_ond]
                        GO
                    """;
        }

        /// <summary>
        /// Besides the key, it sets totaal to 0.0 when an insert omits that column.
        /// </summary>
        private static string OndConstraint()
        {
            // ond links to prj by prjid, but prj's key column is named id, not prjid.
            return """
                        ALTER TABLE [dbo].[ond]  WITH CHECK ADD  CONSTRAINT [FK_ond_prj] FOREIGN KEY([prjid])
                        REFERENCES [dbo].[prj] ([id])
                        GO

                        ALTER TABLE [dbo].[ond] CHECK CONSTRAINT [FK_ond_prj]
                        GO

                        ALTER TABLE [dbo].[ond] ADD  CONSTRAINT [DF_ond_tot]  DEFAULT ((0.0)) FOR [totaal]
                        GO
                    """;
        }

        /// <summary>
        /// ons is tied to ond by ondid. Every other statement gives a code column a default of '',
        /// so an insert can leave those columns out.
        /// </summary>
        private static string OnsConstraint()
        {
            return """
                        ALTER TABLE [dbo].[ons]  WITH CHECK ADD  CONSTRAINT [FK_ons_ond] FOREIGN KEY([ondid])
                        REFERENCES [dbo].[ond] ([ondid])
                        GO

                        ALTER TABLE [dbo].[ons] CHECK CONSTRAINT [FK_ons_ond]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_eanartcde]  DEFAULT ('') FOR [eanartcde]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_bstcde]  DEFAULT ('') FOR [bstcde]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_bwcarb]  DEFAULT ('') FOR [bwcarb]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_bwcmta]  DEFAULT ('') FOR [bwcmta]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_bwcmte]  DEFAULT ('') FOR [bwcmte]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_bwcoda]  DEFAULT ('') FOR [bwcoda]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_altcde]  DEFAULT ('') FOR [altcde]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_plncde]  DEFAULT ('') FOR [plncde]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_loccde]  DEFAULT ('') FOR [loccde]
                        GO

                        ALTER TABLE [dbo].[ons] ADD  CONSTRAINT [DF_ons_ondcde]  DEFAULT ('') FOR [ondcde]
                        GO
                    """;
        }

        /// <summary>
        /// Ties osp to bgr by docid with the same add-then-enable pair as AlgConstraint.
        /// </summary>
        private static string OspConstraint()
        {
            return """
                        ALTER TABLE [dbo].[osp]  WITH CHECK ADD  CONSTRAINT [FK_osp_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[osp] CHECK CONSTRAINT [FK_osp_bgr]
                        GO
                    """;
        }

        private static string PrjConstraint()
        {
            // The project's totbgrid points to a bgr row by that row's docid. A project can only
            // reference a budget that already exists.
            return """
                        ALTER TABLE [dbo].[prj] WITH CHECK ADD CONSTRAINT [FK_prj_bgr] FOREIGN KEY([totbgrid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[prj] CHECK CONSTRAINT [FK_prj_bgr]
                        GO
                    """;
        }

        /// <summary>
        /// stu rows are checked against bgr by docid.
        /// </summary>
        private static string StuConstraint()
        {
            return """
                        ALTER TABLE [dbo].[stu]  WITH CHECK ADD  CONSTRAINT [FK_stu_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[stu] CHECK CONSTRAINT [FK_stu_bgr]
                        GO
                    """;
        }

        /// <summary>
        /// ulb rows are checked against bgr by docid. UlcConstraint later points at ulb by (docid,
        /// ulncde), which needs a primary or unique key on that pair of ulb.
        /// </summary>
        private static string UlbConstraint()
        {
            return """
                        ALTER TABLE [dbo].[ulb]  WITH CHECK ADD  CONSTRAINT [FK_ulb_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[ulb] CHECK CONSTRAINT [FK_ulb_bgr]
                        GO
                    """;
        }

        /// <summary>
        /// Adds three keys, each with the add-then-enable pair. FK_ulc_elt and FK_ulc_ulb need elt
        /// and ulb to carry a primary or unique key on the referenced pairs by the time this script
        /// runs.
        /// </summary>
        private static string UlcConstraint()
        {
            // Each ulc row must match a bgr, an elt (docid, eltid) and a ulb (docid, ulncde) in
            // the same document. All three checks use the same docid.
            return """
                        ALTER TABLE [dbo].[ulc] WITH CHECK ADD CONSTRAINT [FK_ulc_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[ulc] CHECK CONSTRAINT [FK_ulc_bgr]
                        GO

                        ALTER TABLE [dbo].[ulc] WITH CHECK ADD CONSTRAINT [FK_ulc_elt] FOREIGN KEY ( [docid], [eltid] ) 
                        REFERENCES [dbo].[elt] ( [docid], [eltid] )
                        GO

                        ALTER TABLE [dbo].[ulc] CHECK CONSTRAINT [FK_ulc_elt]
                        GO

                        ALTER TABLE [dbo].[ulc] WITH CHECK ADD CONSTRAINT [FK_ulc_ulb] FOREIGN KEY ( [docid], [ulncde] ) 
                        REFERENCES [dbo].[ulb] ( [docid], [ulncde] )
                        GO

                        ALTER TABLE [dbo].[ulc] CHECK CONSTRAINT [FK_ulc_ulb]
                        GO
                    """;
        }

        /// <summary>
        /// vzp follows the same pattern as ulc for bgr and elt, without a ulb link, so a vzp row
        /// needs an elt row with the same docid and eltid.
        /// </summary>
        private static string VzpConstraint()
        {
            return """
                        ALTER TABLE [dbo].[vzp]  WITH CHECK ADD  CONSTRAINT [FK_vzp_bgr] FOREIGN KEY([docid])
                        REFERENCES [dbo].[bgr] ([docid])
                        GO

                        ALTER TABLE [dbo].[vzp] CHECK CONSTRAINT [FK_vzp_bgr]
                        GO

                        ALTER TABLE [dbo].[vzp]  WITH CHECK ADD  CONSTRAINT [FK_vzp_elt] FOREIGN KEY([docid], [eltid])
                        REFERENCES [dbo].[elt] ([docid], [eltid])
                        GO

                        ALTER TABLE [dbo].[vzp] CHECK CONSTRAINT [FK_vzp_elt]
                        GO
                    """;
        }

        /// <summary>
        /// These scripts use plain ADD, without WITH CHECK or a following CHECK CONSTRAINT line.
        /// For a new foreign key SQL Server validates existing rows by default, so the result
        /// matches the WITH CHECK form used above.
        /// </summary>
        private static string AutoObjRolConstraint()
        {
            return """
                        ALTER TABLE [dbo].[autobjrol] ADD 
                          CONSTRAINT [FK_autobjrol_rol] FOREIGN KEY ([rolid]) REFERENCES [dbo].[rol] ([id])
                        GO
                    """;
        }

        /// <summary>
        /// cache.appid must name an existing app row, so cache rows can only be written for a
        /// registered application.
        /// </summary>
        private static string CacheConstraint()
        {
            return """
                        ALTER TABLE [dbo].[cache] ADD 
                          CONSTRAINT [FK_cache_app] FOREIGN KEY ( [appid] ) REFERENCES [dbo].[app] ( [id] )
                        GO
                    """;
        }

        /// <summary>
        /// functie.fungrpid must name an existing fungroep row.
        /// </summary>
        private static string FunctieConstraint()
        {
            return """
                        ALTER TABLE [dbo].[functie] ADD 
                          CONSTRAINT [FK_functie_fungroep] FOREIGN KEY ( [fungrpid] ) REFERENCES [dbo].[fungroep] ( [id] )
                        GO
                    """;
        }

        /// <summary>
        /// Both keys are declared in one ALTER TABLE statement, so they are created in one batch.
        /// If either key cannot be created, the whole statement fails.
        /// </summary>
        private static string FuncRolConstraint()
        {
            // A funrol row ties one function to one role. Both ids must already exist in functie
            // and rol.
            return """
                        ALTER TABLE [dbo].[funrol] ADD 
                          CONSTRAINT [FK_funrol_functie] FOREIGN KEY ([funid]) REFERENCES [dbo].[functie] ([id]),
                          CONSTRAINT [FK_funrol_rol]     FOREIGN KEY ([rolid]) REFERENCES [dbo].[rol] ([id])
                        GO
                    """;
        }

        /// <summary>
        /// Only defaults are set on rol here. The foreign keys from autobjrol, funrol, rptrol and
        /// usrrol all reference rol.id, so rol.id must be a primary or unique key of rol when those
        /// scripts run.
        /// </summary>
        private static string RolConstraint()
        {
            // A new role gets 'J' for bdr and vw and 'N' for stn when these are not given. The
            // flags are stored as J/N characters, not bits.
            return """
                        ALTER TABLE [dbo].[rol] ADD 
                          CONSTRAINT [DF_rol_bdr] DEFAULT ('J') FOR [bdr],
                          CONSTRAINT [DF_rol_vw] DEFAULT ('J') FOR [vw],
                          CONSTRAINT [DF_rol_stn] DEFAULT ('N') FOR [stn]
                        GO
                    """;
        }

        /// <summary>
        /// rptrol links rapport and rol by id, and a row is accepted only when both of those rows
        /// exist.
        /// </summary>
        private static string RptRolConstraint()
        {
            return """
                        ALTER TABLE [dbo].[rptrol] ADD 
                          CONSTRAINT [FK_rptrol_rapport] FOREIGN KEY ([rptid]) REFERENCES [dbo].[rapport] ([id]),
                          CONSTRAINT [FK_rptrol_rol] FOREIGN KEY ([rolid]) REFERENCES [dbo].[rol] ([id])
                        GO
                    """;
        }

        /// <summary>
        /// The rule is created as a nonclustered unique index on the PRIMARY filegroup. SQL Server
        /// treats NULLs as equal here, so two rows that match in the other columns and both hold
        /// NULL in the same column also clash.
        /// </summary>
        private static string SjbConstraint()
        {
            return """
                        ALTER TABLE [dbo].[sjb] ADD 
                          CONSTRAINT [IX_sjb] UNIQUE NONCLUSTERED ([docid], [tblsrt], [tblnme], [nme]) ON [PRIMARY]
                        GO
                    """;
        }

        /// <summary>
        /// Only a default is added. An insert that sets egsxml itself, even to NULL, keeps the
        /// value it gives.
        /// </summary>
        private static string SjbEgsXmlConstraint()
        {
            // The default is an empty egsvzl XML document, so each sjb row carries parseable XML
            // from the start.
            return """
                        ALTER TABLE [dbo].[sjb] ADD CONSTRAINT DF_sjb_egsxml 
                        DEFAULT '<?xml version="1.0" encoding="utf-16"?><egsvzl />' FOR [egsxml]
                        GO
                    """;
        }

        /// <summary>
        /// usrrol joins user and rol by id. USER is a reserved word in T-SQL, so the table name
        /// must stay bracketed as [user].
        /// </summary>
        private static string UsrRolConstraint()
        {
            return """
                        ALTER TABLE [dbo].[usrrol] ADD 
                          CONSTRAINT [FK_usrrol_user] FOREIGN KEY ([usrid]) REFERENCES [dbo].[user] ([id]),
                          CONSTRAINT [FK_usrrol_rol]  FOREIGN KEY ([rolid]) REFERENCES [dbo].[rol] ([id])
                        GO
                    """;
        }

        /// <summary>
        /// The script is a single EXEC with no GO, so it runs as one batch.
        /// </summary>
        private static string Applicatie
        {
            // The application is registered with id 1. Every appid = 1 in the seed scripts below
            // depends on this value.
            get { return @"EXEC schrijfApp 1, 'IXTAVO-TRAD', 'Applicatie voor het maken van begrotingen'"; }
        }

        /// <summary>
        /// Loads five code-list scripts from MSSQL.SqlResources in a fixed order. Each resource
        /// string is passed to Sql as it stands, so any GO lines inside it split batches in the
        /// same way as in the inline scripts.
        /// </summary>
        private static void Codes(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.Sql(MSSQL.SqlResources.CodesAdmi01);
            migrationBuilder.Sql(MSSQL.SqlResources.CodesAdmi02);
            migrationBuilder.Sql(MSSQL.SqlResources.CodesKen);
            migrationBuilder.Sql(MSSQL.SqlResources.CodesMiddel);
            migrationBuilder.Sql(MSSQL.SqlResources.CodesStabu);
        }

        private static string FunctieGroepen
        {
            get
            {
                return
                """
                    DECLARE @dummyId int
                    EXEC schrijfFunGroep @dummyId, 1, 'Autorisat',    'Autorisatie'
                    GO
                    DECLARE @dummyId int
                    EXEC schrijfFunGroep @dummyId, 1, 'Functie',      'Functie'
                    GO
                """;
            }
        }

        private static string Functies
        {
            get
            {
                return
                """
                    BEGIN
                    DECLARE @dummyId int
                    DECLARE @groep int

                    -- Autorisatie
                    SET @groep  = (select id from fungroep where cd = 'Autorisat' and appid = 1)
                    EXEC schrijfFunctie @dummyId, 1, '1000', @groep, 'Autorisatie', 'A'
                    -- Functie
                    SET @groep  = (select id from fungroep where cd = 'Functie' and appid = 1)
                    EXEC schrijfFunctie @dummyId, 1, '2371', @groep, 'Begrotingsmodellen', 'A' 
                    EXEC schrijfFunctie @dummyId, 1, '2372', @groep, 'Meetstaatmodellen', 'A' 
                    EXEC schrijfFunctie @dummyId, 1, '2610', @groep, 'Actualiseren in project', 'A'
                    EXEC schrijfFunctie @dummyId, 1, '2611', @groep, 'Samenvoegen in project', 'A'
                    END
                    GO
                """;
            }
        }

        /// <summary>
        /// Inserts folder rows with explicit mapid values 2 to 6. The row with mapid 2 has prtid 1,
        /// and the other four have prtid 2, so they sit under it. Each insert runs as its own
        /// batch.
        /// </summary>
        private static string MapData
        {
            get
            {
                return
                """
                    INSERT INTO dbo.map(mapid, prtid, nme) VALUES (2, 1,'Ixtavo');
                    GO
                    
                    INSERT INTO dbo.map(mapid, prtid, nme) VALUES (3, 2,'Projecten');
                    GO
                    
                    INSERT INTO dbo.map(mapid, prtid, nme) VALUES (4, 2,'Referentiebegrotingen');
                    GO
                    
                    INSERT INTO dbo.map(mapid, prtid, nme) VALUES (5, 2,'Basisbegrotingen');
                    GO
                    
                    INSERT INTO dbo.map(mapid, prtid, nme) VALUES (6, 2,'Begrotingen');
                    GO
                """;
            }
        }

        private static void KoptekstenVoetteksten(MigrationBuilder migrationBuilder)
        {
            // The headers and footers come from embedded SQL resources and run in this order. If a
            // later script refers to rows from an earlier one, the order must stay the same.
            migrationBuilder.Sql(MSSQL.SqlResources.KopvoetRAW);
            migrationBuilder.Sql(MSSQL.SqlResources.KopvoetIxtavoMJOB);
            migrationBuilder.Sql(MSSQL.SqlResources.KopvoetIxtavo);
        }

        private static void Opmaken(MigrationBuilder migrationBuilder, bool isCalculerenVoorBouw)
        {
            // The construction edition (isCalculerenVoorBouw true) loads OpmakenBegrotingICvB. Any
            // other value loads OpmakenBegrotingICvIT. Exactly one of the two begroting layouts is
            // ever seeded.
            migrationBuilder.Sql(isCalculerenVoorBouw ? MSSQL.SqlResources.OpmakenBegrotingICvB : MSSQL.SqlResources.OpmakenBegrotingICvIT);
            migrationBuilder.Sql(MSSQL.SqlResources.OpmakenMeetstaatmodellen);
            migrationBuilder.Sql(MSSQL.SqlResources.OpmakenOverige);
        }
    }
}
