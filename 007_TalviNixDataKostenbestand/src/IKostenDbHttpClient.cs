using System.Net.Http;
using System.Threading.Tasks;

namespace TalviNix.Data.Kostenbestand
{
    public interface IKostenDbHttpClient
    {
        /// <summary>
        /// Returns a message and the body text as a pair.
        /// </summary>
        Task<(string melding, string inhoud)> Get(string query);
        Task<(string melding, string inhoud)> Post(string query, string body);
    }
}
