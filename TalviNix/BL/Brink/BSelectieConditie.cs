using System.Globalization;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// One condition of a selection: a column of the table compared with a value by an operator,
/// optionally negated (Niet) and with case ignored.
/// </summary>
public class BSelectieConditie
{
    /// <summary>The operators of the selection wizard.</summary>
    public enum EOperator
    {
        Gelijk,
        Ongelijk,
        Kleiner,
        KleinerOfGelijk,
        Groter,
        GroterOfGelijk,
        Bevat,
        BegintMet,
        EindigtOp
    }

    /// <summary>The operators as the wizard shows them, in the order of <see cref="EOperator"/>.</summary>
    public static readonly string[] s_OperatorTeksten = { "=", "<>", "<", "<=", ">", ">=", "bevat", "begint met", "eindigt op" };

    public BSelectieConditie(int kolomNr, EOperator bewerking, string waarde, bool niet, bool negeerCase)
    {
        _KolomNr = kolomNr;
        _Operator = bewerking;
        _Waarde = waarde ?? string.Empty;
        _Niet = niet;
        _NegeerCase = negeerCase;
    }

    public int _KolomNr { get; }

    public EOperator _Operator { get; }

    public string _Waarde { get; }

    public bool _Niet { get; }

    public bool _NegeerCase { get; }

    /// <summary>
    /// Whether the row meets the condition. Two numbers are compared as numbers, anything else as
    /// text.
    /// </summary>
    public bool Voldoet(IROTabel tabel, int rijNr)
    {
        string veld = (tabel.VeldString(_KolomNr, rijNr) ?? string.Empty).Trim();
        string waarde = _Waarde.Trim();
        var vergelijking = _NegeerCase ? StringComparison.CurrentCultureIgnoreCase : StringComparison.CurrentCulture;
        int verschil = veld.TryToDouble(out double getalVeld) && waarde.TryToDouble(out double getalWaarde)
            ? getalVeld.CompareTo(getalWaarde)
            : string.Compare(veld, waarde, vergelijking);
        bool voldoet = _Operator switch
        {
            EOperator.Gelijk => verschil == 0,
            EOperator.Ongelijk => verschil != 0,
            EOperator.Kleiner => verschil < 0,
            EOperator.KleinerOfGelijk => verschil <= 0,
            EOperator.Groter => verschil > 0,
            EOperator.GroterOfGelijk => verschil >= 0,
            EOperator.Bevat => veld.IndexOf(waarde, vergelijking) >= 0,
            EOperator.BegintMet => veld.StartsWith(waarde, vergelijking),
            EOperator.EindigtOp => veld.EndsWith(waarde, vergelijking),
            _ => false
        };
        return voldoet != _Niet;
    }

    /// <summary>The condition as the wizard lists it, e.g. "niet Omschrijving bevat 'beton'".</summary>
    public string GeefTekst(IROTabel? tabel)
    {
        string kolom = tabel != null ? tabel.KolomNaam(_KolomNr) : _KolomNr.ToString(CultureInfo.CurrentCulture);
        return (_Niet ? "niet " : string.Empty) + kolom + " " + s_OperatorTeksten[(int)_Operator] + " '" + _Waarde + "'";
    }
}
