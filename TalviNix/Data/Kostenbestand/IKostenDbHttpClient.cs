using System.Net.Http;
using System.Threading.Tasks;

namespace TalviNix.Data.Kostenbestand
{
    public interface IKostenDbHttpClient
    {
        /// <summary>
        /// Returns the body text and the status code as a pair.
        /// </summary>
        Task<(string? content, string statusCode)> Get(string query);
        Task<(string? content, string statusCode)> Post(string query, string? body);
    }
}
