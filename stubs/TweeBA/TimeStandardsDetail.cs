// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The matrix data of a 2BA time standard.</summary>
public class TimeStandardsDetail
{
    public string MatrixYear { get; set; } = string.Empty;

    public string MatrixTitle { get; set; } = string.Empty;

    /// <summary>The explanation, as HTML.</summary>
    public string Explanation { get; set; } = string.Empty;

    public string Unit { get; set; } = string.Empty;
}
