/*
 * Outcome of an IB refresh: on success, the number of modified rows and an empty Error; on
 * failure, the message, with ModifiedRows fixed at zero. The private constructor leaves the two
 * factories as the only way to build it.
 */
namespace Ixtavo.IBArtikelenService.Business.IBActualisator;

public sealed class IBActualisatorResponse
{
    private IBActualisatorResponse(bool isSucceeded, int modifiedRows, string error)
    {
        IsSucceeded = isSucceeded;
        ModifiedRows = modifiedRows;
        Error = error;
    }

    public bool IsSucceeded { get; }

    public int ModifiedRows { get; }

    public string Error { get; }

    public static IBActualisatorResponse CreateSucceededResponse(int modifiedRows) => new(true, modifiedRows, string.Empty);

    public static IBActualisatorResponse CreateFailedResponse(string error) => new(false, 0, error);
}
