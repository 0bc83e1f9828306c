namespace TalviNix.Business.Models;

/// <summary>
/// Maps the status code of a 2BA article to the line's availability status: the code is the
/// status number, or the status name; anything else is 0 (no status).
/// </summary>
public static class AvailabilityStatusMapper2BA
{
    public static AvailabilityStatus MapCode(string statusCode)
    {
        string code = (statusCode ?? string.Empty).Trim();
        if (int.TryParse(code, out int nummer))
        {
            return (AvailabilityStatus)nummer;
        }

        return System.Enum.TryParse(code, true, out AvailabilityStatus status) ? status : 0;
    }
}
