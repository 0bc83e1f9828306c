namespace TalviNix.Data.Interfaces;

/// <summary>
/// Geeft het document (de begroting) waarbij opmaak, meetstaatmodellen en metingen horen.
/// </summary>
public interface IDocIdBepaler
{
    int _DocId { get; }
}
