/*
 * Converts the service's feedback objects, each a BTerugKoppeling wrapper around a payload, into
 * XML in a memory stream and back again. Each ConversieNaar overload builds a tergkoppeling root
 * through TerugKoppelingNaarXml and puts the payload under it. Single values and Collections go in
 * a waarde child. Verzameling values go in a verzameling child that holds an entiteiten element.
 * FlushAndReset then writes the tree and rewinds the stream. Each ConversieVan overload loads the
 * stream, reads the root's attributes and then collects payload elements by name from anywhere in
 * the document. The class keeps no state, and each private NaarXml/VanXml pair must stay symmetric
 * so that a round trip gives back the same fields.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Collections.ObjectModel;
using System.IO;

namespace KostenDatabaseInterface
{
	/// <summary>
	/// Verzorgt conversie van objecten naar stream en omgekeerd.
	/// </summary>
	public class StreamConversie
	{
		/// <summary>
		/// Element and attribute names of the feedback root. The readers look up these exact
		/// strings, including the element name tergkoppeling, so a stream only parses while the
		/// writer and the reader share these constants.
		/// </summary>
		private const string c_x_tergkoppeling = "tergkoppeling";
		private const string c_x_fout = "fout";
		private const string c_x_melding = "melding";
		private const string c_x_emelding = "emelding";
		private const string c_x_waarde = "waarde";

		/// <summary>
		/// Names for a kostenbestand element and its attributes. Several of these names, such as
		/// id, naam, oms and wijzigdatum, are reused as attribute names on the other entity
		/// elements further down.
		/// </summary>
		private const string c_x_kostenbestand = "kostenbestand";
		private const string c_x_id = "id";
		private const string c_x_naam = "naam";
		private const string c_x_oms = "oms";
		private const string c_x_peildatum = "peildatum";
		private const string c_x_prtid = "prtid";
		private const string c_x_wijzigdatum = "wijzigdatum";
		private const string c_x_valuta = "valuta";
		private const string c_x_categorie = "categorie";
		private const string c_x_mutatieStatus = "mutatieStatus";
		private const string c_x_kostenType = "kostenType";
		private const string c_x_kenmerk = "kenmerk";

		/// <summary>
		/// Names for the paging wrapper of a Verzameling. The counts are written as attributes of
		/// the verzameling element, and the entities go in its entiteiten child.
		/// </summary>
		private const string c_x_entiteiten = "entiteiten";
		private const string c_x_verzameling = "verzameling";
		private const string c_x_Aantal = "Aantal";
		private const string c_x_Van = "Van";
		private const string c_x_totaalInVerzamening = "totaalInVerzamening";
		private const string c_x_totaalAantal = "totaalAantal";

		/// <summary>
		/// Attribute names of the algemeen element. Each one is a required integer attribute:
		/// AlgemeenNaarXml always writes it and AlgemeenVanXml always parses it.
		/// </summary>
		private const string c_x_algemeen = "algemeen";
		private const string c_x_AantalElementen = "AantalElementen";
		private const string c_x_AantalHandelingen = "AantalHandelingen";
		private const string c_x_AantalActiviteiten = "AantalActiviteiten";
		private const string c_x_AantalMiddelen = "AantalMiddelen";
		private const string c_x_AantalElementenOnderBouwd = "AantalElementenOnderBouwd";
		private const string c_x_AantalElementenNietOnderbouwd = "AantalElementenNietOnderbouwd";
		private const string c_x_AantalElementenOnderBouwdHandelingen = "AantalElementenOnderBouwdHandelingen";
		private const string c_x_AantalElementenNietOnderBouwdHandelingen = "AantalElementenNietOnderBouwdHandelingen";
		private const string c_x_AantalHandelingenOnderbouwd = "AantalHandelingenOnderbouwd";
		private const string c_x_AantalHandelingenNietOnderbouwd = "AantalHandelingenNietOnderbouwd";
		private const string c_x_AantalHandelingenGekoppeld = "AantalHandelingenGekoppeld";
		private const string c_x_AantalHandelingenNietGekoppeld = "AantalHandelingenNietGekoppeld";
		private const string c_x_AantalActiviteitenOnderbouwd = "AantalActiviteitenOnderbouwd";
		private const string c_x_AantalActiviteitenNietOnderbouwd = "AantalActiviteitenNietOnderbouwd";
		private const string c_x_AantalActiviteitenGekoppeld = "AantalActiviteitenGekoppeld";
		private const string c_x_AantalActiviteitenNietGekoppeld = "AantalActiviteitenNietGekoppeld";
		private const string c_x_AantalMiddelenGekoppeld = "AantalMiddelenGekoppeld";
		private const string c_x_AantalMiddelenNietGekoppeld = "AantalMiddelenNietGekoppeld";
		private const string c_x_AantalZoekboomElementen = "AantalZoekboomElementen";
		private const string c_x_AantalZoekboomHandelingen = "AantalZoekboomHandelingen";
		private const string c_x_AantalZoekboomActiviteiten = "AantalZoekboomActiviteiten";
		private const string c_x_AantalZoekboomMiddelen = "AantalZoekboomMiddelen";

		/// <summary>
		/// Attribute names of the meta element. These are all optional string attributes, written
		/// only when the property is non-null.
		/// </summary>
		private const string c_x_meta = "meta";
		private const string c_x_VersieNummerService = "VersieNummerService";
		private const string c_x_VersieNummerApplicatie = "VersieNummerApplicatie";
		private const string c_x_VersieNummerDatabase = "VersieNummerDatabase";
		private const string c_x_NaamDatabase = "NaamDatabase";
		private const string c_x_ReleaseDatum = "ReleaseDatum";
		private const string c_x_BedrijfsNaam = "BedrijfsNaam";
		private const string c_x_Adres = "Adres";
		private const string c_x_Telefoon = "Telefoon";
		private const string c_x_Fax = "Fax";
		private const string c_x_EMail = "EMail";

		/// <summary>
		/// Attribute names of an element entity. Handeling, activiteit and middel reuse most of
		/// these names for their own attributes.
		/// </summary>
		private const string c_x_element = "element";
		private const string c_x_code = "code";
		private const string c_x_ohcode = "ohcode";
		private const string c_x_hoeveelheid = "hoeveelheid";
		private const string c_x_eenheid = "eenheid";
		private const string c_x_uurnorm = "uurnorm";
		private const string c_x_arbeid = "arbeid";
		private const string c_x_materiaal = "materiaal";
		private const string c_x_materieel = "materieel";
		private const string c_x_onderaanneming = "onderaanneming";
		private const string c_x_bestekcode = "bestekcode";
		private const string c_x_altcode = "altcode";

		/// <summary>
		/// Extra attribute names used by handeling. relatieid is also used by activiteit and
		/// middel.
		/// </summary>
		private const string c_x_handeling = "handeling";
		private const string c_x_relatieid = "relatieid";
		private const string c_x_regelnummer = "regelnummer";
		private const string c_x_vkgcode = "vkgcode";
		private const string c_x_vkgoms = "vkgoms";
		private const string c_x_cyclus = "cyclus";
		private const string c_x_hiearch = "hiearch";

		/// <summary>
		/// Element name of an activiteit; its attributes reuse the element and handeling names.
		/// </summary>
		private const string c_x_activiteit = "activiteit";

		/// <summary>
		/// Attribute names that only middel uses. Note that uurloon is also the element name
		/// written by UurloonNaarXml. That causes no clash, because Descendants matches elements
		/// only and never attributes.
		/// </summary>
		private const string c_x_middel = "middel";
		private const string c_x_uurlooncode = "uurlooncode";
		private const string c_x_uurloon = "uurloon";
		private const string c_x_bwcarb = "bwcarb";
		private const string c_x_bwcmta = "bwcmta";
		private const string c_x_bwcmte = "bwcmte";
		private const string c_x_bwcoda = "bwcoda";
		private const string c_x_eancode = "eancode";
		private const string c_x_IsProductie = "IsProductie";

		/// <summary>
		/// Names for klasse; type and id are shared with zoekboom, which also writes type as an
		/// integer.
		/// </summary>
		private const string c_x_klasse = "klasse";
		private const string c_x_type = "type";
		private const string c_x_zoekboomId = "zoekboomId";
		private const string c_x_heeftKinderen = "heeftKinderen";

		private const string c_x_zoekboom = "zoekboom";

		/// <summary>
		/// Serializes the finished document into a fresh MemoryStream and hands it back positioned
		/// at its start. The caller owns the returned stream. The writer is only flushed and not
		/// disposed, so the stream stays open for reading.
		/// </summary>
		private static Stream FlushAndReset(XDocument xdoc)
		{
			MemoryStream s = new MemoryStream();
			// XmlWriter.Create with no settings writes an XML declaration, and XDocument.Save adds
			// that declaration ahead of the root element.
			System.Xml.XmlWriter writer = XmlWriter.Create(s);
			xdoc.Save(writer);
			// The XmlWriter buffers its output. Without this Flush the stream could hold only part
			// of the document, or none of it, when it is returned.
			writer.Flush();
			// Rewinding is required because writing left the position at the end. A caller or a
			// ConversieVan overload would otherwise read nothing.
			s.Position = 0;
			return s;
		}

		#region Conversie naar stream
		/// <summary>
		/// Writes a list of kostenbestand entries. The result has the form tergkoppeling &gt;
		/// waarde &gt; kostenbestand*, and the entries keep the order of the Collection. An empty
		/// collection gives an empty waarde element, and ConversieVan reads that back as an empty
		/// collection.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BKostenBestand>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			// ToArray runs the conversion at once, so a failing entry throws here, before any of
			// the tree is assembled.
			XElement[] xv = tk.Waarde.Select(k => KostenBestandNaarXml(k)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			// XElement takes the array as content and adds each kostenbestand as a child of
			// waarde.
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes one kostenbestand as the only child of waarde. A null Waarde is passed straight
		/// to KostenBestandNaarXml, which reads its fields.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BKostenBestand> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, StreamConversie.KostenBestandNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes the algemeen counters as a single child of waarde. Its counterpart finds that
		/// element with Descendants(algemeen).
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BAlgemeen> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, StreamConversie.AlgemeenNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes the meta record under waarde. Any meta property that is null is left out, and
		/// MetaVanXml leaves the same property unset.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BMeta> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, StreamConversie.MetaNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes a single element entity under waarde. The reader picks the first element node in
		/// the document, so waarde must hold exactly this one.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BElement> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, ElementNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes a list of element entities in collection order under one waarde node, for example
		/// two entries giving waarde with two element children.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BElement>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement[] xv = tk.Waarde.Select(e => ElementNaarXml(e)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes one handeling under waarde. The reader takes the first handeling node it finds.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BHandeling> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, HandelingNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes handelingen in collection order. ConversieVan rebuilds them in the same document
		/// order.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BHandeling>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement[] xv = tk.Waarde.Select(h => HandelingNaarXml(h)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes one activiteit under waarde for the single-value reader.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BActiviteit> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, ActiviteitNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes activiteiten in collection order under one waarde node.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BActiviteit>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement[] xv = tk.Waarde.Select(a => ActiviteitNaarXml(a)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes one middel under waarde. Its uurloon value is stored as an attribute, so the
		/// reader for uurloon elements does not pick it up.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BMiddel> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, MiddelNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes middelen in collection order under one waarde node.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BMiddel>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement[] xv = tk.Waarde.Select(m => MiddelNaarXml(m)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes one klasse under waarde. Its enum type is stored as an integer.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BKlasse> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, KlasseNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes klassen in collection order under one waarde node.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BKlasse>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement[] xv = tk.Waarde.Select(k => KlasseNaarXml(k)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes one uurloon element under waarde.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BUurloon> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, UurloonNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes uurloon elements in collection order. The reader collects them by element name
		/// from the whole document.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BUurloon>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement[] xv = tk.Waarde.Select(u => UurloonNaarXml(u)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes one zoekboom under waarde.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<BZoekboom> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, ZoekboomNaarXml(tk.Waarde));
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes zoekbomen in collection order under one waarde node.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Collection<BZoekboom>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement[] xv = tk.Waarde.Select(z => ZoekboomNaarXml(z)).ToArray();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xwaarde = new XElement(c_x_waarde, xv);
			xtkopp.Add(xwaarde);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Writes a paged set of elements. In place of waarde, the root gets a verzameling child
		/// that carries the four count attributes, and that child holds an entiteiten node with one
		/// element per entity. The layout is tergkoppeling &gt; verzameling &gt; entiteiten &gt;
		/// element*, which is what the matching ConversieVan expects.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Verzameling<BElement>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			// The count attributes are taken from the Verzameling as it is. They are not computed
			// from Entiteiten, so Aantal and the real number of entities only match if the caller
			// keeps them in step.
			XElement xverz = VerzamelingNaarXml(tk.Waarde);
			// Entiteiten is enumerated in its own order, and the reader keeps that order.
			XElement[] xv = tk.Waarde.Entiteiten.Select(e => ElementNaarXml(e)).ToArray();
			XElement xent = new XElement(c_x_entiteiten, xv);
			xverz.Add(xent);
			// verzameling goes directly under the root. ConversieVan looks for it with Element,
			// which sees direct children only, so it must not be wrapped in waarde.
			xtkopp.Add(xverz);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Same paged layout as the element overload, with handeling entities inside entiteiten.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Verzameling<BHandeling>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xverz = VerzamelingNaarXml(tk.Waarde);
			XElement[] xv = tk.Waarde.Entiteiten.Select(h => HandelingNaarXml(h)).ToArray();
			XElement xent = new XElement(c_x_entiteiten, xv);
			xverz.Add(xent);
			xtkopp.Add(xverz);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Same paged layout, with activiteit entities inside entiteiten.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Verzameling<BActiviteit>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xverz = VerzamelingNaarXml(tk.Waarde);
			XElement[] xv = tk.Waarde.Entiteiten.Select(a => ActiviteitNaarXml(a)).ToArray();
			XElement xent = new XElement(c_x_entiteiten, xv);
			xverz.Add(xent);
			xtkopp.Add(xverz);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		/// <summary>
		/// Same paged layout, with middel entities inside entiteiten.
		/// </summary>
		public static Stream ConversieNaar(BTerugKoppeling<Verzameling<BMiddel>> tk)
		{
			MemoryStream ms = new MemoryStream();
			XDocument xdoc = new XDocument();
			XElement xtkopp = TerugKoppelingNaarXml(tk);
			XElement xverz = VerzamelingNaarXml(tk.Waarde);
			XElement[] xv = tk.Waarde.Entiteiten.Select(m => MiddelNaarXml(m)).ToArray();
			XElement xent = new XElement(c_x_entiteiten, xv);
			xverz.Add(xent);
			xtkopp.Add(xverz);
			xdoc.Add(xtkopp);
			return StreamConversie.FlushAndReset(xdoc);
		}
		#endregion

		#region Conversie van stream
		/// <summary>
		/// Rebuilds a list of kostenbestand entries from a stream written by the matching
		/// ConversieNaar. It returns true whenever it finishes. Malformed XML, a missing required
		/// attribute or a bad value makes it throw instead of returning false. The stream is read
		/// from its current position, so a stream from FlushAndReset can be passed unchanged.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BKostenBestand>> tk)
		{
			XDocument xdoc;
			// XmlReader.Create keeps the caller's stream open by default, so disposing the reader
			// here does not close s.
			using (XmlReader xr = XmlReader.Create(s))
			{
				// PreserveWhitespace keeps whitespace text nodes between elements. Attribute
				// values, which hold all the data, are not affected either way.
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			// Element returns the root only when it is named tergkoppeling, and null otherwise.
			// With a null, TerugKoppelingVanXml throws when it reads the first attribute.
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			// The non-generic feedback parsed from the root attributes is passed to the generic
			// constructor, and the payload is filled in afterwards.
			tk = new BTerugKoppeling<Collection<BKostenBestand>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			// Descendants searches the whole document in document order. Every kostenbestand node
			// is collected wherever it is nested, and none found gives an empty collection.
			tk.Waarde = new Collection<BKostenBestand>(xdoc.Descendants(c_x_kostenbestand).Select(e => KostenBestandVanXml(e)).ToList());
			// The result is always true; failures only show up as exceptions thrown before this
			// point.
			return true;
		}
		/// <summary>
		/// Reads a single kostenbestand. FirstOrDefault takes the first match in document order and
		/// ignores any later ones.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BKostenBestand> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BKostenBestand>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			// If the stream has no kostenbestand node, xe is null, and KostenBestandVanXml throws
			// as soon as it reads the id attribute.
			XElement xe = xdoc.Descendants(c_x_kostenbestand).FirstOrDefault();
			tk.Waarde = KostenBestandVanXml(xe);
			return true;
		}
		/// <summary>
		/// Reads the algemeen counters from the first algemeen element. If there is none,
		/// AlgemeenVanXml receives null and throws.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BAlgemeen> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BAlgemeen>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_algemeen).FirstOrDefault();
			tk.Waarde = AlgemeenVanXml(xe);
			return true;
		}
		/// <summary>
		/// Reads the meta record from the first meta element. Attributes that are absent stay at
		/// the BMeta defaults.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BMeta> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BMeta>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_meta).FirstOrDefault();
			tk.Waarde = MetaVanXml(xe);
			return true;
		}
		/// <summary>
		/// Reads one element entity, which is the first element node in the document.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BElement> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BElement>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_element).FirstOrDefault();
			tk.Waarde = StreamConversie.ElementVanXml(xe);
			return true;
		}
		/// <summary>
		/// Collects every element node into the list, in document order, and an empty waarde gives
		/// an empty list.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BElement>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Collection<BElement>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			tk.Waarde = new Collection<BElement>(xdoc.Descendants(c_x_element).Select(e => ElementVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Reads the first handeling node as the single payload.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BHandeling> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BHandeling>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_handeling).FirstOrDefault();
			tk.Waarde = StreamConversie.HandelingVanXml(xe);
			return true;
		}
		/// <summary>
		/// Collects all handeling nodes in document order.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BHandeling>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Collection<BHandeling>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			tk.Waarde = new Collection<BHandeling>(xdoc.Descendants(c_x_handeling).Select(e => HandelingVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Reads the first activiteit node as the single payload.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BActiviteit> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BActiviteit>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_activiteit).FirstOrDefault();
			tk.Waarde = StreamConversie.ActiviteitVanXml(xe);
			return true;
		}
		/// <summary>
		/// Collects all activiteit nodes in document order.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BActiviteit>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Collection<BActiviteit>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			tk.Waarde = new Collection<BActiviteit>(xdoc.Descendants(c_x_activiteit).Select(e => ActiviteitVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Reads the first middel node as the single payload.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BMiddel> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BMiddel>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_middel).FirstOrDefault();
			tk.Waarde = StreamConversie.MiddelVanXml(xe);
			return true;
		}
		/// <summary>
		/// Collects all middel nodes in document order.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BMiddel>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Collection<BMiddel>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			tk.Waarde = new Collection<BMiddel>(xdoc.Descendants(c_x_middel).Select(e => MiddelVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Reads the first klasse node as the single payload.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BKlasse> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BKlasse>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_klasse).FirstOrDefault();
			tk.Waarde = StreamConversie.KlasseVanXml(xe);
			return true;
		}
		/// <summary>
		/// Collects all klasse nodes in document order.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BKlasse>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Collection<BKlasse>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			tk.Waarde = new Collection<BKlasse>(xdoc.Descendants(c_x_klasse).Select(e => KlasseVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Reads the first element named uurloon. Middel's uurloon attribute is not an element, so
		/// Descendants skips it.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BUurloon> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BUurloon>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_uurloon).FirstOrDefault();
			tk.Waarde = StreamConversie.UurloonVanXml(xe);
			return true;
		}
		/// <summary>
		/// Collects all uurloon elements in document order.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BUurloon>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Collection<BUurloon>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			tk.Waarde = new Collection<BUurloon>(xdoc.Descendants(c_x_uurloon).Select(e => UurloonVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Reads the first zoekboom node as the single payload.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<BZoekboom> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<BZoekboom>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			XElement xe = xdoc.Descendants(c_x_zoekboom).FirstOrDefault();
			tk.Waarde = StreamConversie.ZoekboomVanXml(xe);
			return true;
		}
		/// <summary>
		/// Collects all zoekboom nodes in document order.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Collection<BZoekboom>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Collection<BZoekboom>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			tk.Waarde = new Collection<BZoekboom>(xdoc.Descendants(c_x_zoekboom).Select(e => ZoekboomVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Rebuilds a paged set of elements. The counts come from the verzameling child of the
		/// root, and the entities are then collected by element name and put into Entiteiten. It
		/// returns true when it finishes and throws on malformed input, like the other readers.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Verzameling<BElement>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Verzameling<BElement>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			// xtkopp is reused to point at the verzameling child. Element looks only at direct
			// children, so a stream that lacks this child leaves xtkopp null, and
			// VerzamelingVanXml then throws.
			xtkopp = xtkopp.Element(c_x_verzameling);
			tk.Waarde = new Verzameling<BElement>(VerzamelingVanXml(xtkopp));
			// The entities are searched in the whole document and not only under entiteiten. In
			// the layout that ConversieNaar writes, every element node sits under entiteiten
			// anyway, so the list holds the written entities in order.
			tk.Waarde.Entiteiten = new Collection<BElement>(xdoc.Descendants(c_x_element).Select(e => ElementVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Paged handeling set: the counts come from verzameling, and every handeling node in the
		/// document goes into Entiteiten.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Verzameling<BHandeling>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Verzameling<BHandeling>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			xtkopp = xtkopp.Element(c_x_verzameling);
			tk.Waarde = new Verzameling<BHandeling>(VerzamelingVanXml(xtkopp));
			tk.Waarde.Entiteiten = new Collection<BHandeling>(xdoc.Descendants(c_x_handeling).Select(e => HandelingVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Paged activiteit set: the counts come from verzameling, and every activiteit node in the
		/// document goes into Entiteiten.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Verzameling<BActiviteit>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Verzameling<BActiviteit>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			xtkopp = xtkopp.Element(c_x_verzameling);
			tk.Waarde = new Verzameling<BActiviteit>(VerzamelingVanXml(xtkopp));
			tk.Waarde.Entiteiten = new Collection<BActiviteit>(xdoc.Descendants(c_x_activiteit).Select(e => ActiviteitVanXml(e)).ToList());
			return true;
		}
		/// <summary>
		/// Paged middel set: the counts come from verzameling, and every middel node in the
		/// document goes into Entiteiten.
		/// </summary>
		public static bool ConversieVan(Stream s, out BTerugKoppeling<Verzameling<BMiddel>> tk)
		{
			XDocument xdoc;
			using (XmlReader xr = System.Xml.XmlReader.Create(s))
			{
				xdoc = XDocument.Load(xr, LoadOptions.PreserveWhitespace);
			}
			XElement xtkopp = xdoc.Element(c_x_tergkoppeling);
			tk = new BTerugKoppeling<Verzameling<BMiddel>>(StreamConversie.TerugKoppelingVanXml(xtkopp));
			xtkopp = xtkopp.Element(c_x_verzameling);
			tk.Waarde = new Verzameling<BMiddel>(VerzamelingVanXml(xtkopp));
			tk.Waarde.Entiteiten = new Collection<BMiddel>(xdoc.Descendants(c_x_middel).Select(e => MiddelVanXml(e)).ToList());
			return true;
		}
		#endregion

		#region generiek
		/// <summary>
		/// Parses the root attributes into a non-generic feedback object. The melding attribute is
		/// optional, while emelding and fout are required. A missing required attribute makes
		/// Attribute return null, and reading its Value then throws.
		/// </summary>
		private static BTerugKoppeling TerugKoppelingVanXml(XElement xel)
		{
			BTerugKoppeling tk = new BTerugKoppeling();
			// melding is written only when it is non-null, so when the attribute is absent the
			// Melding property is left unset.
			if (xel.Attribute(c_x_melding) != null)
			{
				tk.Melding = xel.Attribute(c_x_melding).Value;
			}
			// Any integer is accepted by the enum cast, including values the enum does not define.
			// A non-integer text throws FormatException.
			tk.EMelding = (EMeldingen)System.Xml.XmlConvert.ToInt32(xel.Attribute(c_x_emelding).Value);
			// XmlConvert.ToBoolean accepts true, false, 1 and 0. XAttribute writes a bool as true
			// or false, so the written form always parses back.
			tk.Fout = System.Xml.XmlConvert.ToBoolean(xel.Attribute(c_x_fout).Value);
			return tk;
		}
		/// <summary>
		/// Builds the tergkoppeling root with fout, an optional melding and emelding; the payload
		/// is added by the caller. For example, Fout false with no message gives fout="false" and
		/// an emelding holding the integer value of the enum.
		/// </summary>
		private static XElement TerugKoppelingNaarXml(BTerugKoppeling tk)
		{
			XElement xe = new XElement(c_x_tergkoppeling);
			xe.Add(new XAttribute(c_x_fout, tk.Fout));
			// A null message is left out rather than written as an empty attribute, so null and
			// empty string stay different after a round trip.
			if (tk.Melding != null) { xe.Add(new XAttribute(c_x_melding, tk.Melding)); }
			// The enum is stored as its integer value and not its name, which is what the cast in
			// TerugKoppelingVanXml expects.
			xe.Add(new XAttribute(c_x_emelding, (int)tk.EMelding));
			return xe;
		}
		/// <summary>
		/// Reads the four paging counts, all as required integers. For example Aantal="10" gives
		/// 10, while "10.5" or a missing attribute throws.
		/// </summary>
		private static Verzameling VerzamelingVanXml(XElement xel)
		{
			Verzameling v = new Verzameling();
			v.Aantal = XmlConvert.ToInt32(xel.Attribute(c_x_Aantal).Value);
			v.totaalAantal = XmlConvert.ToInt32(xel.Attribute(c_x_totaalAantal).Value);
			v.totaalInVerzamening = XmlConvert.ToInt32(xel.Attribute(c_x_totaalInVerzamening).Value);
			v.Van = XmlConvert.ToInt32(xel.Attribute(c_x_Van).Value);
			return v;
		}
		/// <summary>
		/// Writes the four paging counts as integer attributes on a new verzameling element; the
		/// entities are added later by the caller.
		/// </summary>
		private static XElement VerzamelingNaarXml(Verzameling verzameling)
		{
			XElement xv = new XElement(c_x_verzameling);
			xv.Add(new XAttribute(c_x_Aantal, verzameling.Aantal));
			xv.Add(new XAttribute(c_x_totaalAantal, verzameling.totaalAantal));
			xv.Add(new XAttribute(c_x_totaalInVerzamening, verzameling.totaalInVerzamening));
			xv.Add(new XAttribute(c_x_Van, verzameling.Van));
			return xv;
		}
		/// <summary>
		/// Converts one kostenbestand into an element with one attribute per field. naam, oms and
		/// prtid are left out when null, and every other field is always written.
		/// </summary>
		private static XElement KostenBestandNaarXml(BKostenBestand kostenbestand)
		{
			XElement xel = new XElement(c_x_kostenbestand);
			xel.Add(new XAttribute(c_x_id, kostenbestand.id));
			if (kostenbestand.naam != null) { xel.Add(new XAttribute(c_x_naam, kostenbestand.naam)); }
			if (kostenbestand.oms != null) { xel.Add(new XAttribute(c_x_oms, kostenbestand.oms)); }
			// A DateTime attribute is written by XAttribute in round-trip form, so its Kind
			// decides whether a Z, an offset or nothing is appended.
			xel.Add(new XAttribute(c_x_peildatum, kostenbestand.peildatum));
			xel.Add(new XAttribute(c_x_wijzigdatum, kostenbestand.wijzigdatum));
			// The enum fields are stored as integers, and KostenBestandVanXml casts them straight
			// back.
			xel.Add(new XAttribute(c_x_valuta, (int)kostenbestand.valuta));
			xel.Add(new XAttribute(c_x_categorie, (int)kostenbestand.categorie));
			xel.Add(new XAttribute(c_x_mutatieStatus, (int)kostenbestand.mutatieStatus));
			xel.Add(new XAttribute(c_x_kostenType, (int)kostenbestand.kostenType));
			xel.Add(new XAttribute(c_x_kenmerk, (int)kostenbestand.kenmerk));
			// prtid is nullable, and only its Value is written, as the standard Guid text form.
			if (kostenbestand.prtid != null) { xel.Add(new XAttribute(c_x_prtid, kostenbestand.prtid.Value)); }
			return xel;
		}
		/// <summary>
		/// Reads a kostenbestand element back. Its id, both dates and all five enum attributes are
		/// required and throw when missing or malformed, while naam, oms and prtid stay unset when
		/// absent.
		/// </summary>
		private static BKostenBestand KostenBestandVanXml(XElement xel)
		{
			BKostenBestand ke = new BKostenBestand();
			// new Guid parses the Guid text that XAttribute wrote for the id; any other text
			// throws FormatException.
			ke.id = new Guid(xel.Attribute(c_x_id).Value);
			if (xel.Attribute(c_x_naam) != null)
				ke.naam = xel.Attribute(c_x_naam).Value;
			if (xel.Attribute(c_x_oms) != null)
				ke.oms = xel.Attribute(c_x_oms).Value;
			// Local mode turns a value carrying Z or an offset into local time, and treats a value
			// with neither as local. So a UTC date written on one side comes back as local time on
			// the other.
			ke.peildatum = XmlConvert.ToDateTime(xel.Attribute(c_x_peildatum).Value, XmlDateTimeSerializationMode.Local);
			if (xel.Attribute(c_x_prtid) != null)
				ke.prtid = new Guid(xel.Attribute(c_x_prtid).Value);
			ke.wijzigdatum = XmlConvert.ToDateTime(xel.Attribute(c_x_wijzigdatum).Value, XmlDateTimeSerializationMode.Local);
			// Each enum is parsed as an int and cast. No check is made that the value is defined
			// in the enum.
			ke.valuta = (EValuta)XmlConvert.ToInt32(xel.Attribute(c_x_valuta).Value);
			ke.categorie = (ECategorie)XmlConvert.ToInt32(xel.Attribute(c_x_categorie).Value);
			ke.mutatieStatus = (EMutatieStatus)XmlConvert.ToInt32(xel.Attribute(c_x_mutatieStatus).Value);
			ke.kostenType = (EKostenType)XmlConvert.ToInt32(xel.Attribute(c_x_kostenType).Value);
			ke.kenmerk = (EKenmerk)XmlConvert.ToInt32(xel.Attribute(c_x_kenmerk).Value);
			// prtid is read a second time with the same test and the same parse, so it ends with
			// the same value as the first read.
			if (xel.Attribute(c_x_prtid) != null)
				ke.prtid = new Guid(xel.Attribute(c_x_prtid).Value);
			return ke;
		}
		/// <summary>
		/// Writes all BAlgemeen counters as attributes of one algemeen element. None is optional,
		/// so AlgemeenVanXml can read each one without a null check.
		/// </summary>
		private static XElement AlgemeenNaarXml(BAlgemeen alg)
		{
			XElement v = new XElement(c_x_algemeen);
			v.Add(new XAttribute(c_x_AantalElementen, alg.AantalElementen));
			v.Add(new XAttribute(c_x_AantalHandelingen, alg.AantalHandelingen));
			v.Add(new XAttribute(c_x_AantalActiviteiten, alg.AantalActiviteiten));
			v.Add(new XAttribute(c_x_AantalMiddelen, alg.AantalMiddelen));
			v.Add(new XAttribute(c_x_AantalElementenOnderBouwd, alg.AantalElementenOnderBouwd));
			v.Add(new XAttribute(c_x_AantalElementenNietOnderbouwd, alg.AantalElementenNietOnderbouwd));
			v.Add(new XAttribute(c_x_AantalElementenOnderBouwdHandelingen, alg.AantalElementenOnderBouwdHandelingen));
			v.Add(new XAttribute(c_x_AantalElementenNietOnderBouwdHandelingen, alg.AantalElementenNietOnderBouwdHandelingen));
			v.Add(new XAttribute(c_x_AantalHandelingenOnderbouwd, alg.AantalHandelingenOnderbouwd));
			v.Add(new XAttribute(c_x_AantalHandelingenNietOnderbouwd, alg.AantalHandelingenNietOnderbouwd));
			v.Add(new XAttribute(c_x_AantalHandelingenGekoppeld, alg.AantalHandelingenGekoppeld));
			v.Add(new XAttribute(c_x_AantalHandelingenNietGekoppeld, alg.AantalHandelingenNietGekoppeld));
			v.Add(new XAttribute(c_x_AantalActiviteitenOnderbouwd, alg.AantalActiviteitenOnderbouwd));
			v.Add(new XAttribute(c_x_AantalActiviteitenNietOnderbouwd, alg.AantalActiviteitenNietOnderbouwd));
			v.Add(new XAttribute(c_x_AantalActiviteitenGekoppeld, alg.AantalActiviteitenGekoppeld));
			v.Add(new XAttribute(c_x_AantalActiviteitenNietGekoppeld, alg.AantalActiviteitenNietGekoppeld));
			v.Add(new XAttribute(c_x_AantalMiddelenGekoppeld, alg.AantalMiddelenGekoppeld));
			v.Add(new XAttribute(c_x_AantalMiddelenNietGekoppeld, alg.AantalMiddelenNietGekoppeld));
			v.Add(new XAttribute(c_x_AantalZoekboomElementen, alg.AantalZoekboomElementen));
			v.Add(new XAttribute(c_x_AantalZoekboomHandelingen, alg.AantalZoekboomHandelingen));
			v.Add(new XAttribute(c_x_AantalZoekboomActiviteiten, alg.AantalZoekboomActiviteiten));
			v.Add(new XAttribute(c_x_AantalZoekboomMiddelen, alg.AantalZoekboomMiddelen));
			return v;
		}
		/// <summary>
		/// Reads every algemeen counter as a required integer. A single missing or non-integer
		/// attribute makes the whole conversion throw.
		/// </summary>
		private static BAlgemeen AlgemeenVanXml(XElement xel)
		{
			BAlgemeen a = new BAlgemeen();
			a.AantalElementen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalElementen).Value);
			a.AantalHandelingen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalHandelingen).Value);
			a.AantalActiviteiten = XmlConvert.ToInt32(xel.Attribute(c_x_AantalActiviteiten).Value);
			a.AantalMiddelen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalMiddelen).Value);
			a.AantalElementenOnderBouwd = XmlConvert.ToInt32(xel.Attribute(c_x_AantalElementenOnderBouwd).Value);
			a.AantalElementenNietOnderbouwd = XmlConvert.ToInt32(xel.Attribute(c_x_AantalElementenNietOnderbouwd).Value);
			a.AantalElementenOnderBouwdHandelingen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalElementenOnderBouwdHandelingen).Value);
			a.AantalElementenNietOnderBouwdHandelingen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalElementenNietOnderBouwdHandelingen).Value);
			a.AantalHandelingenOnderbouwd = XmlConvert.ToInt32(xel.Attribute(c_x_AantalHandelingenOnderbouwd).Value);
			a.AantalHandelingenNietOnderbouwd = XmlConvert.ToInt32(xel.Attribute(c_x_AantalHandelingenNietOnderbouwd).Value);
			a.AantalHandelingenGekoppeld = XmlConvert.ToInt32(xel.Attribute(c_x_AantalHandelingenGekoppeld).Value);
			a.AantalHandelingenNietGekoppeld = XmlConvert.ToInt32(xel.Attribute(c_x_AantalHandelingenNietGekoppeld).Value);
			a.AantalActiviteitenOnderbouwd = XmlConvert.ToInt32(xel.Attribute(c_x_AantalActiviteitenOnderbouwd).Value);
			a.AantalActiviteitenNietOnderbouwd = XmlConvert.ToInt32(xel.Attribute(c_x_AantalActiviteitenNietOnderbouwd).Value);
			a.AantalActiviteitenGekoppeld = XmlConvert.ToInt32(xel.Attribute(c_x_AantalActiviteitenGekoppeld).Value);
			a.AantalActiviteitenNietGekoppeld = XmlConvert.ToInt32(xel.Attribute(c_x_AantalActiviteitenNietGekoppeld).Value);
			a.AantalMiddelenGekoppeld = XmlConvert.ToInt32(xel.Attribute(c_x_AantalMiddelenGekoppeld).Value);
			a.AantalMiddelenNietGekoppeld = XmlConvert.ToInt32(xel.Attribute(c_x_AantalMiddelenNietGekoppeld).Value);
			a.AantalZoekboomElementen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalZoekboomElementen).Value);
			a.AantalZoekboomHandelingen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalZoekboomHandelingen).Value);
			a.AantalZoekboomActiviteiten = XmlConvert.ToInt32(xel.Attribute(c_x_AantalZoekboomActiviteiten).Value);
			a.AantalZoekboomMiddelen = XmlConvert.ToInt32(xel.Attribute(c_x_AantalZoekboomMiddelen).Value);
			return a;
		}
		/// <summary>
		/// Writes the meta fields as string attributes, each only when non-null. A meta with all
		/// fields null gives a bare meta element.
		/// </summary>
		private static XElement MetaNaarXml(BMeta meta)
		{
			XElement v = new XElement(c_x_meta);
			if (meta.VersieNummerService != null) { v.Add(new XAttribute(c_x_VersieNummerService, meta.VersieNummerService)); }
			if (meta.VersieNummerApplicatie != null) { v.Add(new XAttribute(c_x_VersieNummerApplicatie, meta.VersieNummerApplicatie)); }
			if (meta.VersieNummerDatabase != null) { v.Add(new XAttribute(c_x_VersieNummerDatabase, meta.VersieNummerDatabase)); }
			if (meta.NaamDatabase != null) { v.Add(new XAttribute(c_x_NaamDatabase, meta.NaamDatabase)); }
			if (meta.ReleaseDatum != null) { v.Add(new XAttribute(c_x_ReleaseDatum, meta.ReleaseDatum)); }
			if (meta.BedrijfsNaam != null) { v.Add(new XAttribute(c_x_BedrijfsNaam, meta.BedrijfsNaam)); }
			if (meta.Adres != null) { v.Add(new XAttribute(c_x_Adres, meta.Adres)); }
			if (meta.Telefoon != null) { v.Add(new XAttribute(c_x_Telefoon, meta.Telefoon)); }
			if (meta.Fax != null) { v.Add(new XAttribute(c_x_Fax, meta.Fax)); }
			if (meta.EMail != null) { v.Add(new XAttribute(c_x_EMail, meta.EMail)); }
			return v;
		}
		/// <summary>
		/// Reads each meta attribute when present. An absent one leaves the property at whatever
		/// the BMeta constructor gave it.
		/// </summary>
		private static BMeta MetaVanXml(XElement xel)
		{
			BMeta meta = new BMeta();
			if (xel.Attribute(c_x_VersieNummerService) != null)
				meta.VersieNummerService = xel.Attribute(c_x_VersieNummerService).Value;
			if (xel.Attribute(c_x_VersieNummerApplicatie) != null)
				meta.VersieNummerApplicatie = xel.Attribute(c_x_VersieNummerApplicatie).Value;
			if (xel.Attribute(c_x_VersieNummerDatabase) != null)
				meta.VersieNummerDatabase = xel.Attribute(c_x_VersieNummerDatabase).Value;
			if (xel.Attribute(c_x_NaamDatabase) != null)
				meta.NaamDatabase = xel.Attribute(c_x_NaamDatabase).Value;
			if (xel.Attribute(c_x_ReleaseDatum) != null)
				meta.ReleaseDatum = xel.Attribute(c_x_ReleaseDatum).Value;
			if (xel.Attribute(c_x_BedrijfsNaam) != null)
				meta.BedrijfsNaam = xel.Attribute(c_x_BedrijfsNaam).Value;
			if (xel.Attribute(c_x_Adres) != null)
				meta.Adres = xel.Attribute(c_x_Adres).Value;
			if (xel.Attribute(c_x_Telefoon) != null)
				meta.Telefoon = xel.Attribute(c_x_Telefoon).Value;
			if (xel.Attribute(c_x_Fax) != null)
				meta.Fax = xel.Attribute(c_x_Fax).Value;
			if (xel.Attribute(c_x_EMail) != null)
				meta.EMail = xel.Attribute(c_x_EMail).Value;
			return meta;
		}
		/// <summary>
		/// Converts an element entity. The string fields are optional, while quantities, norms,
		/// cost parts and wijzigdatum are always written, so ElementVanXml can parse those without
		/// checks.
		/// </summary>
		private static XElement ElementNaarXml(BElement element)
		{
			XElement xv = new XElement(c_x_element);
			xv.Add(new XAttribute(c_x_id, element.id));
			if (element.code != null) { xv.Add(new XAttribute(c_x_code, element.code)); }
			if (element.ohcode != null) { xv.Add(new XAttribute(c_x_ohcode, element.ohcode)); }
			if (element.oms != null) { xv.Add(new XAttribute(c_x_oms, element.oms)); }
			// XAttribute writes a decimal in invariant form with its scale, for example 12.50 as
			// 12.50, so it parses the same on any culture.
			xv.Add(new XAttribute(c_x_hoeveelheid, element.hoeveelheid));
			if (element.eenheid != null) { xv.Add(new XAttribute(c_x_eenheid, element.eenheid)); }
			xv.Add(new XAttribute(c_x_uurnorm, element.uurnorm));
			xv.Add(new XAttribute(c_x_arbeid, element.arbeid));
			xv.Add(new XAttribute(c_x_materiaal, element.materiaal));
			xv.Add(new XAttribute(c_x_materieel, element.materieel));
			xv.Add(new XAttribute(c_x_onderaanneming, element.onderaanneming));
			if (element.bestekcode != null) { xv.Add(new XAttribute(c_x_bestekcode, element.bestekcode)); }
			if (element.altcode != null) { xv.Add(new XAttribute(c_x_altcode, element.altcode)); }
			// wijzigdatum is written in round-trip form and read back in Local mode by
			// ElementVanXml.
			xv.Add(new XAttribute(c_x_wijzigdatum, element.wijzigdatum));
			return xv;
		}
		/// <summary>
		/// Reads an element entity. A missing decimal, date or id attribute throws, and a missing
		/// string attribute leaves its field unset.
		/// </summary>
		private static BElement ElementVanXml(XElement xel)
		{
			BElement element = new BElement();
			element.id = new Guid(xel.Attribute(c_x_id).Value);
			if (xel.Attribute(c_x_code) != null)
				element.code = xel.Attribute(c_x_code).Value;
			if (xel.Attribute(c_x_ohcode) != null)
				element.ohcode = xel.Attribute(c_x_ohcode).Value;
			if (xel.Attribute(c_x_oms) != null)
				element.oms = xel.Attribute(c_x_oms).Value;
			// XmlConvert.ToDecimal uses invariant format, so 12.50 parses but a culture form such
			// as 12,50 throws FormatException.
			element.hoeveelheid = XmlConvert.ToDecimal(xel.Attribute(c_x_hoeveelheid).Value);
			if (xel.Attribute(c_x_eenheid) != null)
				element.eenheid = xel.Attribute(c_x_eenheid).Value;
			element.uurnorm = XmlConvert.ToDecimal(xel.Attribute(c_x_uurnorm).Value);
			element.arbeid = XmlConvert.ToDecimal(xel.Attribute(c_x_arbeid).Value);
			element.materiaal = XmlConvert.ToDecimal(xel.Attribute(c_x_materiaal).Value);
			element.materieel = XmlConvert.ToDecimal(xel.Attribute(c_x_materieel).Value);
			element.onderaanneming = XmlConvert.ToDecimal(xel.Attribute(c_x_onderaanneming).Value);
			if (xel.Attribute(c_x_bestekcode) != null)
				element.bestekcode = xel.Attribute(c_x_bestekcode).Value;
			if (xel.Attribute(c_x_altcode) != null)
				element.altcode = xel.Attribute(c_x_altcode).Value;
			// The date is converted to local time when the text carries a Z or an offset.
			element.wijzigdatum = XmlConvert.ToDateTime(xel.Attribute(c_x_wijzigdatum).Value, XmlDateTimeSerializationMode.Local);
			return element;
		}
		/// <summary>
		/// Converts a handeling. It writes the element attributes except ohcode, plus relatieid,
		/// regelnummer, vkgcode, vkgoms, cyclus and hiearch. relatieid is written only when it has
		/// a value.
		/// </summary>
		private static XElement HandelingNaarXml(BHandeling handeling)
		{
			XElement xv = new XElement(c_x_handeling);
			xv.Add(new XAttribute(c_x_id, handeling.id));
			// A nullable Guid with a value is written in its plain Guid text form, which the
			// reader parses with new Guid.
			if (handeling.relatieid != null) { xv.Add(new XAttribute(c_x_relatieid, handeling.relatieid)); }
			if (handeling.code != null) { xv.Add(new XAttribute(c_x_code, handeling.code)); }
			if (handeling.oms != null) { xv.Add(new XAttribute(c_x_oms, handeling.oms)); }
			xv.Add(new XAttribute(c_x_hoeveelheid, handeling.hoeveelheid));
			if (handeling.eenheid != null) { xv.Add(new XAttribute(c_x_eenheid, handeling.eenheid)); }
			xv.Add(new XAttribute(c_x_uurnorm, handeling.uurnorm));
			xv.Add(new XAttribute(c_x_arbeid, handeling.arbeid));
			xv.Add(new XAttribute(c_x_materiaal, handeling.materiaal));
			xv.Add(new XAttribute(c_x_materieel, handeling.materieel));
			xv.Add(new XAttribute(c_x_onderaanneming, handeling.onderaanneming));
			if (handeling.bestekcode != null) { xv.Add(new XAttribute(c_x_bestekcode, handeling.bestekcode)); }
			if (handeling.altcode != null) { xv.Add(new XAttribute(c_x_altcode, handeling.altcode)); }
			xv.Add(new XAttribute(c_x_wijzigdatum, handeling.wijzigdatum));
			// regelnummer, cyclus and hiearch are always written as integers and are required on
			// reading.
			xv.Add(new XAttribute(c_x_regelnummer, handeling.regelnummer));
			if (handeling.vkgcode != null) { xv.Add(new XAttribute(c_x_vkgcode, handeling.vkgcode)); }
			if (handeling.vkgoms != null) { xv.Add(new XAttribute(c_x_vkgoms, handeling.vkgoms)); }
			xv.Add(new XAttribute(c_x_cyclus, handeling.cyclus));
			xv.Add(new XAttribute(c_x_hiearch, handeling.hiearch));
			return xv;
		}
		/// <summary>
		/// Reads a handeling back. The optional attributes are those HandelingNaarXml may leave
		/// out. Integers, decimals, the date and the id are required.
		/// </summary>
		private static BHandeling HandelingVanXml(XElement xel)
		{
			BHandeling handeling = new BHandeling();
			handeling.id = new Guid(xel.Attribute(c_x_id).Value);
			// Without a relatieid attribute the nullable relatieid keeps the default from the
			// BHandeling constructor.
			if (xel.Attribute(c_x_relatieid) != null)
				handeling.relatieid = new Guid(xel.Attribute(c_x_relatieid).Value);
			if (xel.Attribute(c_x_code) != null)
				handeling.code = xel.Attribute(c_x_code).Value;
			if (xel.Attribute(c_x_oms) != null)
				handeling.oms = xel.Attribute(c_x_oms).Value;
			handeling.hoeveelheid = XmlConvert.ToDecimal(xel.Attribute(c_x_hoeveelheid).Value);
			if (xel.Attribute(c_x_eenheid) != null)
				handeling.eenheid = xel.Attribute(c_x_eenheid).Value;
			handeling.uurnorm = XmlConvert.ToDecimal(xel.Attribute(c_x_uurnorm).Value);
			handeling.arbeid = XmlConvert.ToDecimal(xel.Attribute(c_x_arbeid).Value);
			handeling.materiaal = XmlConvert.ToDecimal(xel.Attribute(c_x_materiaal).Value);
			handeling.materieel = XmlConvert.ToDecimal(xel.Attribute(c_x_materieel).Value);
			handeling.onderaanneming = XmlConvert.ToDecimal(xel.Attribute(c_x_onderaanneming).Value);
			if (xel.Attribute(c_x_bestekcode) != null)
				handeling.bestekcode = xel.Attribute(c_x_bestekcode).Value;
			if (xel.Attribute(c_x_altcode) != null)
				handeling.altcode = xel.Attribute(c_x_altcode).Value;
			handeling.wijzigdatum = XmlConvert.ToDateTime(xel.Attribute(c_x_wijzigdatum).Value, XmlDateTimeSerializationMode.Local);
			// regelnummer must be a valid integer; a decimal text such as 1.0 throws.
			handeling.regelnummer = XmlConvert.ToInt32(xel.Attribute(c_x_regelnummer).Value);
			if (xel.Attribute(c_x_vkgcode) != null)
				handeling.vkgcode = xel.Attribute(c_x_vkgcode).Value;
			if (xel.Attribute(c_x_vkgoms) != null)
				handeling.vkgoms = xel.Attribute(c_x_vkgoms).Value;
			handeling.cyclus = XmlConvert.ToInt32(xel.Attribute(c_x_cyclus).Value);
			handeling.hiearch = XmlConvert.ToInt32(xel.Attribute(c_x_hiearch).Value);
			return handeling;
		}
		/// <summary>
		/// Converts an activiteit, which has the element attributes including ohcode, plus an
		/// optional relatieid and a required regelnummer.
		/// </summary>
		private static XElement ActiviteitNaarXml(BActiviteit activiteit)
		{
			XElement xv = new XElement(c_x_activiteit);
			xv.Add(new XAttribute(c_x_id, activiteit.id));
			if (activiteit.relatieid != null) { xv.Add(new XAttribute(c_x_relatieid, activiteit.relatieid)); }
			if (activiteit.code != null) { xv.Add(new XAttribute(c_x_code, activiteit.code)); }
			if (activiteit.ohcode != null) { xv.Add(new XAttribute(c_x_ohcode, activiteit.ohcode)); }
			if (activiteit.oms != null) { xv.Add(new XAttribute(c_x_oms, activiteit.oms)); }
			xv.Add(new XAttribute(c_x_hoeveelheid, activiteit.hoeveelheid));
			if (activiteit.eenheid != null) { xv.Add(new XAttribute(c_x_eenheid, activiteit.eenheid)); }
			xv.Add(new XAttribute(c_x_uurnorm, activiteit.uurnorm));
			xv.Add(new XAttribute(c_x_arbeid, activiteit.arbeid));
			xv.Add(new XAttribute(c_x_materiaal, activiteit.materiaal));
			xv.Add(new XAttribute(c_x_materieel, activiteit.materieel));
			xv.Add(new XAttribute(c_x_onderaanneming, activiteit.onderaanneming));
			if (activiteit.bestekcode != null) { xv.Add(new XAttribute(c_x_bestekcode, activiteit.bestekcode)); }
			if (activiteit.altcode != null) { xv.Add(new XAttribute(c_x_altcode, activiteit.altcode)); }
			xv.Add(new XAttribute(c_x_wijzigdatum, activiteit.wijzigdatum));
			xv.Add(new XAttribute(c_x_regelnummer, activiteit.regelnummer));
			return xv;
		}
		/// <summary>
		/// Reads an activiteit back. It keeps the same optional and required split as
		/// ActiviteitNaarXml, so a round trip restores every field that was written.
		/// </summary>
		private static BActiviteit ActiviteitVanXml(XElement xel)
		{
			BActiviteit activiteit = new BActiviteit();
			activiteit.id = new Guid(xel.Attribute(c_x_id).Value);
			if (xel.Attribute(c_x_relatieid) != null)
				activiteit.relatieid = new Guid(xel.Attribute(c_x_relatieid).Value);
			if (xel.Attribute(c_x_code) != null)
				activiteit.code = xel.Attribute(c_x_code).Value;
			if (xel.Attribute(c_x_ohcode) != null)
				activiteit.ohcode = xel.Attribute(c_x_ohcode).Value;
			if (xel.Attribute(c_x_oms) != null)
				activiteit.oms = xel.Attribute(c_x_oms).Value;
			activiteit.hoeveelheid = XmlConvert.ToDecimal(xel.Attribute(c_x_hoeveelheid).Value);
			if (xel.Attribute(c_x_eenheid) != null)
				activiteit.eenheid = xel.Attribute(c_x_eenheid).Value;
			activiteit.uurnorm = XmlConvert.ToDecimal(xel.Attribute(c_x_uurnorm).Value);
			activiteit.arbeid = XmlConvert.ToDecimal(xel.Attribute(c_x_arbeid).Value);
			activiteit.materiaal = XmlConvert.ToDecimal(xel.Attribute(c_x_materiaal).Value);
			activiteit.materieel = XmlConvert.ToDecimal(xel.Attribute(c_x_materieel).Value);
			activiteit.onderaanneming = XmlConvert.ToDecimal(xel.Attribute(c_x_onderaanneming).Value);
			if (xel.Attribute(c_x_bestekcode) != null)
				activiteit.bestekcode = xel.Attribute(c_x_bestekcode).Value;
			if (xel.Attribute(c_x_altcode) != null)
				activiteit.altcode = xel.Attribute(c_x_altcode).Value;
			activiteit.wijzigdatum = XmlConvert.ToDateTime(xel.Attribute(c_x_wijzigdatum).Value, XmlDateTimeSerializationMode.Local);
			activiteit.regelnummer = XmlConvert.ToInt32(xel.Attribute(c_x_regelnummer).Value);
			return activiteit;
		}
		/// <summary>
		/// Converts a middel, which has the widest attribute set. It adds uurlooncode, uurloon, the
		/// four bwc codes, eancode, regelnummer and IsProductie to the shared ones, and every
		/// string field is optional.
		/// </summary>
		private static XElement MiddelNaarXml(BMiddel middel)
		{
			XElement xv = new XElement(c_x_middel);
			xv.Add(new XAttribute(c_x_id, middel.id));
			if (middel.relatieid != null) { xv.Add(new XAttribute(c_x_relatieid, middel.relatieid)); }
			if (middel.code != null) { xv.Add(new XAttribute(c_x_code, middel.code)); }
			if (middel.ohcode != null) { xv.Add(new XAttribute(c_x_ohcode, middel.ohcode)); }
			if (middel.oms != null) { xv.Add(new XAttribute(c_x_oms, middel.oms)); }
			xv.Add(new XAttribute(c_x_hoeveelheid, middel.hoeveelheid));
			if (middel.eenheid != null) { xv.Add(new XAttribute(c_x_eenheid, middel.eenheid)); }
			xv.Add(new XAttribute(c_x_uurnorm, middel.uurnorm));
			if (middel.uurlooncode != null) { xv.Add(new XAttribute(c_x_uurlooncode, middel.uurlooncode)); }
			// uurloon is an always-written decimal attribute here. It is separate from the uurloon
			// element that UurloonNaarXml produces.
			xv.Add(new XAttribute(c_x_uurloon, middel.uurloon));
			xv.Add(new XAttribute(c_x_arbeid, middel.arbeid));
			xv.Add(new XAttribute(c_x_materiaal, middel.materiaal));
			xv.Add(new XAttribute(c_x_materieel, middel.materieel));
			xv.Add(new XAttribute(c_x_onderaanneming, middel.onderaanneming));
			if (middel.bestekcode != null) { xv.Add(new XAttribute(c_x_bestekcode, middel.bestekcode)); }
			if (middel.bwcarb != null) { xv.Add(new XAttribute(c_x_bwcarb, middel.bwcarb)); }
			if (middel.bwcmta != null) { xv.Add(new XAttribute(c_x_bwcmta, middel.bwcmta)); }
			if (middel.bwcmte != null) { xv.Add(new XAttribute(c_x_bwcmte, middel.bwcmte)); }
			if (middel.bwcoda != null) { xv.Add(new XAttribute(c_x_bwcoda, middel.bwcoda)); }
			if (middel.altcode != null) { xv.Add(new XAttribute(c_x_altcode, middel.altcode)); }
			if (middel.eancode != null) { xv.Add(new XAttribute(c_x_eancode, middel.eancode)); }
			xv.Add(new XAttribute(c_x_wijzigdatum, middel.wijzigdatum));
			xv.Add(new XAttribute(c_x_regelnummer, middel.regelnummer));
			// IsProductie is written as true or false and read back with XmlConvert.ToBoolean.
			xv.Add(new XAttribute(c_x_IsProductie, middel.IsProductie));
			return xv;
		}
		/// <summary>
		/// Reads a middel back. The decimals, regelnummer, IsProductie, wijzigdatum and id are
		/// required, and every string attribute is optional.
		/// </summary>
		private static BMiddel MiddelVanXml(XElement xel)
		{
			BMiddel middel = new BMiddel();
			middel.id = new Guid(xel.Attribute(c_x_id).Value);
			if (xel.Attribute(c_x_relatieid) != null)
				middel.relatieid = new Guid(xel.Attribute(c_x_relatieid).Value);
			if (xel.Attribute(c_x_code) != null)
				middel.code = xel.Attribute(c_x_code).Value;
			if (xel.Attribute(c_x_ohcode) != null)
				middel.ohcode = xel.Attribute(c_x_ohcode).Value;
			if (xel.Attribute(c_x_oms) != null)
				middel.oms = xel.Attribute(c_x_oms).Value;
			middel.hoeveelheid = XmlConvert.ToDecimal(xel.Attribute(c_x_hoeveelheid).Value);
			if (xel.Attribute(c_x_eenheid) != null)
				middel.eenheid = xel.Attribute(c_x_eenheid).Value;
			middel.uurnorm = XmlConvert.ToDecimal(xel.Attribute(c_x_uurnorm).Value);
			if (xel.Attribute(c_x_uurlooncode) != null)
				middel.uurlooncode = xel.Attribute(c_x_uurlooncode).Value;
			middel.uurloon = XmlConvert.ToDecimal(xel.Attribute(c_x_uurloon).Value);
			middel.arbeid = XmlConvert.ToDecimal(xel.Attribute(c_x_arbeid).Value);
			middel.materiaal = XmlConvert.ToDecimal(xel.Attribute(c_x_materiaal).Value);
			middel.materieel = XmlConvert.ToDecimal(xel.Attribute(c_x_materieel).Value);
			middel.onderaanneming = XmlConvert.ToDecimal(xel.Attribute(c_x_onderaanneming).Value);
			if (xel.Attribute(c_x_bestekcode) != null)
				middel.bestekcode = xel.Attribute(c_x_bestekcode).Value;
			if (xel.Attribute(c_x_bwcarb) != null)
				middel.bwcarb = xel.Attribute(c_x_bwcarb).Value;
			if (xel.Attribute(c_x_bwcmta) != null)
				middel.bwcmta = xel.Attribute(c_x_bwcmta).Value;
			if (xel.Attribute(c_x_bwcmte) != null)
				middel.bwcmte = xel.Attribute(c_x_bwcmte).Value;
			if (xel.Attribute(c_x_bwcoda) != null)
				middel.bwcoda = xel.Attribute(c_x_bwcoda).Value;
			if (xel.Attribute(c_x_altcode) != null)
				middel.altcode = xel.Attribute(c_x_altcode).Value;
			if (xel.Attribute(c_x_eancode) != null)
				middel.eancode = xel.Attribute(c_x_eancode).Value;
			middel.wijzigdatum = XmlConvert.ToDateTime(xel.Attribute(c_x_wijzigdatum).Value, XmlDateTimeSerializationMode.Local);
			middel.regelnummer = XmlConvert.ToInt32(xel.Attribute(c_x_regelnummer).Value);
			// A missing IsProductie attribute throws here, at the end, after all the other fields
			// have been read.
			middel.IsProductie = XmlConvert.ToBoolean(xel.Attribute(c_x_IsProductie).Value);
			return middel;
		}
		/// <summary>
		/// Converts a klasse. type is stored as an integer, id and zoekboomId as Guid text and
		/// heeftKinderen as true or false, while code and naam are optional.
		/// </summary>
		private static XElement KlasseNaarXml(BKlasse klasse)
		{
			XElement xv = new XElement(c_x_klasse);
			// The enum is stored as its integer value, and KlasseVanXml casts it back to
			// EEntiteitType.
			xv.Add(new XAttribute(c_x_type, (int)klasse.type));
			xv.Add(new XAttribute(c_x_id, klasse.id));
			xv.Add(new XAttribute(c_x_zoekboomId, klasse.zoekboomId));
			if (klasse.code != null) { xv.Add(new XAttribute(c_x_code, klasse.code)); }
			if (klasse.naam != null) { xv.Add(new XAttribute(c_x_naam, klasse.naam)); }
			xv.Add(new XAttribute(c_x_heeftKinderen, klasse.heeftKinderen));
			return xv;
		}
		/// <summary>
		/// Reads a klasse back. type, id, zoekboomId and heeftKinderen are required, so a missing
		/// one throws, while code and naam are optional.
		/// </summary>
		private static BKlasse KlasseVanXml(XElement xel)
		{
			BKlasse klasse = new BKlasse();
			// Any integer is accepted by the cast, including values that EEntiteitType does not
			// define.
			klasse.type = (EEntiteitType)XmlConvert.ToInt32(xel.Attribute(c_x_type).Value);
			klasse.id = new Guid(xel.Attribute(c_x_id).Value);
			klasse.zoekboomId = new Guid(xel.Attribute(c_x_zoekboomId).Value);
			if (xel.Attribute(c_x_code) != null)
				klasse.code = xel.Attribute(c_x_code).Value;
			if (xel.Attribute(c_x_naam) != null)
				klasse.naam = xel.Attribute(c_x_naam).Value;
			klasse.heeftKinderen = XmlConvert.ToBoolean(xel.Attribute(c_x_heeftKinderen).Value);
			return klasse;
		}
		/// <summary>
		/// Converts an uurloon record into an element named uurloon that also carries an attribute
		/// named uurloon for the amount. The two share a name but do not collide.
		/// </summary>
		private static XElement UurloonNaarXml(BUurloon uurloon)
		{
			XElement xel = new XElement(c_x_uurloon);
			xel.Add(new XAttribute(c_x_id, uurloon.id));
			if (uurloon.code != null) { xel.Add(new XAttribute(c_x_code, uurloon.code)); }
			if (uurloon.oms != null) { xel.Add(new XAttribute(c_x_oms, uurloon.oms)); }
			// The amount is written in invariant decimal form and is required on reading.
			xel.Add(new XAttribute(c_x_uurloon, uurloon.uurloon));
			return xel;
		}
		/// <summary>
		/// Reads an uurloon element. id and the uurloon amount attribute are required, while code
		/// and oms stay unset when absent.
		/// </summary>
		private static BUurloon UurloonVanXml(XElement xel)
		{
			BUurloon uurloon = new BUurloon();
			uurloon.id = new Guid(xel.Attribute(c_x_id).Value);
			if (xel.Attribute(c_x_code) != null)
				uurloon.code = xel.Attribute(c_x_code).Value;
			if (xel.Attribute(c_x_oms) != null)
				uurloon.oms = xel.Attribute(c_x_oms).Value;
			uurloon.uurloon = XmlConvert.ToDecimal(xel.Attribute(c_x_uurloon).Value);
			return uurloon;
		}
		/// <summary>
		/// Converts a zoekboom. type is written as an integer and id as Guid text, and naam and oms
		/// only when non-null.
		/// </summary>
		private static XElement ZoekboomNaarXml(BZoekboom zoekboom)
		{
			XElement xel = new XElement(c_x_zoekboom);
			xel.Add(new XAttribute(c_x_type, (int)zoekboom.type));
			xel.Add(new XAttribute(c_x_id, zoekboom.id));
			if (zoekboom.naam != null) { xel.Add(new XAttribute(c_x_naam, zoekboom.naam)); }
			if (zoekboom.oms != null) { xel.Add(new XAttribute(c_x_oms, zoekboom.oms)); }
			return xel;
		}
		/// <summary>
		/// Reads a zoekboom back. type and id are required and throw when missing, while naam and
		/// oms are optional.
		/// </summary>
		private static BZoekboom ZoekboomVanXml(XElement xel)
		{
			BZoekboom zoekboom = new BZoekboom();
			zoekboom.type = (EEntiteitType)XmlConvert.ToInt32(xel.Attribute(c_x_type).Value);
			zoekboom.id = new Guid(xel.Attribute(c_x_id).Value);
			if (xel.Attribute(c_x_naam) != null)
				zoekboom.naam = xel.Attribute(c_x_naam).Value;
			if (xel.Attribute(c_x_oms) != null)
				zoekboom.oms = xel.Attribute(c_x_oms).Value;
			return zoekboom;
		}
		#endregion
	}
}
