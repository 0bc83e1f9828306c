/*
 * Turns requests for remote JSON data into BTerugKoppeling results. Each method starts a request
 * through the injected IKostenDbHttpClient and gets its result synchronously through the wrapper's
 * RunTask. It then deserializes the reply body with Newtonsoft.Json. An empty or null body, which
 * KostenDbHttpClient returns for every non-success status, becomes an error result with
 * EMeldingen.AlgemeneFout and the status text in Melding rather than an exception.
 */
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Interfaces;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using KostenDatabaseInterface;
using TalviNix.Configuratie;

namespace TalviNix.UI.BrinkKostenbestand
{
	public class KostenDbClient : IKostenDbClient
	{
		private readonly IKostenDbHttpClient _kostenDbHttpClient;
		private readonly IHiddenFormSynchronizerAccess _wrapper;

		public KostenDbClient(IKostenDbHttpClient kostenDbHttpClient, IHiddenFormSynchronizerAccess wrapper)
		{
			_kostenDbHttpClient = kostenDbHttpClient;
			_wrapper = wrapper;
		}

		public BTerugKoppeling<Collection<T>> GetCollection<T>(string url)
		{
			// Get is called before RunTask receives its Task, so the async request is already
			// under way when the wrapper takes over.
			var (content, statuscode) = _wrapper.RunTask<(string, string)>(_kostenDbHttpClient.Get(url));

			if (string.IsNullOrEmpty(content))
			{
				return new BTerugKoppeling<Collection<T>>() { Fout = true, EMelding = EMeldingen.AlgemeneFout, Melding = statuscode };
			}

			return JsonConvert.DeserializeObject<BTerugKoppeling<Collection<T>>>(content);
		}

		public BTerugKoppeling<Verzameling<T>> GetVerzameling<T>(string url, BLeesQuery query)
		{
			// The query object is serialized to JSON here and sent as the POST body. The reply is
			// expected to wrap a Verzameling of T.
			var (content, statuscode) = _wrapper.RunTask<(string, string)>(_kostenDbHttpClient.Post(url, JsonConvert.SerializeObject(query)));

			if (string.IsNullOrEmpty(content))
			{
				// Like the other methods, a failed request here returns an error result carrying
				// the HTTP status name.
				return new BTerugKoppeling<Verzameling<T>>() { Fout = true, EMelding = EMeldingen.AlgemeneFout, Melding = statuscode };
			}

			return JsonConvert.DeserializeObject<BTerugKoppeling<Verzameling<T>>>(content);
		}

		public BTerugKoppeling<T> Post<T>(string url, string inhoud = null)
		{
			// A null inhoud is allowed, because KostenDbHttpClient sends an empty JSON-typed body
			// in that case.
			var (content, statuscode) = _wrapper.RunTask<(string, string)>(_kostenDbHttpClient.Post(url, inhoud));

			if (string.IsNullOrEmpty(content))
			{
				return new BTerugKoppeling<T>() { Fout = true, EMelding = EMeldingen.AlgemeneFout, Melding = statuscode };
			}

			// A successful response whose body is not valid JSON makes DeserializeObject throw,
			// and that exception reaches the caller.
			return JsonConvert.DeserializeObject<BTerugKoppeling<T>>(content);
		}
	}
}
