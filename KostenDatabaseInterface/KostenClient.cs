/*
 * Exposes the cost database read operations to client code over a WCF channel, one method per
 * operation of IKostenServiceLezen. Each method except BestandenLezen follows the same path: it
 * calls the matching operation on Channel, which ClientBase provides for IKostenApplicatieService,
 * passes the returned stream to StreamConversie.ConversieVan, and returns the converted
 * BTerugKoppeling when that call reports success. Reads driven by a BLeesQuery return a
 * Verzameling, while reads keyed by ids return a Collection or a single item. The class has no
 * fields of its own, so apart from the channel held by ClientBase, no state carries over from one
 * call to the next. Exceptions thrown by a channel call are not caught here, so they reach the
 * caller instead of becoming null or an error result.
 */
using System;
using System.Collections.ObjectModel;
using System.ServiceModel;

namespace KostenDatabaseInterface 
{
	/// <summary>
	/// Wraps the remote read service. Each call receives a stream answer from the channel and
	/// converts it into a typed result; when conversion fails the method returns null, not an error
	/// result.
	/// </summary>
	public class KostenClient : ClientBase<IKostenApplicatieService>, IKostenServiceLezen
	{
		/// <summary>
		/// Uses the endpoint that the application configuration defines for the
		/// IKostenApplicatieService contract. WCF throws during construction if it finds no such
		/// endpoint, or more than one.
		/// </summary>
		public KostenClient()
		{
		}

		/// <summary>
		/// Selects a named endpoint element from configuration. The name must match an endpoint
		/// configured for this contract.
		/// </summary>
		public KostenClient(string endpointConfigurationName) : 
				base(endpointConfigurationName)
		{
		}

		/// <summary>
		/// Takes the binding and behaviours from the named endpoint, but sends to the given address
		/// instead of the configured one.
		/// </summary>
		public KostenClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		public KostenClient(string endpointConfigurationName, EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress)
		{
		}

		/// <summary>
		/// Builds the client entirely in code, from the given binding and address, without looking
		/// anything up in configuration.
		/// </summary>
		public KostenClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : 
				base(binding, remoteAddress)
		{
		}

