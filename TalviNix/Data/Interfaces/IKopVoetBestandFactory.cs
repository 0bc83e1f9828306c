/*
 * Declares a factory that supplies the header/footer store of one database type from a service
 * provider.
 */
using TalviNix.Interfaces;

namespace TalviNix.Data.Interfaces;

public interface IKopVoetBestandFactory
{
    BrinkDatabaseType Type { get; }

    IKopVoetBestand GeefInstance(IServiceProvider serviceProvider);
}
