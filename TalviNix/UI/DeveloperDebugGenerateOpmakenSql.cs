/*
 * Turns every template in the FoxPro layout table into one T-SQL batch. Each template becomes an
 * EXEC of schrijfSjb that returns its new id in @sjbId, followed by an EXEC of schrijfEgsXml
 * carrying the template's properties as an XML literal. Generate runs this only when GenerateSql
 * is true, and that property is fixed at false.
 */
using System.Text;
using System;

using TalviNix.BL;
using TalviNix.BL.Brink;


namespace TalviNix.UI
{
    internal static class DeveloperDebugGenerateOpmakenSql
    {
        internal static bool GenerateSql => false;

        internal static void Generate(Data.FoxPro.TabelOpmaakFoxPro opmaakDb)
        {
            if (!GenerateSql) return;
            var testSql = LeesAlleSjablonen(opmaakDb);
        }

        /// <summary>
        /// Doubles single quotes so text fits inside a SQL string literal, e.g. it's becomes it''s;
        /// null stays null, and StringBuilder.Append then adds nothing.
        /// </summary>
        private static string SqlTekst(string waarde) => waarde?.Replace("'", "''");

        private static string LeesAlleSjablonen(Data.FoxPro.TabelOpmaakFoxPro tabelOpmaakDb)
        {
            // Writes one egs element per property row, with id, column, row and value.
            // LeesEigenschap fills these through ref parameters until it returns false, and the
            // table is opened again inside the outer open scope.
            void LeesOpmaakEigenschappen(int sjbId, StringBuilder sb)
            {
                BToegepasteGridEigenschap opm = null;
                var kolom = 0;
                var rij = 0;

                using (tabelOpmaakDb.OpenTabelOpmaakDb(true))
                {
                    while (tabelOpmaakDb.LeesEigenschap(sjbId, ref opm, ref kolom, ref rij))
                    {
                        sb.Append("<egs egsid=\"")
                            .Append((int)opm._Id)
                            .Append("\" klm=\"")
                            .Append(kolom)
                            .Append("\" rij=\"")
                            .Append(rij)
                            .Append("\" wde=\"")
                            .Append(SqlTekst(opm.GeefStringWaarde()))
                            .Append("\" />");
                    }
                }
            }

            using (tabelOpmaakDb.OpenTabelOpmaakDb(true))
            {
                var sjbs = tabelOpmaakDb.LeesAlleSjablonen("**");
                // Sorting fixes the order of templates in the script, using the template type's
                // own comparison.
                sjbs.Sort();
                var sb = new StringBuilder();
                sb.AppendLine("BEGIN");
                sb.AppendLine("DECLARE @sjbId INT;");
                foreach (var sjb in sjbs)
                {
                    sb.Append("EXEC schrijfSjb @sjbId OUTPUT, 0, '")
                        .Append(SqlTekst(sjb.Naam))
                        .Append("', '")
                        .Append(SqlTekst(sjb.Omschrijving))
                        .Append("', '")
                        .Append(sjb.TabelSoort)
                        .Append("', '")
                        .Append(SqlTekst(sjb.TabelNaam))
                        .Append("', ")
                        .Append(sjb.Sneltoets)
                        .Append(';')
                        .AppendLine();
                    // The XML is declared utf-16 and sits inside a quoted SQL literal, so each
                    // value placed in it also passes through SqlTekst.
                    sb.Append("EXEC schrijfEgsXml @sjbId, '<?xml version=\"1.0\" encoding=\"utf-16\"?><egsvzl>");
                    LeesOpmaakEigenschappen(sjb.Id, sb);
                    sb.Append("</egsvzl>';")
                        .AppendLine();
                }
                sb.AppendLine("END;");
                sb.AppendLine("GO");

                return sb.ToString();
            }
        }
    }
}