		/// <summary>
		/// The object created here is always replaced, because the out parameter of ConversieVan
		/// assigns it.
		/// </summary>
		public BTerugKoppeling<Verzameling<BActiviteit>> ActiviteitenLezen(BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BActiviteit>> terugKoppeling = new BTerugKoppeling<Verzameling<BActiviteit>>();
			// The channel call runs before ConversieVan, and its stream is passed straight
			// through. This method neither inspects the stream nor keeps it.
			if (StreamConversie.ConversieVan(Channel.ActiviteitenLezen(query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			// A null return means only that the stream could not be converted; service-side
			// problems come back inside the result with Fout or EMelding set.
			return null;
		}

		/// <summary>
		/// Here parentid is the activity id, and the items under it come back as BMiddel. This
		/// matches the Activiteit text of Onderbouwd, which speaks of middelen.
		/// </summary>
		public BTerugKoppeling<Collection<BMiddel>> ActiviteitLeesOnderbouwing(Guid kostendatabaseid, Guid parentid)
		{
			BTerugKoppeling<Collection<BMiddel>> terugKoppeling = new BTerugKoppeling<Collection<BMiddel>>();
			if (StreamConversie.ConversieVan(Channel.ActiviteitLeesOnderbouwing(kostendatabaseid, parentid), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<BActiviteit> ActiviteitLeesActiviteit(Guid kostendatabaseId, Guid id)
		{
			BTerugKoppeling<BActiviteit> terugKoppeling = new BTerugKoppeling<BActiviteit>();
			if (StreamConversie.ConversieVan(Channel.ActiviteitLeesActiviteit(kostendatabaseId,id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Follows links upward, from an activity to the elements that contain it. This is the
		/// reverse direction of ElementLeesOnderbouwing.
		/// </summary>
		public BTerugKoppeling<Collection<BElement>> ActiviteitGeefGekoppeldeElementen(Guid kostendatabaseId, Guid id)
		{
			BTerugKoppeling<Collection<BElement>> terugKoppeling = new BTerugKoppeling<Collection<BElement>>();
			if (StreamConversie.ConversieVan(Channel.ActiviteitGeefGekoppeldeElementen(kostendatabaseId, id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Here parentid names the activity. The only cost database id available to this call is
		/// the one in query.KostendatabaseId, so the query must carry it together with Van, Aantal
		/// and any Filters.
		/// </summary>
		public BTerugKoppeling<Verzameling<BMiddel>> ActiviteitNietGekoppeldeMiddelen(Guid parentid, BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BMiddel>> terugKoppeling = new BTerugKoppeling<Verzameling<BMiddel>>();
			if (StreamConversie.ConversieVan(Channel.ActiviteitNietGekoppeldeMiddelen(parentid, query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Like the other query-based reads, this returns a Verzameling, not the Collection that
		/// the id-keyed calls return.
		/// </summary>
		public BTerugKoppeling<Verzameling<BElement>> ElementenLezen(BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BElement>> terugKoppeling = new BTerugKoppeling<Verzameling<BElement>>();
			if (StreamConversie.ConversieVan(Channel.ElementenLezen(query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Elements have two kinds of children, read by separate calls. A complete view of what
		/// sits under an element needs both this method and ElementLeesOnderbouwingHandeling.
		/// </summary>
		public BTerugKoppeling<Collection<BActiviteit>> ElementLeesOnderbouwing(Guid kostendatabaseId, Guid parentid)
		{
			BTerugKoppeling<Collection<BActiviteit>> terugKoppeling = new BTerugKoppeling<Collection<BActiviteit>>();
			if (StreamConversie.ConversieVan(Channel.ElementLeesOnderbouwing(kostendatabaseId, parentid), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<Collection<BHandeling>> ElementLeesOnderbouwingHandeling(Guid kostendatabaseId, Guid parentid)
		{
			BTerugKoppeling<Collection<BHandeling>> terugKoppeling = new BTerugKoppeling<Collection<BHandeling>>();
			if (StreamConversie.ConversieVan(Channel.ElementLeesOnderbouwingHandeling(kostendatabaseId, parentid), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<Verzameling<BActiviteit>> ElementNietGekoppeldeActiviteiten(Guid parentid, BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BActiviteit>> terugKoppeling = new BTerugKoppeling<Verzameling<BActiviteit>>();
			if (StreamConversie.ConversieVan(Channel.ElementNietGekoppeldeActiviteiten(parentid, query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Mirrors ElementNietGekoppeldeActiviteiten for handelingen. As there, parentid names the
		/// element, and the database id travels inside the query.
		/// </summary>
		public BTerugKoppeling<Verzameling<BHandeling>> ElementNietGekoppeldeHandelingen(Guid parentid, BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BHandeling>> terugKoppeling = new BTerugKoppeling<Verzameling<BHandeling>>();
			if (StreamConversie.ConversieVan(Channel.ElementNietGekoppeldeHandelingen(parentid, query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<BElement> ElementLeesElement(Guid kostendatabaseId, Guid id)
		{
			BTerugKoppeling<BElement> terugKoppeling = new BTerugKoppeling<BElement>();
			if (StreamConversie.ConversieVan(Channel.ElementLeesElement(kostendatabaseId,id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<Verzameling<BHandeling>> HandelingenLezen(BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BHandeling>> terugKoppeling = new BTerugKoppeling<Verzameling<BHandeling>>();
			if (StreamConversie.ConversieVan(Channel.HandelingenLezen(query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// The children of a handeling are activities, so this returns the same item type as
		/// ElementLeesOnderbouwing.
		/// </summary>
		public BTerugKoppeling<Collection<BActiviteit>> HandelingLeesOnderbouwing(Guid kostendatabaseId, Guid parentid)
		{
			BTerugKoppeling<Collection<BActiviteit>> terugKoppeling = new BTerugKoppeling<Collection<BActiviteit>>();
			if (StreamConversie.ConversieVan(Channel.HandelingLeesOnderbouwing(kostendatabaseId, parentid), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<Verzameling<BActiviteit>> HandelingNietGekoppeldeActiviteiten(Guid parentid, BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BActiviteit>> terugKoppeling = new BTerugKoppeling<Verzameling<BActiviteit>>();
			if (StreamConversie.ConversieVan(Channel.HandelingNietGekoppeldeActiviteiten(parentid, query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<BHandeling> HandelingLeesHandeling(Guid kostendatabaseId, Guid id)
		{
			BTerugKoppeling<BHandeling> terugKoppeling = new BTerugKoppeling<BHandeling>();
			if (StreamConversie.ConversieVan(Channel.HandelingLeesHandeling(kostendatabaseId, id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Takes only the cost database id, unlike the single-item reads above, which need both a
		/// database id and an item id.
		/// </summary>
		public BTerugKoppeling<BKostenBestand> KostenDatabaseLezen(Guid id)
		{
			BTerugKoppeling<BKostenBestand> terugKoppeling = new BTerugKoppeling<BKostenBestand>();
			if (StreamConversie.ConversieVan(Channel.KostenDatabaseLezen(id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// The versie argument is not passed on to the channel, so every value gives the same call.
		/// </summary>
		public BTerugKoppeling<Collection<BKostenBestand>> KostenDatabasesLezen(int versie = 1)
		{
			BTerugKoppeling<Collection<BKostenBestand>> terugKoppeling = new BTerugKoppeling<Collection<BKostenBestand>>();
			if (StreamConversie.ConversieVan(Channel.KostenDatabasesLezen(), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<BAlgemeen> KostenDatabaseAlgemeneGegevens(Guid id)
		{
			BTerugKoppeling<BAlgemeen> terugKoppeling = new BTerugKoppeling<BAlgemeen>();
			if (StreamConversie.ConversieVan(Channel.KostenDatabaseAlgemeneGegevens(id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// No id is sent with this call, so its result cannot depend on any database the caller has
		/// selected.
		/// </summary>
		public BTerugKoppeling<BMeta> Meta()
		{
			BTerugKoppeling<BMeta> terugKoppeling = new BTerugKoppeling<BMeta>();
			if (StreamConversie.ConversieVan(Channel.Meta(), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Always returns null without calling the service.
		/// </summary>
		public BTerugKoppeling<Collection<BBestand>> BestandenLezen()
		{
		    var terugKoppeling = new BTerugKoppeling<Collection<BBestand>>();
		    return null;
		}

		/// <summary>
		/// The parameter order here (id, type, zoekboomId) differs from KlasseLezen (zoekboomId,
		/// type, id), so check the order carefully when switching between them.
		/// </summary>
		public BTerugKoppeling<Collection<BKlasse>> KlasseGeefKinderen(Guid kostendatabaseId, Guid id, EEntiteitType type, Guid zoekboomId)
		{
			// Because id and zoekboomId are both Guid, swapping them compiles without a warning.
			// Only the parameter names guard the order.
			BTerugKoppeling<Collection<BKlasse>> terugKoppeling = new BTerugKoppeling<Collection<BKlasse>>();
			if (StreamConversie.ConversieVan(Channel.KlasseGeefKinderen(kostendatabaseId, id, type, zoekboomId), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// The arguments go to the channel in the order they are declared. As with
		/// KlasseGeefKinderen, the two Guid ids can be swapped without a compiler error.
		/// </summary>
		public BTerugKoppeling<BKlasse> KlasseLezen(Guid kostendatabaseId, Guid zoekboomId, EEntiteitType type, Guid id)
		{
			BTerugKoppeling<BKlasse> terugKoppeling = new BTerugKoppeling<BKlasse>();
			if (StreamConversie.ConversieVan(Channel.KlasseLezen(kostendatabaseId,zoekboomId,type,id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<Verzameling<BMiddel>> MiddelenLezen(BLeesQuery query)
		{
			BTerugKoppeling<Verzameling<BMiddel>> terugKoppeling = new BTerugKoppeling<Verzameling<BMiddel>>();
			if (StreamConversie.ConversieVan(Channel.MiddelenLezen(query), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// The upward counterpart of ActiviteitLeesOnderbouwing: it goes from a middel to the
		/// activities that link to it. Check it together with the Bovenbouwd result for Middel.
		/// </summary>
		public BTerugKoppeling<Collection<BActiviteit>> MiddelGeefGekoppeldeActiviteiten(Guid kostendatabaseId, Guid id)
		{
			BTerugKoppeling<Collection<BActiviteit>> terugKoppeling = new BTerugKoppeling<Collection<BActiviteit>>();
			if (StreamConversie.ConversieVan(Channel.MiddelGeefGekoppeldeActiviteiten(kostendatabaseId, id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		public BTerugKoppeling<BMiddel> MiddelLeesMiddel(Guid kostendatabaseId, Guid id)
		{
			BTerugKoppeling<BMiddel> terugKoppeling = new BTerugKoppeling<BMiddel>();
			if (StreamConversie.ConversieVan(Channel.MiddelLeesMiddel(kostendatabaseId, id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Hourly wages are read for a whole cost database at once, with no query, filters or Van
		/// and Aantal.
		/// </summary>
		public BTerugKoppeling<Collection<BUurloon>> UurlonenLezen(Guid kostendatabaseId)
		{
			BTerugKoppeling<Collection<BUurloon>> terugKoppeling = new BTerugKoppeling<Collection<BUurloon>>();
			if (StreamConversie.ConversieVan(Channel.UurlonenLezen(kostendatabaseId), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// The type argument selects whose search trees are returned. Element, activity and middel
		/// each have their own tree, as the ZoekboomBestaatNiet texts show.
		/// </summary>
		public BTerugKoppeling<Collection<BZoekboom>> ZoekbomenLezen(Guid kostendatabaseId, EEntiteitType type)
		{
			BTerugKoppeling<Collection<BZoekboom>> terugKoppeling = new BTerugKoppeling<Collection<BZoekboom>>();
			if (StreamConversie.ConversieVan(Channel.ZoekbomenLezen(kostendatabaseId, type), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Takes the same three arguments as ZoekboomLezen. Only the declared result type tells the
		/// two calls apart, so a caller that uses var should check which one it invokes.
		/// </summary>
		public BTerugKoppeling<BZoekboom> ZoekboomLeesZoekboom(Guid kostendatabaseId, EEntiteitType type, Guid id)
		{
			BTerugKoppeling<BZoekboom> terugKoppeling = new BTerugKoppeling<BZoekboom>();
			if (StreamConversie.ConversieVan(Channel.ZoekboomLeesZoekboom(kostendatabaseId, type, id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}

		/// <summary>
		/// Despite the name, this returns the classes of a search tree; ZoekboomLeesZoekboom
		/// returns the tree itself.
		/// </summary>
		public BTerugKoppeling<Collection<BKlasse>> ZoekboomLezen(Guid kostendatabaseId, EEntiteitType type, Guid id)
		{
			BTerugKoppeling<Collection<BKlasse>> terugKoppeling = new BTerugKoppeling<Collection<BKlasse>>();
			if (StreamConversie.ConversieVan(Channel.ZoekboomLezen(kostendatabaseId, type, id), out terugKoppeling))
			{
				return terugKoppeling;
			}
			return null;
		}
	}
}
