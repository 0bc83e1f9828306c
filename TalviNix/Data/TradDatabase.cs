using TalviNix.BL;
using TalviNix.Data.Interfaces;
using static TalviNix.BL.BBegrotingBladFunctie;

namespace TalviNix.Data;

/// <summary>
/// The kind of a tail-sheet line as the stores keep it: the code of its line class (BBgrBldFieCmt
/// "CMT", BBgrBldFieTop "TOP", ...); kinds without a short code keep their name.
/// </summary>
public class TradDatabase : ITradDatabase
{
    private static readonly Dictionary<EFunctieSoort, string> s_Codes = new()
    {
        [EFunctieSoort.Commentaar] = "CMT",
        [EFunctieSoort.Ehp] = "EHP",
        [EFunctieSoort.Vbd] = "VBD",
        [EFunctieSoort.Top] = "TOP",
        [EFunctieSoort.Oop] = "OOP",
        [EFunctieSoort.TotaalLijn] = "TOT",
        [EFunctieSoort.TotaalCategorie] = "TTL",
        [EFunctieSoort.SomCategorie] = "SCT",
        [EFunctieSoort.Vzp] = "VZP",
    };

    public EFunctieSoort MaakBgrBladFieSoort(string soort)
    {
        string code = (soort ?? string.Empty).Trim();
        foreach (var paar in s_Codes)
        {
            if (string.Equals(paar.Value, code, StringComparison.OrdinalIgnoreCase))
            {
                return paar.Key;
            }
        }

        return (EFunctieSoort)Enum.Parse(typeof(EFunctieSoort), code, true);
    }

    public string BegrotingBladFunctieSoortAlsString(BBegrotingBladFunctie functie)
    {
        return s_Codes.TryGetValue(functie._FunctieSoort, out string code) ? code : functie._FunctieSoort.ToString();
    }
}
