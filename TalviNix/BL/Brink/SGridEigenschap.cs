namespace TalviNix.BL.Brink;

/// <summary>
/// The definition of one grid property: its id, the kind of value and the default value.
/// </summary>
public class SGridEigenschap
{
    public SGridEigenschap(EgsID id)
    {
        SGridEigenschap definitie = BGridEigenschappen.GeefGridEigenschap(id);
        _Id = id;
        _Soort = definitie?._Soort ?? EEigenschapSoort.Integer;
        _DefaultWaarde = definitie?._DefaultWaarde ?? 0;
    }

    internal SGridEigenschap(EgsID id, EEigenschapSoort soort, object defaultWaarde)
    {
        _Id = id;
        _Soort = soort;
        _DefaultWaarde = defaultWaarde;
    }

    public EgsID _Id { get; }

    public EEigenschapSoort _Soort { get; }

    public object _DefaultWaarde { get; }
}
