namespace TalviNix.UI.Begroting;

/// <summary>
/// Stand-in for the 2BA time standards service, a web API with its own sign-in that these machines
/// cannot reach (see B2BAAutorisatie): no time standard is ever found.
/// </summary>
public class B2BACalculationTimeStandards : ICalculationTimeStandards
{
    public TimeStandardsDetail GetTimeStandardsDetail(string id) => null!;
}
