namespace TalviNix.Business.Interfaces;

/// <summary>
/// De mappen op de SQL Server (MapServer): naast <see cref="IMap"/> de controle van de
/// objectautorisatie op een map via zijn id.
/// </summary>
public interface IMapMSSQL : IMap
{
    /// <summary>Of de aangemelde gebruiker de map met dit id in deze context mag gebruiken.</summary>
    bool ControleerAuthorisatie(int mapId, EMapContext context);
}
