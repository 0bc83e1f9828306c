using System;
using System.Collections.Generic;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// The units of measure of INSBOU article data (2BA), UN/ECE Recommendation 20 codes, as the
    /// unit of an estimate line. A code not in the list is kept as it is.
    /// </summary>
    public static class BstImportInsbouEenheid
    {
        private static readonly Dictionary<string, string> s_Eenheden = new(StringComparer.OrdinalIgnoreCase)
        {
            { "PCE", "st" },
            { "EA", "st" },
            { "C62", "st" },
            { "PR", "paar" },
            { "SET", "set" },
            { "MTR", "m" },
            { "MMT", "mm" },
            { "CMT", "cm" },
            { "KMT", "km" },
            { "MTK", "m2" },
            { "MTQ", "m3" },
            { "LTR", "l" },
            { "KGM", "kg" },
            { "GRM", "g" },
            { "TNE", "ton" },
            { "HUR", "uur" },
            { "MIN", "min" },
            { "DAY", "dag" },
        };

        public static string Converteren(string insbouEenheid)
        {
            string code = (insbouEenheid ?? string.Empty).Trim();
            return s_Eenheden.TryGetValue(code, out string? eenheid) ? eenheid : code;
        }
    }
}
