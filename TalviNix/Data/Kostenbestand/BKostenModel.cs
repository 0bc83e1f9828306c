using TalviNix.Data.Kostenbestand.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using Ixtavo.Core.Interfaces;
using TalviNix.Interfaces;
using TalviNix.Data.Kostenbestand.Properties;
using TalviNix.DependencyConfiguration;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.Kostenbestand
{
    /// <summary>
    /// Klasse om met het kostenbestanden (web)services te communiceren.
    /// </summary>
    public partial class BKostenModel : IKostenModel
    {
        #region Constanten
        // Kostendatabases

        /// <summary>
        /// De code of het objectnummer.
        /// </summary>
        public const string c_KbCde = "code";

        /// <summary>
        /// De bestekcode.
        /// </summary>
        public const string c_KbBst = "bestekcode";

        /// <summary>
        /// De altcode.
        /// </summary>
        public const string c_KbAlt = "altcode";

        #endregion Constanten

        #region Services

        /// <summary>
        /// Client die de services van het kostenbestand aanroept.
        /// </summary>
        private readonly IKostenDbClient _kostenDbClient = IoC.Resolve<IKostenDbClient>();

        /// <summary>
        /// Logger
        /// </summary>
        private readonly ILogger<BKostenModel> _logger = IoC.ResolveLogger<BKostenModel>();

        private readonly IIdentityClient _identityClient = IoC.Resolve<IIdentityClient>();

        private readonly IAsyncHelper _asyncHelper = IoC.Resolve<IAsyncHelper>();
        #endregion Services

        /// <summary>
        /// Ingelogd of niet
        /// </summary>
        public bool Ingelogd { get; private set; }

        /// <summary>
        /// Zoekbomen ophalen op basis van Kostenbestand
        /// </summary>
        /// <param name="kbId">Kostendatabase ID</param>
        /// <param name="entiteitType">EntiteitType</param>
        public ICollection<BZoekboom> GeefZoekbomen(Guid kbId, EEntiteitType entiteitType)
        {
            // The type goes out as the enum's integer value. The other URLs here interpolate the
            // enum directly, which sends its name.
            string url = $"zoekboom?kostendatabaseId={kbId}&type={(int)entiteitType}";

            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BZoekboom>(url));

            // On failure this logs and returns an empty collection instead of throwing. Callers
            // therefore cannot tell a failed read from a database with no search trees.
            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen zoekbomen: {melding}", result.Melding);

            return new System.Collections.ObjectModel.Collection<BZoekboom>();
        }

        /// <summary>
        /// Zoekboom ophalen op basis van Kostenbestand en zoekboom
        /// </summary>
        /// <param name="kbId">Kostendatabase ID</param>
        /// <param name="entiteitType">Entitieittype (elementen, activiteiten, etc.)</param>
        /// <param name="zkbId">ID van de zoekboom</param>
        /// <returns>Achtergrondenstructuur als lijst met Klassen</returns>
        public ICollection<BKlasse> GeefZoekboom(Guid kbId, EEntiteitType entiteitType, Guid zkbId)
        {
            // The type is sent by name here, and the tree is selected by id within the cost
            // database.
            string url = $"zoekboom?kostendatabaseId={kbId}&type={entiteitType}&id={zkbId}";

            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BKlasse>(url));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen zoekboom: {melding}", result.Melding);
            return new System.Collections.ObjectModel.Collection<BKlasse>();

        }

        /// <summary>
        /// Zoekboomkinderen ophalen
        /// </summary>
        /// <param name="kbId">Kostendatabase ID</param>
        /// <param name="entiteitType">Entiteittype (activiteiten, middelen, etc.)</param>
        /// <param name="zkbId">De id van de zoekboom.</param>
        /// <param name="klasseId">Klasse ID</param>
        /// <returns>Collectie met klasse in de achtergronstructuur die het gezochte kind voorstellen</returns>
        public ICollection<BKlasse> GeefZoekboomKinderen(Guid kbId, Guid klasseId, EEntiteitType entiteitType, Guid zkbId)
        {
            // prtId is the parent class whose direct children are returned within the given search
            // tree.
            string url = $"klassen?kostendatabaseId={kbId}&prtId={klasseId}&type={entiteitType}&zoekboomId={zkbId}";

            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BKlasse>(url));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen kinderen: {melding}", result.Melding);
            // Unlike the two search-tree reads above, a failure here throws a
            // KostenbestandException that carries the failed result. Callers must handle the
            // exception rather than expect an empty collection.
            throw new KostenbestandException(string.Format("BKostenMode.{0}():{1}", nameof(GeefZoekboomKinderen), Resources.KBFout_bij_lezen_kinderen), result);
        }

        #region Object-ophalen
        
        /// <summary>
        /// Object ophalen
        /// </summary>
        /// <param name="kbId">ID van de kostendatabase</param>
        /// <param name="van">index bij ophalen</param>
        /// <param name="aantal">aantal op te halen</param>
        /// <param name="standaardFilter">Filter</param>
        /// <param name="code">Code</param>
        /// <param name="filterCode">Object-nummer(0), Bestekcode(1) of Altcode(2)</param>
        /// <param name="omschrijving">Omschrijving</param>
        /// <param name="zkbId">Zoekboom-ID</param>
        /// <param name="klasseId">Klasse-ID</param>
        /// <returns>Collectie met elementen</returns>
        public Verzameling<BElement> ElementenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code, EFilterCode filterCode, string omschrijving, Guid? zkbId, Guid? klasseId)
        {
            // Login is called only while Ingelogd is false. Every read except the search-tree
            // reads does this before contacting the service.
            if (!Ingelogd) Login();

            // Paging and filters are packed into a BLeesQuery and sent to the "elementen"
            // endpoint. The collection methods instead build their query string by hand.
            BLeesQuery query = MaakLeesQuery(EEntiteitType.Element, kbId, van, aantal, standaardFilter, code, filterCode, omschrijving, zkbId, klasseId);
            // RunSync blocks the calling thread until the client's asynchronous call completes.
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetVerzameling<BElement>("elementen", query));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen kinderen: {melding}", result.Melding);
            // The exception keeps the failed result, so its message from the service stays
            // available to the caller after logging.
            throw new KostenbestandException(string.Format("BKostenMode.{0}():{1}", nameof(ElementenLezen), Resources.KBFout_bij_lezen_elementen), result);
        }

        /// <summary>
        /// Actviteiten die voor het element worden gebruikt.
        /// </summary>
        /// <param name="kbId">ID van kostendatabase</param>
        /// <param name="eltId">ID van het element waarvoor de activiteiten worden opgehaald</param>
        /// <returns>Activiteiten van het Element</returns>
        public ICollection<BActiviteit> GeefOnderbouwingElement(Guid kbId, Guid eltId)
        {
            if (!Ingelogd) Login();

            // type=activiteit selects the activities under the element given as parentid. The
            // handeling variant below uses the same endpoint with another type.
            string url = $"elementen?kostendatabaseId={kbId}&parentid={eltId}&type=activiteit";
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BActiviteit>(url));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen kinderen: {melding}", result.Melding);
            throw new KostenbestandException(string.Format("BKostenMode.{0}(): {1}", nameof(GeefOnderbouwingElement), Resources.KBFout_bij_lezen_activiteiten), result);
        }

        /// <summary>
        /// Handelingen die voor het element worden gebruikt.
        /// </summary>
        /// <param name="kbId">ID van kostendatabase</param>
        /// <param name="eltId">ID van het element waarvoor de handelingen worden opgehaald</param>
        /// <returns>Handelingen van het Element</returns>
        public ICollection<BHandeling> GeefOnderbouwingElementHandeling(Guid kbId, Guid eltId)
        {
            if (!Ingelogd) Login();

            // Same endpoint as GeefOnderbouwingElement, only the type differs, so the result is
            // deserialised as BHandeling.
            string url = $"elementen?kostendatabaseId={kbId}&parentid={eltId}&type=handeling";
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BHandeling>(url));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen onderbouweing element handeling: {melding}", result.Melding);
            throw new KostenbestandException(string.Format("BKostenMode.{0}(): {1}", nameof(GeefOnderbouwingElementHandeling),Resources.KBFout_bij_lezen_handelingen), result);
        }

        /// <summary>
        /// Haal de handelingen op van een kostendatabase.
        /// </summary>
        /// <param name="kbId">ID van kostendatabase</param>
        /// <param name="van">index bij ophalen</param>
        /// <param name="aantal">aantal op te halen</param>
        /// <param name="standaardFilter">Filter</param>
        /// <param name="code">Code</param>
        /// <param name="filterCode">Object-nummer(0), Bestekcode(1) of Altcode(2)</param>
        /// <param name="omschrijving">Omschrijving</param>
        /// <param name="zkbId">Zoekboom-ID</param>
        /// <param name="klasseId">Klasse-ID</param>
        /// <returns>Collectie met Handelingen</returns>
        public Verzameling<BHandeling> HandelingenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code, EFilterCode filterCode, string omschrijving, Guid? zkbId, Guid? klasseId)
        {
            if (!Ingelogd) Login();

            BLeesQuery query = MaakLeesQuery(EEntiteitType.Handeling, kbId, van, aantal, standaardFilter, code, filterCode, omschrijving, zkbId, klasseId);
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetVerzameling<BHandeling>("handelingen", query));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen handeling: {melding}", result.Melding);
            throw new KostenbestandException(string.Format("BKostenMode.{0}(): {1}", nameof(HandelingenLezen), Resources.KBFout_bij_lezen_handelingen), result);
        }

        /// <summary>
        /// Haal de activiteiten op die zijn gekoppeld aan een handeling.
        /// </summary>
        /// <param name="kbId">ID van kostendatabase</param>
        /// <param name="hndId">ID van de handeling waarvoor de activiteiten worden opgehaald</param>
        /// <returns>Activiteiten van de handeling</returns>
        public ICollection<BActiviteit> GeefOnderbouwingHandeling(Guid kbId, Guid hndId)
        {
            if (!Ingelogd) Login();

            // No type parameter is sent; the parent handeling id alone determines which activities
            // come back.
            string url = $"handelingen?kostendatabaseId={kbId}&parentid={hndId}";
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BActiviteit>(url));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen activiteiten: {melding}",result.Melding);
            throw new KostenbestandException(string.Format("BKostenMode.{0}(): {1}", nameof(GeefOnderbouwingHandeling), Resources.KBFout_bij_lezen_activiteiten), result);
        }

        /// <summary>
        /// Activiteiten ophalen
        /// </summary>
        /// <param name="kbId">ID van kostendatabase</param>
        /// <param name="van">index bij ophalen</param>
        /// <param name="aantal">aantal op te halen</param>
        /// <param name="standaardFilter">Filter</param>
        /// <param name="code">Code</param>
        /// <param name="filterCode">Object-nummer(0), Bestekcode(1) of Altcode(2)</param>
        /// <param name="omschrijving">Omschrijving</param>
        /// <param name="zkbId">Zoekboom-ID</param>
        /// <param name="klasseId">Klasse-ID</param>
        /// <returns>Collectie met Activiteiten</returns>
        public Verzameling<BActiviteit> ActiviteitenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code, EFilterCode filterCode, string omschrijving, Guid? zkbId, Guid? klasseId)
        {
            if (!Ingelogd) Login();

            BLeesQuery query = MaakLeesQuery(EEntiteitType.Activiteit, kbId, van, aantal, standaardFilter, code, filterCode, omschrijving, zkbId, klasseId);
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetVerzameling<BActiviteit>("activiteiten", query));

            if (!result.Fout) return result.Waarde;

            _logger.LogError("Fout bij lezen activiteiten: {melding}", result.Melding);
            throw new KostenbestandException(string.Format("BKostenMode.{0}(): {1}", nameof(ActiviteitenLezen), Resources.KBFout_bij_lezen_activiteiten), result);
        }

        /// <summary>
        /// Haal de middelen op die zijn gekoppeld aan een activiteit.
        /// </summary>
        /// <param name="kbId">ID van kostendatabase</param>
        /// <param name="actId">ID van de actviteit waarvoor de middelen worden opgehaald</param>
        /// <returns>Middelen van Actviteit</returns>
        public ICollection<BMiddel> GeefOnderbouwingActiviteit(Guid kbId, Guid actId)
        {
            if (!Ingelogd) Login();

            // Returns the middelen under one activity; parentid is the activity id.
            string url = $"activiteiten?kostendatabaseId={kbId}&parentid={actId}";
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BMiddel>(url));

            if (!result.Fout) return result.Waarde;

            _logger.LogError( "Fout bij lezen onderbouwing activiteit: {melding}", result.Melding);
            throw new KostenbestandException(string.Format("BKostenMode.{0}(): {1}", nameof(GeefOnderbouwingActiviteit), Resources.KBFout_bij_lezen_middelen), result);
        }

        /// <summary>
        /// Haal de middelen op van een kostendatabase.
        /// </summary>
        /// <param name="kbId">ID van kostendatabase</param>
        /// <param name="van">index bij ophalen</param>
        /// <param name="aantal">aantal op te halen</param>
        /// <param name="standaardFilter">Filter</param>
        /// <param name="code">Code</param>
        /// <param name="filterCode">Object-nummer(0), Bestekcode(1) of Altcode(2)</param>
        /// <param name="omschrijving">Omschrijving</param>
        /// <param name="zkbId">Zoekboom-ID</param>
        /// <param name="klasseId">Klasse-ID</param>
        /// <returns>Collectie met middelen</returns>
        public Verzameling<BMiddel> MiddelenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code, EFilterCode filterCode, string omschrijving, Guid? zkbId, Guid? klasseId)
        {
            if (!Ingelogd) Login();

            BLeesQuery q = MaakLeesQuery(EEntiteitType.Middel, kbId, van, aantal, standaardFilter, code, filterCode, omschrijving, zkbId, klasseId);
            // This read uses the "middel" endpoint path, unlike the plural paths of the other
            // paged reads.
            var result = _asyncHelper.RunSync(() => _kostenDbClient.GetVerzameling<BMiddel>("middel", q));
            if (!result.Fout) return result.Waarde;

            // On failure this throws without writing a log entry first, unlike the other reads.
            throw new KostenbestandException(string.Format("BKostenMode.{0}(): {1}", nameof(MiddelenLezen), Resources.KBFout_bij_lezen_middelen), result);
        }

        #endregion Object-ophalen

        /// <summary>
        /// Kostenbestand ophalen
        /// </summary>
        /// <exception cref="UnauthorizedAccessException">Geen rechten</exception>
        /// <exception cref="KostenbestandException">Fout bij lezen kostenbestanden</exception>
        /// <returns>Lijst van kostenbestanden</returns>
        public ICollection<BKostenBestand> KostenBestandenLezen()
        {
            // Login runs before the list is requested, so the Unauthorized check below applies to
            // the logged-in state.
            if (!Ingelogd) Login();

            var q = _asyncHelper.RunSync(() => _kostenDbClient.GetCollection<BKostenBestand>("kosten"));
            // This check must stay before the Fout check, so a rejected request surfaces as
            // UnauthorizedAccessException and not as the general KostenbestandException. The
            // comparison is exact and case-sensitive, so any other wording of the message falls
            // through to the Fout branch.
            if (q.Melding == "Unauthorized") throw new UnauthorizedAccessException(Resources.KBGeen_Rechten);

            if (!q.Fout) return q.Waarde;

            throw new KostenbestandException($"BKostenMode.{nameof(KostenBestandenLezen)}(): {Resources.KBFout_bij_lezen_kostenbestanden}", q);
        }

        /// <summary>
        /// Kostenbestand ophalen
        /// </summary>
        /// <exception cref="UnauthorizedAccessException">Geen rechten</exception>
        /// <exception cref="KostenbestandException">Fout bij lezen kostenbestanden</exception>
        /// <returns>Het kostenbestand, of null als het niet gevonden is</returns>
        public BKostenBestand? GeefKostenBestand(Guid kbId)
        {
            if (!Ingelogd) Login();
            // Each call fetches the complete list from the service; nothing is cached here. Read
            // failures and missing rights propagate as exceptions. Only an id absent from a
            // successful list yields null.
            var bestanden = KostenBestandenLezen();
            return bestanden.FirstOrDefault(kb => kb.id == kbId);
        }

        /// <summary>
        /// Onderhoud
        /// </summary>
        /// <param name="kbId">ID kostenbestand</param>
        /// <returns>Onderhoud of niet</returns>
        public bool IsOnderhoud(Guid kbId)
        {
            if (!Ingelogd) Login();

            bool onderhoud = false;
            // An unknown kbId counts as not under maintenance and returns false. A failed read
            // still throws through GeefKostenBestand.
            BKostenBestand? kb = GeefKostenBestand(kbId);
            if (kb != null)
            {
                // Only the Onderhoud kenmerk counts as maintenance; every other value yields
                // false.
                onderhoud = kb.kenmerk == EKenmerk.Onderhoud;
            }
            return onderhoud;
        }

        /// <summary>
        /// BElement/BActivitieiten/BMiddelen  opvragen
        /// </summary>
        /// <param name="entiteitType">Element, Activiteit of Middel</param>
        /// <param name="kbId">Kostendatabase ID</param>
        /// <param name="van">Recordnummer data vanaf</param>
        /// <param name="aantal">Aantal gewenste data</param>
        /// <param name="standaardFilter">Filter</param>
        /// <param name="code">Code</param>
        /// <param name="filterCode">Object-nummer(0), Bestekcode(1) of Altcode(2)</param>
        /// <param name="omschrijving"> Zoeken naar omschrijving</param>
        /// <param name="zkbId">Zoekboom-ID</param>
        /// <param name="klasseId">Klasse-ID</param>
        /// <returns>Entitieit</returns>
        private BLeesQuery MaakLeesQuery(EEntiteitType entiteitType, Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code, EFilterCode filterCode, string omschrijving, Guid? zkbId, Guid? klasseId)
        {
            // van and aantal are copied unchanged and not validated here, so paging bounds are
            // left to the service. The field-name constants above are what the filters send, so
            // renaming them changes the request.
            BLeesQuery q = new BLeesQuery
            {
                Aantal = aantal,
                EntiteitsType = entiteitType,
                KostendatabaseId = kbId,
                ZoekboomId = zkbId,
                KlassId = klasseId,
                Van = van,
                StandaardFilter = standaardFilter,
                FilterCode = filterCode,
            };

            // directe zoekvelden
            string type = c_KbCde;
            // Only Bestekcode and Altcode change the field name. Objectnummer and any other enum
            // value search on "code".
            switch (filterCode)
            {
                case EFilterCode.Bestekcode:
                    type = c_KbBst;
                    break;
                case EFilterCode.Altcode:
                    type = c_KbAlt;
                    break;
                default:
                    break;
            }

            // When both code and omschrijving are null or empty, Filters keeps whatever BLeesQuery
            // initialises it to, and the query is unfiltered. Example: code "21", omschrijving
            // "beton" and filterCode Bestekcode give two Bevat filters, bestekcode contains "21"
            // and oms contains "beton".
            if (!string.IsNullOrEmpty(code) || !string.IsNullOrEmpty(omschrijving))
            {
                q.Filters = new System.Collections.ObjectModel.Collection<BFilter>();
                if (!string.IsNullOrEmpty(code))
                {
                    q.Filters.Add(new BFilter { FilterType = EFilterType.Bevat, Type = type, Waarde = code });
                }
                if (!string.IsNullOrEmpty(omschrijving))
                {
                    q.Filters.Add(new BFilter { FilterType = EFilterType.Bevat, Type = "oms", Waarde = omschrijving });
                }
            }

            return q;
        }
    }
}
