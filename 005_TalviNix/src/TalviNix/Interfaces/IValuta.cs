namespace TalviNix.Interfaces;

/// <summary>
/// Een valuta met haar koers ten opzichte van de euro op een datum.
/// </summary>
public interface IValuta
{
    string _Aanduiding { get; }

    string _Omschrijving { get; }

    string _Teken { get; }

    double _Koers { get; }

    /// <summary>De datum van de koers als yyyyMMdd.</summary>
    string _Datum { get; }
}
