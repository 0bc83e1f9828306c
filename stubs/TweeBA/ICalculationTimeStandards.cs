// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>The time standards (calculation norms) service of the 2BA portal.</summary>
public interface ICalculationTimeStandards
{
    /// <summary>The matrix data of the time standard with this id; null when not found.</summary>
    TimeStandardsDetail GetTimeStandardsDetail(string id);
}
