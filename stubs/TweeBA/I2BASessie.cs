// Stand-in for the client of the 2BA article services (outside code no registry serves here).
namespace TweeBA;

/// <summary>
/// Handed in by the program: where the 2BA web API is and the access token of the user's 2BA
/// sign-in, with which the clients call it.
/// </summary>
public interface I2BASessie
{
    Uri ApiUrl { get; }

    string AccessToken { get; }
}
