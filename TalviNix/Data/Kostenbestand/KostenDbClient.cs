/*
 * Wraps calls to the cost database in typed feedback objects. Each method hands the URL to the
 * shared HTTP client (a GET for collections, a POST for everything else), then deserializes the
 * JSON reply into a BTerugKoppeling of the requested shape. If the reply is missing or
 * deserializes to null, the method builds an error feedback instead, so callers see a failure flag
 * rather than a null result.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;
using Newtonsoft.Json;

namespace TalviNix.Data.Kostenbestand
{
    public class KostenDbClient : IKostenDbClient
    {
        /// <summary>
        /// Resolved from the IoC container when this object is constructed, so the container must
        /// already hold an IKostenDbHttpClient registration by then.
        /// </summary>
        private readonly IKostenDbHttpClient _kostenDbHttpClient = IoC.Resolve<IKostenDbHttpClient>();

        /// <summary>
        /// Sends a GET for the URL and expects the reply body to be a feedback whose payload is a
        /// Collection of T.
        /// </summary>
        public async Task<BTerugKoppeling<Collection<T>>> GetCollection<T>(string url)
        {
            var (content, statusCode) = await _kostenDbHttpClient.Get(url);

            // The HTTP client returns null content for any non-success status. For example, a 404
            // gives null content and statusCode "NotFound", which becomes Fout true, EMelding
            // Error and Melding "NotFound". Malformed JSON is not caught here, so the Newtonsoft
            // exception reaches the caller.
            var result = string.IsNullOrEmpty(content)
                ? new BTerugKoppeling<Collection<T>>()
                    {
                        Fout = true,
                        EMelding = EMeldingen.Error,
                        Melding = statusCode
                    }
                : JsonConvert.DeserializeObject<BTerugKoppeling<Collection<T>>>(content)
                    ?? new BTerugKoppeling<Collection<T>>()
                        {
                            Fout = true,
                            EMelding = EMeldingen.Error,
                            Melding = statusCode
                        };

            return result;
        }

        /// <summary>
        /// As with the other calls, an empty or null reply here yields a feedback with
        /// the error flag set and the status name as message.
        /// </summary>
        public async Task<BTerugKoppeling<Verzameling<T>>> GetVerzameling<T>(string url, BLeesQuery query)
        {
            // The query object is serialized to JSON and sent as the POST body, so the filtering
            // is described by the body rather than by the URL.
            var (content, statusCode) = await _kostenDbHttpClient.Post(url, JsonConvert.SerializeObject(query));

            var result = string.IsNullOrEmpty(content)
                ? new BTerugKoppeling<Verzameling<T>>()
                    {
                        Fout = true,
                        EMelding = EMeldingen.Error,
                        Melding = statusCode
                    }
                : JsonConvert.DeserializeObject<BTerugKoppeling<Verzameling<T>>>(content)
                    ?? new BTerugKoppeling<Verzameling<T>>()
                        {
                            Fout = true,
                            EMelding = EMeldingen.Error,
                            Melding = statusCode
                        };

            return result;
        }

        /// <summary>
        /// The body is passed on exactly as given, with no serialization. A null body sends a POST
        /// without content.
        /// </summary>
        public async Task<BTerugKoppeling<T>> Post<T>(string url, string? inhoud = null)
        {

            var (content, statusCode) = await _kostenDbHttpClient.Post(url, inhoud);

            var result = string.IsNullOrEmpty(content)
                ? new BTerugKoppeling<T>()
                    {
                        Fout = true,
                        EMelding = EMeldingen.Error,
                        Melding = statusCode
                    }
                : JsonConvert.DeserializeObject<BTerugKoppeling<T>>(content)
                    ?? new BTerugKoppeling<T>()
                        {
                            Fout = true,
                            EMelding = EMeldingen.Error,
                            Melding = statusCode
                        };

            return result;
        }
    }
}
