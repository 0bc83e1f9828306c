namespace TalviNix.Data.Interfaces;

/// <summary>
/// Houdt de opslag van meetstaatmodellen open tot het object wordt opgeruimd.
/// </summary>
public interface IOpenMeetstaatModelDb : IDisposable
{
}
