/*
 * Builds the SQL Server DDL for the InitialCreate migration as T-SQL scripts held in verbatim
 * strings, one private static method per table plus the user-defined table types. Each method only
 * returns text and shares no state with the others. CreateTypes shows how such strings are used:
 * it hands each one to migrationBuilder.Sql, which records a separate SQL operation that runs, in
 * the order added, when the migration is applied. Some scripts refer to other tables through
 * foreign keys, so those tables must already exist when such a script runs.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.Migrations
{
    public partial class InitialCreate : Migration
    {
        /// <summary>
        /// Returns the script for mmk, keyed on the triple (docid, mid, mki), so one docid and mid
        /// pair can hold many rows that differ only in mki. mki is a smallint, which limits it to
        /// -32768 through 32767. An insert outside that range fails, as does one that repeats an
        /// existing triple, because IGNORE_DUP_KEY is OFF.
        /// </summary>
        private static string Mmk()
        {
        return @"
                CREATE TABLE [dbo].[mmk](
                  [docid] [int] NOT NULL,
                  [mid] [int] NOT NULL,
                  [mki] [smallint] NOT NULL,
                  [nme] [nvarchar](38) NULL,
                  [dla] [nvarchar](3) NULL,
                  [msk] [nvarchar](38) NULL,
                  [fml] [nvarchar](max) NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [mid] ASC,
                  [mki] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";
        }
        /// <summary>
        /// Returns the script for mmv, whose key includes the NOT NULL name column nme, so each
        /// docid and mid pair holds at most one row per name. wde is decimal(16, 5): 11 digits
        /// before the point and 5 after, so 1234.567891 is stored as 1234.56789.
        /// </summary>
        private static string Mmv()
        {
return @"
               CREATE TABLE [dbo].[mmv](
                  [docid] [int] NOT NULL,
                  [mid] [int] NOT NULL,
                  [nme] [nvarchar](38) NOT NULL,
                  [oms] [nvarchar](50) NULL,
                  [wde] [decimal](16, 5) NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [mid] ASC,
                  [nme] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY] 
            ";
        }
        /// <summary>
        /// Returns the script for msk. Its key is only (docid, kid), so mstid, klmid, rglid and
        /// docintid are attributes of that pair. Two rows with the same docid and kid but different
        /// mstid are rejected as duplicates.
        /// </summary>
        private static string Msk()
        {
        return @"
                CREATE TABLE [dbo].[msk](
                  [docid] [int] NOT NULL,
                  [mstid] [int] NOT NULL,
                  [kid] [int] NOT NULL,
                  [klmid] [int] NOT NULL,
                  [rglid] [int] NOT NULL,
                  [docintid] [int] NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [kid] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";
        }
        /// <summary>
        /// Returns the script for mst, keyed on (docid, mstid), with a required mstxml text of
        /// unlimited length. mstxml compares case-insensitively because of its Latin1_General_CI_AS
        /// collation.
        /// </summary>
        private static string Mst()
        {
        return @"
                CREATE TABLE [dbo].[mst](
                  [docid] [int] NOT NULL,
                  [mstid] [int] NOT NULL,
                  [mdlid] [int] NOT NULL,
                  [oms] [nvarchar](max) NULL,
                  [opm] [nvarchar](20) NULL,
                   [mstxml] NVARCHAR(MAX) COLLATE Latin1_General_CI_AS  NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [mstid] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";
        }
        /// <summary>
        /// Returns the script for mtn, which declares no primary key or unique constraint, so the
        /// database accepts repeated docid, mtnid or mtnguid values. mtnguid is NOT NULL with no
        /// default, so every insert must supply a GUID. schaalx and schaaly follow the same
        /// decimal(16, 5) range as the other amount columns.
        /// </summary>
        private static string Mtn()
        {
        return @"
                CREATE TABLE [dbo].[mtn](
                   [docid] [int] NOT NULL,
                   [mtnid] [int] NOT NULL,
                   [schaalx] [decimal](16, 5) NOT NULL,
                   [schaaly] [decimal](16, 5) NOT NULL,
                   [provider] [nchar](3) NULL,
                   [mtnxml] [nvarchar](MAX) COLLATE Latin1_General_CI_AS NOT NULL,
                   [mtnguid] [uniqueidentifier] NOT NULL
                ) ON [PRIMARY]
            ";
        }
        /// <summary>
        /// Returns the script for ofs, whose ofsid is an IDENTITY(1,1) key: the server assigns 1,
        /// 2, 3 and so on, and inserts leave the column out. onsid and oftid are nullable ints with
        /// no foreign key declared here, so the database does not check that they match existing
        /// rows.
        /// </summary>
        private static string Ofs()
        {
        return @"
                CREATE TABLE [dbo].[ofs](
                  [ofsid] [int] IDENTITY(1,1) NOT NULL,
                  [prijs] [decimal](16, 5) NOT NULL,
                  [ingind] [int] NOT NULL,
                  [incind] [int] NOT NULL,
                  [opm] [nvarchar](254) NULL,
                  [onsid] [int] NULL,
                  [oftid] [int] NULL,
                 CONSTRAINT [PK_ofs] PRIMARY KEY CLUSTERED 
                (
                  [ofsid] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";

        }
        /// <summary>
        /// Returns the script for oft, also keyed by an IDENTITY(1,1) id. totaal and oind are NOT
        /// NULL without defaults, so an insert must give both even when datum, naam and ondid are
        /// left NULL.
        /// </summary>
        private static string Oft()
        {
        return @"
                CREATE TABLE [dbo].[oft](
                  [oftid] [int] IDENTITY(1,1) NOT NULL,
                  [datum] [datetime] NULL,
                  [naam] [nvarchar](50) NULL,
                  [oind] [int] NOT NULL,
                  [opm] [nvarchar](254) NULL,
                  [ondid] [int] NULL,
                   [totaal] [decimal](16, 5) NOT NULL,
                 CONSTRAINT [PK_oft] PRIMARY KEY CLUSTERED 
                (
                  [oftid] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";

        }
        /// <summary>
        /// Returns the script for ond, keyed by the IDENTITY column ondid under the constraint name
        /// PK_onde. usr, totaal, inkbedr, hvh, rglnr and oftind are NOT NULL with no defaults, so
        /// each insert has to provide them. usr accepts at most 22 characters.
        /// </summary>
        private static string Ond()
        {
        return @"
                CREATE TABLE [dbo].[ond](
                  [ondid] [int] IDENTITY(1,1) NOT NULL,
                  [cd] [nvarchar](50) NULL,
                  [rglnr] [int] NOT NULL,
                  [oms] [nvarchar](254) NULL,
                  [enh] [nvarchar](20) NULL,
                  [hvh] [decimal](16, 5) NOT NULL,
                  [naam] [nvarchar](50) NULL,
                  [oftind] [int] NOT NULL,
                  [inkbedr] [decimal](16, 5) NOT NULL,
                  [prjid] [int] NULL,
                    [totaal] [decimal](16, 5) NOT NULL,
                    [usr] [nvarchar](22) NOT NULL
                    CONSTRAINT [PK_onde] PRIMARY KEY CLUSTERED 
                    (
                      [ondid] ASC
                    )
                    WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";
        }
        /// <summary>
        /// Returns the script for ons plus a foreign key to ktp on the pair (docid, ktpid). Because
        /// this script references ktp, ktp with a key on that pair must exist before it runs. The
        /// GO lines split it into separate batches: EF Core's SQL Server generator breaks a Sql
        /// operation at lines that hold only GO.
        /// </summary>
        private static string Ons()
        {
        return @"
                CREATE TABLE [dbo].[ons](
                  [onsid] [int] IDENTITY(1,1) NOT NULL,
                  [cd] [nvarchar](50) NULL,
                  [rglnr] [int] NOT NULL,
                  [stk] [nchar](1) NULL,
                  [enh] [nvarchar](20) NULL,
                  [oms] [nvarchar](254) NULL,
                  [hvh] [decimal](16, 5) NOT NULL,
                  [prijs] [decimal](16, 5) NOT NULL,
                  [ondid] [int] NULL,
                  [ktpid] [int] NULL,
                  [docid] [int] NULL,
                  [mamoind] [int] NULL,
                  [eanartcde] [nvarchar](50) NULL,
                  [bstcde] [nvarchar](50) NULL,
                  [bwcarb] [nvarchar](50) NULL,
                  [bwcmta] [nvarchar](50) NULL,
                  [bwcmte] [nvarchar](50) NULL,
                  [bwcoda] [nvarchar](50) NULL,
                  [altcde] [nvarchar](50) NULL,
                  [plncde] [nvarchar](50) NULL,
                  [loccde] [nvarchar](50) NULL,
                   [ondcde] [nvarchar](50) NULL

                 CONSTRAINT [PK_ons] PRIMARY KEY CLUSTERED 
                (
                  [onsid] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
                GO
                ALTER TABLE [dbo].[ons] 
                WITH CHECK ADD  CONSTRAINT [FK_ons_ktp] FOREIGN KEY([docid],[ktpid])
                REFERENCES [dbo].[ktp] ([docid],[ktpid])
                ON DELETE SET NULL
                GO
            ";
        }
        /// <summary>
        /// Returns the script for osp, keyed on (docid, ospid). Its five pct and five bdr columns
        /// share the decimal(16, 5) type, for example 12.5 stored as 12.50000. ulncde is
        /// nvarchar(10), the same width as the ulncde key columns of ulb and ulc, so any value held
        /// in one fits the others.
        /// </summary>
        private static string Osp()
        {
        return @"
                CREATE TABLE [dbo].[osp](
                  [docid] [int] NOT NULL,
                  [ospid] [int] NOT NULL,
                  [cclcde] [nvarchar](50) NULL,
                  [oms] [nvarchar](max) NULL,
                  [pctarb] [decimal](16, 5) NOT NULL,
                  [pctmta] [decimal](16, 5) NOT NULL,
                  [pctmte] [decimal](16, 5) NOT NULL,
                  [pctoda] [decimal](16, 5) NOT NULL,
                  [pctaks] [decimal](16, 5) NOT NULL,
                  [bdrarb] [decimal](16, 5) NOT NULL,
                  [bdrmta] [decimal](16, 5) NOT NULL,
                  [bdrmte] [decimal](16, 5) NOT NULL,
                  [bdroda] [decimal](16, 5) NOT NULL,
                  [bdraks] [decimal](16, 5) NOT NULL,
                    [bwcarb] [nvarchar](50) NULL,
                    [bwcmta] [nvarchar](50) NULL,
                    [bwcmte] [nvarchar](50) NULL,
                    [bwcoda] [nvarchar](50) NULL,
                    [altcde] [nvarchar](50) NULL,
                  [stt] [int] NOT NULL,
                  [ulncde] [nvarchar](10) NULL,
                    [levbtomta] [decimal](16, 5) NOT NULL,
                  [plncde] [nvarchar](50) NULL,
                  [loccde] [nvarchar](50) NULL,
                  [mpt] [decimal](16, 5) NOT NULL,

                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [ospid] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";
        }
        /// <summary>
        /// Returns the script for prj. It creates the table, adds a default for vlt, two foreign
        /// keys to map, and a unique index on cd, split by GO lines into batches. The map table
        /// with a mapid key must already exist when this runs. NOT FOR REPLICATION lets replication
        /// agents insert explicit id values.
        /// </summary>
        private static string Prj()
        {
        return @"
                CREATE TABLE [dbo].[prj](
                  [mapid] [int] NOT NULL,
                  [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL,
                  [cd] [nvarchar] (12) COLLATE Latin1_General_CI_AS NOT NULL,
                  [oms] [nvarchar] (254) COLLATE Latin1_General_CI_AS NULL,
                  [bgrmapid] [int] NULL,
                  [prjdatum] [datetime] NULL,
                  [vlt] [nvarchar] (5) COLLATE Latin1_General_CI_AS NOT NULL,
                  [offvrs] [nvarchar] (12) COLLATE Latin1_General_CI_AS NULL,
                  [offdatum] [datetime] NULL,
                  [totbgrid] [int] NULL,                                       
                PRIMARY KEY CLUSTERED 
                (
                  [id] ASC
                )
                WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]) ON [PRIMARY]

                ALTER TABLE [dbo].[prj] ADD 
                     CONSTRAINT [DF_prj_vlt] DEFAULT ('EUR') FOR [vlt]
                GO

                ALTER TABLE [dbo].[prj] ADD 
                  CONSTRAINT [FK_prj_map] FOREIGN KEY ( [mapid] ) REFERENCES [dbo].[map] ( [mapid] )
                GO

                ALTER TABLE [dbo].[prj] ADD 
                  CONSTRAINT [FK_prj_bgrmap] FOREIGN KEY ( [bgrmapid] ) REFERENCES [dbo].[map] ( [mapid] )
                GO

                CREATE UNIQUE INDEX [IX_PrjCode] ON [dbo].[prj]
                  ([cd])
                GO
            ";
        }
        /// <summary>
        /// Returns the script for stu, keyed on (docid, rglnr), so each document holds one row per
        /// rglnr. tpe is required and holds at most 3 characters.
        /// </summary>
        private static string Stu()
        {
        return @"
                CREATE TABLE [dbo].[stu](
                  [docid] [int] NOT NULL,
                  [rglnr] [int] NOT NULL,
                  [tpe] [nvarchar](3) NOT NULL,
                  [rglid] [int] NOT NULL,
                  [prtid] [int] NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [rglnr] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";

        }
        /// <summary>
        /// Returns the script for ulb, keyed on the document and its ulncde code. Both bdr and
        /// totuur are required decimals with 5 decimal places.
        /// </summary>
        private static string Ulb()
        {
        return @"
                CREATE TABLE [dbo].[ulb](
                  [docid] [int] NOT NULL,
                  [ulncde] [nvarchar](10) NOT NULL,
                  [oms] [nvarchar](38) NULL,
                  [bdr] [decimal](16, 5) NOT NULL,
                  [totuur] [decimal](16, 5) NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [ulncde] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";

        }
        /// <summary>
        /// Returns the script for ulc. Its key (docid, eltid, ulncde) allows one totuur value per
        /// code for each eltid within a document.
        /// </summary>
        private static string Ulc()
        {
        return @"
                CREATE TABLE [dbo].[ulc](
                  [docid] [int] NOT NULL,
                  [eltid] [int] NOT NULL,
                  [ulncde] [nvarchar](10) NOT NULL,
                  [totuur] [decimal](16, 5) NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [eltid] ASC,
                  [ulncde] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";

        }
        /// <summary>
        /// Returns the script for vzp, keyed on (docid, eltid, vzpid), where vzpid is a required
        /// text of at most 2 characters. All 21 amount columns are decimal(16, 5) NOT NULL with no
        /// defaults. An insert must therefore supply every one of them, even when the value is
        /// zero.
        /// </summary>
        private static string Vzp()
        {
        return @"
                CREATE TABLE [dbo].[vzp](
                  [docid] [int] NOT NULL,
                  [vzpid] [nvarchar](2) NOT NULL,
                  [ntobto] [nvarchar](3) NOT NULL,
                  [totuur] [decimal](16, 5) NOT NULL,
                  [ntoarb] [decimal](16, 5) NOT NULL,
                  [ntomta] [decimal](16, 5) NOT NULL,
                  [ntomte] [decimal](16, 5) NOT NULL,
                  [ntooda] [decimal](16, 5) NOT NULL,
                  [ntotot] [decimal](16, 5) NOT NULL,
                  [btoarb] [decimal](16, 5) NOT NULL,
                  [btomta] [decimal](16, 5) NOT NULL,
                  [btomte] [decimal](16, 5) NOT NULL,
                  [btooda] [decimal](16, 5) NOT NULL,
                  [btotot] [decimal](16, 5) NOT NULL,
                  [eltid] [int] NOT NULL,
                   [bgharb] [decimal](16, 5) NOT NULL,
                   [bghmta] [decimal](16, 5) NOT NULL,
                   [bghmte] [decimal](16, 5) NOT NULL,
                   [bghoda] [decimal](16, 5) NOT NULL,
                   [bghtot] [decimal](16, 5) NOT NULL,
                   [bglarb] [decimal](16, 5) NOT NULL,
                   [bglmta] [decimal](16, 5) NOT NULL,
                   [bglmte] [decimal](16, 5) NOT NULL,
                   [bgloda] [decimal](16, 5) NOT NULL,
                   [bgltot] [decimal](16, 5) NOT NULL,
                PRIMARY KEY CLUSTERED 
                (
                  [docid] ASC,
                  [eltid] ASC,
                  [vzpid] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]
            ";

        }

        /// <summary>
        /// Returns the script for app. Its id is a plain int, not an identity, so callers choose
        /// the value, and a repeated id breaks the primary key. The T-SQL line comments inside the
        /// string travel to the server and are ignored there.
        /// </summary>
        private static string App()
        { return @"
            CREATE TABLE [dbo].[app] (
	            [id] [int] NOT NULL ,  -- applicatie-ID of prognr
	            [nme] [nvarchar] (30) COLLATE Latin1_General_CI_AS NOT NULL ,  -- naam van de applicatie
	            [oms] [nvarchar] (50) COLLATE Latin1_General_CI_AS NOT NULL  -- omschrijving
                PRIMARY KEY ([id])
            )
            GO
        ";

        }

        /// <summary>
        /// Returns the script for autobjrol, which declares no primary key or unique constraint, so
        /// the same appid, rolid and objid combination can be stored more than once. When an insert
        /// omits objtype, the named default fills it with R.
        /// </summary>
        private static string Autobjrol() { return @"
            CREATE TABLE [dbo].[autobjrol](
              [id] [int] IDENTITY(1,1) NOT FOR REPLICATION NOT NULL,
              [appid] [int] NOT NULL,
              [rolid] [int] NOT NULL,
              [objid] [int] NOT NULL,
              [objtype] [nchar](1) COLLATE Latin1_General_CI_AS NOT NULL CONSTRAINT [DF_autobjrol_objtype]  DEFAULT (N'R')
              )
            GO
        "; }

        /// <summary>
        /// Returns the script for cache, keyed on (appid, key); key is bracketed because KEY is a
        /// reserved word in T-SQL. A second write of the same appid and key fails as a duplicate
        /// rather than replacing the row. crtd is required, with no default.
        /// </summary>
        private static string Cache() { return @"
            CREATE TABLE [dbo].[cache] (
                [appid][int] NOT NULL,
                [key] [nvarchar] (20) COLLATE Latin1_General_CI_AS NOT NULL,
                [val] [nvarchar] (MAX) COLLATE Latin1_General_CI_AS NOT NULL ,
                [crtd] [datetime] NOT NULL
                PRIMARY KEY(appid, [key])
            )
            GO
            "; }

        /// <summary>
        /// Returns the script for cds, whose IDENTITY id is its clustered key. Every other column
        /// is nullable. Unlike most scripts here it names no ON [PRIMARY] filegroup, so the table
        /// goes to the database's default filegroup.
        /// </summary>
        private static string Cds()
        {
        return @"
            CREATE TABLE [dbo].[cds](
                [srt] [nvarchar](10) NULL,
                [cat] [nvarchar](20) NULL,
                [oms] [nvarchar](50) NULL,
                [cde] [nvarchar](50) NULL,
                [id] [int] IDENTITY(1,1) NOT NULL,
            CONSTRAINT [PK_cds] PRIMARY KEY CLUSTERED 
            (
                  [id] ASC
            )
            WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON)
            )
        ";
        }

        /// <summary>
        /// Returns the script for functie. PRIMARY KEY without CLUSTERED becomes clustered by
        /// default in SQL Server, since the table has no other clustered index. fungrpid is
        /// nullable, so a row need not belong to a group. No foreign key to fungroep is declared.
        /// </summary>
        private static string Functie() { return @"
            CREATE TABLE [dbo].[functie] (
              [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [appid] [int] NOT NULL, -- applicatie-ID
              [cd] [nvarchar] (10) COLLATE Latin1_General_CI_AS NOT NULL , -- code
              [fungrpid] [int] NULL , -- ID van functiegroep
              [oms] [nvarchar] (50) COLLATE Latin1_General_CI_AS NOT NULL , -- omschrijving
              [mdl] [nvarchar] (10) COLLATE Latin1_General_CI_AS NOT NULL   -- (commerciële) module
                    PRIMARY KEY ([id])
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for fungroep, an identity-keyed table whose cd is not declared
        /// unique. Two groups in the same application may therefore share a code.
        /// </summary>
        private static string Fungroep() { return @"
            CREATE TABLE [dbo].[fungroep] (
              [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [appid] [int] NOT NULL, -- applicatie-ID
              [cd] [nvarchar] (10) COLLATE Latin1_General_CI_AS NOT NULL ,  -- code
              [oms] [nvarchar] (50) COLLATE Latin1_General_CI_AS NOT NULL  -- omschrijving
                    PRIMARY KEY ([id])
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for funrol, an identity-keyed link table. Nothing declares (funid,
        /// rolid) unique, so the same pairing can be stored twice.
        /// </summary>
        private static string Funrol() { return @"
            CREATE TABLE [dbo].[funrol] (
              [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [funid] [int] NOT NULL ,  -- ID van functie
              [rolid] [int] NOT NULL   -- ID van rol
                    PRIMARY KEY ([id])
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for rapport. nme and pth accept up to 255 characters and are
        /// required, while hfdrpt is the only nullable column.
        /// </summary>
        private static string Rapport() { return @"
        CREATE TABLE [dbo].[rapport] (
            [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
            [appid] [int] NOT NULL, -- applicatie-ID
            [nme] [nvarchar] (255) COLLATE Latin1_General_CI_AS NOT NULL ,  -- naam
            [pth] [nvarchar] (255) COLLATE Latin1_General_CI_AS NOT NULL , -- pad
            [hfdrpt] [nvarchar] (255) COLLATE Latin1_General_CI_AS NULL --hoofdrapport. null: geen subrapport
                PRIMARY KEY ([id])
        )
        GO
        "; }

        /// <summary>
        /// Returns the script for rol. The three one-character flags are char(1), so a stored value
        /// is always padded to one character. Nothing restricts them to particular letters.
        /// </summary>
        private static string Rol() { return @"
            CREATE TABLE [dbo].[rol] (
              [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [appid] [int] NOT NULL, -- applicatie-ID
              [oms] [nvarchar] (50) COLLATE Latin1_General_CI_AS NOT NULL ,  -- omschrijving
              [bdr] [char] (1) COLLATE Latin1_General_CI_AS NOT NULL ,  -- bedragen inzien J/N
              [vw] [char] (1) COLLATE Latin1_General_CI_AS NOT NULL,  -- view: alleen lezen J/N
              [stn] [char] (1) COLLATE Latin1_General_CI_AS NOT NULL  -- standaard: standaard (gast...) rol J/N
  
                    PRIMARY KEY ([id])
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for rptrol, an identity-keyed link table. Unlike the other builders
        /// this method is public, so code outside the class can read the script too.
        /// </summary>
        public static string RptRol() { return @"
            CREATE TABLE [dbo].[rptrol] (
              [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [rptid] [int] NOT NULL ,  -- ID van rapport
              [rolid] [int] NOT NULL   -- ID van rol
                    PRIMARY KEY ([id])
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for sjb. nme uses Latin1_General_CS_AS, a case-sensitive collation,
        /// so Report and report count as different names, while oms, tblsrt, tblnme and egsxml
        /// compare case-insensitively. No unique constraint covers (docid, nme).
        /// </summary>
        private static string Sjb() { return @"
            CREATE TABLE [dbo].[sjb] (
              [sjbid] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [docid] [int] NOT NULL ,
              [nme] [nvarchar] (20) COLLATE Latin1_General_CS_AS NOT NULL ,
              [oms] [nvarchar] (200) COLLATE Latin1_General_CI_AS NOT NULL ,
              [tblsrt] [nvarchar] (3) COLLATE Latin1_General_CI_AS NOT NULL ,
              [tblnme] [nvarchar] (20) COLLATE Latin1_General_CI_AS NOT NULL ,
              [snt] [int] NOT NULL ,
               [egsxml] [nvarchar] (MAX) COLLATE Latin1_General_CI_AS NOT NULL
              PRIMARY KEY (sjbid)
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for the user table, which must be bracketed because USER is a
        /// reserved word in T-SQL. Every query against it has to keep the brackets too.
        /// </summary>
        private static string User() { return @"
            CREATE TABLE [dbo].[user] (
              [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [nme] [nvarchar] (50) COLLATE Latin1_General_CI_AS NOT NULL,   -- naam van Windows-account
              [oms] [nvarchar] (50) COLLATE Latin1_General_CI_AS NOT NULL   -- nadere aanduiding van de gebruiker
                    PRIMARY KEY ([id])
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for usrrol, an identity-keyed link table. Like funrol, it does not
        /// stop the same pairing from being stored twice.
        /// </summary>
        private static string UsrRol() { return @"
            CREATE TABLE [dbo].[usrrol] (
              [id] [int] IDENTITY (1, 1) NOT FOR REPLICATION  NOT NULL ,
              [usrid] [int] NOT NULL ,  -- ID van user
              [rolid] [int] NOT NULL  -- ID van rol
                    PRIMARY KEY ([id])
            )
            GO
        "; }

        /// <summary>
        /// Returns the script for valuta, keyed on the currency code vlt. The code is nvarchar(5),
        /// the same width as prj.vlt. koers is decimal(14, 5), allowing 9 digits before the point,
        /// so 1.2345678 is stored as 1.23457. datum is text of at most 8 characters, not a date
        /// type.
        /// </summary>
        private static string Valuta() { return @"
            CREATE TABLE [dbo].[valuta](
                [vlt] [nvarchar](5) COLLATE Latin1_General_CI_AS NOT NULL,
                [teken] [nvarchar](5) COLLATE Latin1_General_CI_AS NOT NULL,
                [koers] [decimal](14, 5) NOT NULL,
                [datum] [nvarchar](8) COLLATE Latin1_General_CI_AS NULL,
                [oms] [nvarchar](50) COLLATE Latin1_General_CI_AS NOT NULL,
                CONSTRAINT [PK_Valuta] PRIMARY KEY CLUSTERED 
                (
                  [vlt] ASC
                ) WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
            )
            GO
        "; }

        /// <summary>
        /// Registers each user-defined table type as its own SQL operation, in the listed order.
        /// CREATE TYPE fails when the type already exists, so this must run once, before any
        /// procedure that takes one of these types as a parameter.
        /// </summary>
        private static void CreateTypes(MigrationBuilder migrationBuilder)
        {
            // Each call adds a separate operation, so a failing script stops the migration at that
            // point, and the later types are not created.
            migrationBuilder.Sql(UDTCmt());
            migrationBuilder.Sql(UDTCmtVw());
            migrationBuilder.Sql(UDTElt());
            migrationBuilder.Sql(UDTEltVw());
            migrationBuilder.Sql(UDTKtp());
            migrationBuilder.Sql(UDTKtpVw());
            migrationBuilder.Sql(UDTMid());
            migrationBuilder.Sql(UDTMidVw());
            migrationBuilder.Sql(UDTStu());
            migrationBuilder.Sql(UDTUlb());
            migrationBuilder.Sql(UDTUlc());
            migrationBuilder.Sql(UDTVzp());
        }

        /// <summary>
        /// Returns the script for the UDTCmt table type. It can be passed as a READONLY
        /// table-valued parameter, so a caller can send many rows in one call. SQL Server cannot
        /// alter a table type in place, so changing its columns means dropping and re-creating it
        /// along with whatever uses it.
        /// </summary>
        private static string UDTCmt()
        {
        return @"
                CREATE TYPE [dbo].[UDTCmt] AS TABLE
                (
                  [docid] [int] NOT NULL,
                  [cmtid] [int] NOT NULL,
                  [cclcde] [nvarchar](50) NULL,
                  [txt] [nvarchar](max) NULL,
                  [stt] [int] NOT NULL,
                  [plncde] [nvarchar](50) NULL,
                  [loccde] [nvarchar](50) NULL
                );
            ";
        }
        /// <summary>
        /// Returns the script for UDTCmtVw, a one-column table type that carries only cmtid values,
        /// for example a list of ids passed to a query in a single parameter. Its column is NOT
        /// NULL, so a null id in the list is rejected.
        /// </summary>
        private static string UDTCmtVw()
        {
        return @"
                CREATE TYPE [dbo].[UDTCmtVw] AS TABLE
                (
                  [cmtid] [int] NOT NULL
                )
            ";
        }
    }
}
