namespace TalviNix.BL.Brink;

/// <summary>
/// A currency as stored in the currency table: code, rate, description, sign and rate date
/// (yyyyMMdd).
/// </summary>
public interface IValuta
{
    string _Aanduiding { get; }

    double _Koers { get; }

    string _Omschrijving { get; }

    string _Teken { get; }

    string _Datum { get; }
}
