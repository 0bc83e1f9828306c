/*
 * Async contract for URL-based reads and posts. Every result comes wrapped in a BTerugKoppeling
 * that carries status, message and a typed Waarde.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.Data.Kostenbestand
{
    public interface IKostenDbClient
    {
        Task<BTerugKoppeling<Collection<T>>> GetCollection<T>(string url);
        Task<BTerugKoppeling<Verzameling<T>>> GetVerzameling<T>(string url, BLeesQuery query);
        Task<BTerugKoppeling<T>> Post<T>(string url, string inhoud = null);
    }
}
