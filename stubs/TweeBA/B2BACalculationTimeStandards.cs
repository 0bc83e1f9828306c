// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The client of the 2BA time standards service: GET timestandards/{id}.</summary>
public class B2BACalculationTimeStandards : B2BAClient, ICalculationTimeStandards
{
    public B2BACalculationTimeStandards(I2BASessie sessie)
        : base(sessie)
    {
    }

    public TimeStandardsDetail GetTimeStandardsDetail(string id) => Vraag<TimeStandardsDetail>("GET", "timestandards/" + Waarde(id));
}
