namespace TalviNix.Data.Interfaces;

/// <summary>
/// Het document van de algemene opmaken en meetstaatmodellen, die bij geen begroting horen.
/// </summary>
public sealed class AlgemeneDocIdBepaler : IDocIdBepaler
{
    public int _DocId => 0;
}
