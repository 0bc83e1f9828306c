using System.Net.Http;
using System.Threading.Tasks;

namespace TalviNix.Data.Kostenbestand
{
    public interface IKostenDbHttpClient
    {
        /// <summary>
        /// Returns a message and the body text as a pair.
        /// </summary>
        Task<(string? content, string statusCode)> Get(string query);
        Task<(string? content, string statusCode)> Post(string query, string? body);
    }
}
