namespace TalviNix.Interfaces;

public interface IValutaDbFactory
{
    /// <summary>De gedeelde valutaopslag van dit databasetype.</summary>
    IValutaDb ValutaDb { get; }

    IValutaDb CreateValutaDb();
}
