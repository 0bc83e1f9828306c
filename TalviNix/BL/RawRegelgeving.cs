using System;
using System.Text.RegularExpressions;

namespace TalviNix.BL;

/// <summary>Reads the RAW rules an estimate follows from its RAW data (contract form and year version texts).</summary>
public static class RawRegelgeving
{
    /// <summary>Empty is Onbepaald; a form naming 2005 is Raw2005; any other form is Overig.</summary>
    public static RawContractVorm GetRawContractVorm(string contractvorm)
    {
        string tekst = (contractvorm ?? string.Empty).Trim();
        if (tekst.Length == 0)
        {
            return RawContractVorm.Onbepaald;
        }

        return tekst.IndexOf("2005", StringComparison.Ordinal) >= 0 ? RawContractVorm.Raw2005 : RawContractVorm.Overig;
    }

    /// <summary>The year in the year version text (e.g. "2020" or "RAW 2020"); Onbekend without one.</summary>
    public static RawJaarversie GetRawJaarversie(string jaarversie)
    {
        Match jaar = Regex.Match(jaarversie ?? string.Empty, @"\d{4}");
        return jaar.Success ? (RawJaarversie)int.Parse(jaar.Value) : RawJaarversie.Onbekend;
    }
}
