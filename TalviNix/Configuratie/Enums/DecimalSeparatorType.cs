namespace TalviNix.Configuratie.Enums;

/// <summary>
/// The decimal separator of the worksheets; no value means the one of the system.
/// </summary>
public enum DecimalSeparatorType
{
    Punt,
    Komma,
}
