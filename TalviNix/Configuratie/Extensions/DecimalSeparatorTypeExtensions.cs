using TalviNix.Configuratie.Enums;

namespace TalviNix.Configuratie.Extensions;

public static class DecimalSeparatorTypeExtensions
{
    /// <summary>
    /// The separator character as text: "." or ",".
    /// </summary>
    public static string ToValue(this DecimalSeparatorType decimalSeparator) =>
        decimalSeparator == DecimalSeparatorType.Komma ? "," : ".";
}
