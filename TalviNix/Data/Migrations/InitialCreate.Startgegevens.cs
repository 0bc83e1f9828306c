/*
 * Supplies seed data for the InitialCreate migration as three T-SQL scripts, each returned by a
 * static, read-only property of this partial class. The scripts fill a table of model definitions
 * (mdl), the columns of each model (mmk), and a currency table (valuta). The mid values link the
 * two model tables: each mdl row has a mid, and the mmk rows with the same mid are that model's
 * columns. In the model scripts every INSERT is followed by GO, which is a batch separator
 * understood by SQL Server tools rather than a T-SQL statement.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TalviNix.Data.Migrations
{
    public partial class InitialCreate : Migration
    {
        /// <summary>
        /// Column rows for models 1, 2 and 3, all with docid 0. Within a model, mki orders the
        /// columns, and fml holds a formula in the application's own syntax:
        /// als/Als(condition;then;else). For model 1, Totaal is 0 when the six input columns sum to
        /// 0. Otherwise it is the product of the nietnul terms. For model 2, Aantal is the only
        /// factor not wrapped in nietnul. For model 3, Subtotaal's nested als chain gives 0 only
        /// when Stuks, Breedte, Lengte, Hoogte and Formule all test as 0. Every other branch yields
        /// the same product. Vrij and Variabele do not appear in it.
        /// </summary>
        private static string MmkData => @"
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 5, N'Omschrijving', N'Abc', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 7, N'Ruimte_naam', N'Abc', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 8, N'Aantal', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 10, N'Lengte', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 12, N'Hoogte', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 14, N'Breedte', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 16, N'Factor_1', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 18, N'Factor_2', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 1, 20, N'Totaal', N'FJ1', N'', N'Als(Aantal+Lengte+Hoogte+Breedte+Factor_1+Factor_2=0;0;nietnul(Aantal)*nietnul(Lengte)*nietnul(Hoogte)*nietnul(Breedte)*nietnul(Factor_1)*nietnul(Factor_2))')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 5, N'Omschrijving', N'Abc', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 7, N'Code', N'Abc', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 8, N'Lengte', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 10, N'Breedte', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 12, N'Hoogte', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 14, N'Factor', N'IN0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 16, N'Totaal', N'FJ1', N'', N'Aantal*nietnul(Lengte)*nietnul(Breedte)*nietnul(Hoogte)*nietnul(Factor)')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 2, 18, N'Aantal', N'IJ0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 5, N'Omschrijving', N'Abc', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 6, N'Lengte', N'IN0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 8, N'Breedte', N'IN0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 10, N'Hoogte', N'IN0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 12, N'Stuks', N'IN0', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 14, N'Formule', N'CN1', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 16, N'Subtotaal', N'FJ2', N'', N'als(Stuks=0;als(Breedte=0;als(Lengte=0;als(Lengte=0;als(Hoogte=0;als(Formule=0;0;Nietnul(Stuks)*Nietnul(Lengte)*Nietnul(Breedte)*Nietnul(Hoogte)*Nietnul(Formule));Nietnul(Stuks)*Nietnul(Lengte)*Nietnul(Breedte)*Nietnul(Hoogte)*Nietnul(Formule));Nietnul(Stuks)*Nietnul(Lengte)*Nietnul(Breedte)*Nietnul(Hoogte)*Nietnul(Formule));Nietnul(Stuks)*Nietnul(Lengte)*Nietnul(Breedte)*Nietnul(Hoogte)*Nietnul(Formule));Nietnul(Stuks)*Nietnul(Lengte)*Nietnul(Breedte)*Nietnul(Hoogte)*Nietnul(Formule));Nietnul(Stuks)*Nietnul(Lengte)*Nietnul(Breedte)*Nietnul(Hoogte)*Nietnul(Formule))')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 18, N'Vrij', N'CN1', N'', N'')
            GO
            INSERT [dbo].[mmk] ([docid], [mid], [mki], [nme], [dla], [msk], [fml]) 
            VALUES (0, 3, 20, N'Variabele', N'IN0', N'', N'')
            GO
        ";

        /// <summary>
        /// Model header rows with mid 1 to 3, matching the mid groups in MmkData, so both scripts
        /// must keep the same mid values for the columns to attach to a model. The text in tlt for
        /// model 2 states the rule its Totaal formula encodes: without an Aantal value the line is
        /// not calculated.
        /// </summary>
        private static string ModellenData => @"
            INSERT [dbo].[mdl] ([docid], [mid], [nme], [oms], [tlt], [url], [sgk], [pom], [dtm]) 
            VALUES (0, 1, N'CUF-XML', N'CUF-XML hoeveelhedenstaat', N'Dit meetstaatmodel wordt gebruikt voor de import van de hoeveelhedenstaat in een CUF-XML begroting naar de meetstaat van de betreffende TRAD begrotingsregel.', N'', 20, N'Standaard', N'2016-03-29T13:10:59')
            GO
            INSERT [dbo].[mdl] ([docid], [mid], [nme], [oms], [tlt], [url], [sgk], [pom], [dtm]) 
            VALUES (0, 2, N'TRAD6', N'Trad6 basis meetstaatmodel', N'Dit is het meest eenvoudige maar ook het meest gebruikte meetstaatmodel. De kolom Aantal moet een waarde hebben anders wordt de regel niet berekend, voor de overige kolommen geldt dat niet.', N'', 16, N'Standaard', N'2016-03-29T13:11:11')
            GO
            INSERT [dbo].[mdl] ([docid], [mid], [nme], [oms], [tlt], [url], [sgk], [pom], [dtm]) 
            VALUES (0, 3, N'TRAD7', N'Trad7 basis meetstaatmodel met celformule', N'Dit is een meetstaatmodel met gebruik van een variabele en celformules voor algemeen gebruik. Er zijn geen voorwaarden dat bepaalde kolmmen gevuld moeten zijn om het totaal van de regel te berekenen.', N'', 16, N'Standaard', N'2016-03-29T13:11:21')
            GO
        ";

        /// <summary>
        /// A single currency row with koers 1. Unlike the model scripts, it uses INSERT INTO
        /// without the dbo schema, has no trailing GO, and uses plain string literals instead of
        /// N-prefixed ones. The @ verbatim string keeps the leading newline and indentation as part
        /// of the script text.
        /// </summary>
        private static string ValutaData => @"
            INSERT INTO valuta (vlt, oms, teken, koers, datum) 
            VALUES ('EUR', 'Euro', '€', 1,'20020101')
        ";

    }
}
