namespace TalviNix.Data.Interfaces;

/// <summary>
/// Houdt de database van de meetstaatmodellen open; Dispose sluit haar weer.
/// </summary>
public sealed class OpenMeetstaatModelDb : IOpenMeetstaatModelDb
{
    private readonly OpenDatabase m_OpenDatabase;

    public OpenMeetstaatModelDb(OpenDatabase openDatabase)
    {
        m_OpenDatabase = openDatabase;
    }

    public void Dispose() => m_OpenDatabase.Dispose();
}
