using TalviNix.Data.Kostenbestand.Models;
using System.Collections.Generic;
using System.ComponentModel;

namespace TalviNix.UI.BrinkKostenbestand
{
	/// <summary>
	/// Opmaak van de gebruikte kostenbestanden.
	/// </summary>
	public class BKbOpmaak
	{
		/// <summary>
		/// Retourneert de <see cref="KbOpmaak"/> voor bouw- onderhoudslijsten.
		/// </summary>
		/// <param name="kenmerk"><see cref="EKenmerk"/></param>
		/// <returns><see cref="List{BKbOpmaak.KbOpmaak}"/>.</returns>
		internal static List<KbOpmaak> GetOpmaken(EKenmerk kenmerk)
		{
			// Only the two kenmerk values below have layouts; any other value throws instead of
			// returning an empty list.
			switch(kenmerk)
			{
				case EKenmerk.NieuwBouw: return _OpmakenFactory.GetNieuwbouwOpmaken();
				case EKenmerk.Onderhoud: return _OpmakenFactory.GetOnderhoudOpmaken();

				// The exception carries only the parameter name, not the offending value.
				default: throw new InvalidEnumArgumentException(nameof(kenmerk));
			}
		}

		/// <summary>
		/// Gedeelde factory voor de opmaken.
		/// </summary>
		private static OpmakenFactory _OpmakenFactory = new OpmakenFactory();

		/// <summary>
		/// Opmaak object t.b.v. het kostenbestand.
		/// </summary>
		public class BKostenBestandOpm
		{
			/// <summary>
			/// Bepaalt het te tonen kenmerk: nieuwbouw, onderhoud
			/// </summary>
			public EKenmerk Kenmerk { get; set; }

			/// <summary>
			/// De naam / titel van het bestand
			/// </summary>
			public string Naam { get; set; }

			/// <summary>
			/// Een omschrijving van het bestand.
			/// </summary>
			public string Omschrijving { get; set; }

			/// <summary>
			/// Geeft de status van het bestand aan.
			/// </summary>
			public EMutatieStatus Status { get; set; }

			/// <summary>
			/// A public parameterless constructor lets the type be created with all properties left
			/// at their defaults.
			/// </summary>
			public BKostenBestandOpm() { }

			/// <summary>
			/// Constructor
			/// </summary>
			/// <param name="kb"></param>
			private BKostenBestandOpm(BKostenBestand kb)
			{
				// Copies the fields one to one; a null kb throws NullReferenceException here.
				Id = kb.id;
				Categorie = kb.categorie;
				Kenmerk = kb.kenmerk;
				Naam = kb.naam;
				Omschrijving = kb.oms;
				Status = kb.mutatieStatus;
				Peildatum = kb.peildatum;
				Wijzigdatum = kb.wijzigdatum;
			}

			/// <summary>
			/// Retourneert een lijst van <see cref="BKostenBestandOpm"/> die gebruikt kan worden bij het tonen van kosenbestanden in een gridlayout.
			/// </summary>
			/// <param name="kostenBestanden">De basislijst van kosenbestanden.</param>
			/// <returns>De gevulde lijst aangevuld met formattering.</returns>
			public static List<BKostenBestandOpm> GeefKostenbestandenMetOpmaak(List<BKostenBestand> kostenBestanden)
			{
				// The result has the same length and order as the input list; an empty input gives
				// an empty list and a null input throws at the foreach.
				List<BKostenBestandOpm> 
					bkb = new();
				
				foreach(BKostenBestand kb in kostenBestanden)
				{
					bkb.Add(new BKostenBestandOpm(kb));
				}

				return bkb;
			}

			/// <summary>
			/// De id van het kostenbestand.
			/// </summary>
			public System.Guid Id { get; set; }

			/// <summary>
			/// Het label dat bepaalt welk filter gebruikt wordt.
			/// </summary>
			public ECategorie Categorie { get; set; }

			/// <summary>
			/// De peildatum van het kostenbestand.
			/// </summary>
			public System.DateTime Peildatum { get; set; }

			/// <summary>
			/// De wijzigdatum van het kostenbestand.
			/// </summary>
			public System.DateTime Wijzigdatum { get; set; }
		}

		#region Fabrieken
		/// <summary>
		/// Factory voor opmaken.
		/// </summary>
		internal class OpmakenFactory
		{
			#region Constanten
			/// <summary>
			/// Widths are in pixels as handed to the grid; several columns share one constant, so
			/// changing one value resizes every column that uses it.
			/// </summary>
			private const int c_EltCodeBreedte = 120;
			private const int c_OnderhoudCodeBreedte = 100;
			private const int c_EltOmsBreedte = 200;
			private const int c_BedragBreedte = 60;
			private const int c_GetalBreedte = 60;
			private const int c_DatumEnCodeBreedte = 80;
			private const int c_EhdUlcBreedte = 30;
			/// <summary>
			/// Both cyclus and hierarchie use this width.
			/// </summary>
			private const int c_CyclusEnHierarchieBreedte = 50;
			#endregion

			#region Columns
			// Aanmaken columns al klaarzetten voor op te maken kolommen.
			private KbColumn? kbColCode;
			private KbColumn? kbColOmschrijving;
			private KbColumn? kbColHoeveelheid;
			private KbColumn? kbColEenheid;
			private KbColumn? kbColUurnorm;
			private KbColumn? kbColArbeid;
			private KbColumn? kbColMateriaal;
			private KbColumn? kbColMaterieel;
			private KbColumn? kbColOnderaanneming;
			private KbColumn? kbColEenheidsprijs;
			private KbColumn? kbColWijzigDatum;
			private KbColumn? kbColBestekcode;
			private KbColumn? kbColAltcode;
			private KbColumn? kbColOnderhoudcode;
			private KbColumn? kbColCyclus;
			private KbColumn? kbColHierarchie;
			private KbColumn? kbColEancode;
			private KbColumn? kbColBwcArbeid;
			private KbColumn? kbColBwcMateriaal;
			private KbColumn? kbColBwcMaterieel;
			private KbColumn? kbColBwcOnderaannemer;
			private KbColumn? kbColUurlooncode;
			private KbColumn? kbColUurloon;
			#endregion

			#region Cache
			/// <summary>
			/// Null until the first request; after that the same list instance is returned every
			/// time, so a caller that changes it changes it for all later callers.
			/// </summary>
			internal List<KbOpmaak>? NieuwbouwOpmaken;
			internal List<KbOpmaak>? OnderhoudOpmaken;
			#endregion

			/// <summary>
			/// Constructor
			/// </summary>
			public OpmakenFactory()
			{
				// The columns must exist before any layout is built, because the layouts take the
				// column fields with the null-forgiving operator.
				InitColumns();
			}

			#region Publieke methodes
			/// <summary>
			/// Vraagt op of de opmaak voor nieuwbouw al gemaakt is óf nog aangemaakt moet worden.
			/// </summary>
			/// <returns><see cref="List{BKbOpmaak.KbOpmaak}"/> voor nieuwbouw.</returns>
			internal List<KbOpmaak> GetNieuwbouwOpmaken() =>
				NieuwbouwOpmaken ??= CreateNieuwbouwOpmaken();

			/// <summary>
			/// Vraagt op of de opmaak voor onderhoud al gemaakt is óf nog aangemaakt moet worden.
			/// </summary>
			/// <returns><see cref="List{BKbOpmaak.KbOpmaak}"/> voor onderhoud.</returns>
			internal List<KbOpmaak> GetOnderhoudOpmaken() =>
				OnderhoudOpmaken ??= CreateOnderhoudOpmaken();
			#endregion

			/// <summary>
			/// Initialiseert de kolommen.
			/// </summary>
			private void InitColumns()
			{
				// Order runs 1..23 in the sequence the columns are created here, so inserting or
				// moving a line renumbers every column after it. Example: code gets 1, oms 2,
				// uurloon 23.
				int 
					order = 1;

				// Standaardkolommen.
				kbColCode = new KbColumn() { DbName = "code", Header = ProjectResources.KBCode, Width = c_EltCodeBreedte, Order = order++, };
				// The same KbColumn instance goes into every layout that lists it, so setting
				// Width, Visible or Fantoom on one layout's column also changes it in the other
				// layouts.
				kbColOmschrijving = new KbColumn() { DbName = "oms", Header = ProjectResources.KBOmschrijving, Width = c_EltOmsBreedte, Order = order++, };
				kbColHoeveelheid = new KbColumn() { DbName = "hoeveelheid", Header = ProjectResources.KBHvh, Width = c_GetalBreedte, Order = order++, };
				kbColEenheid = new KbColumn() { DbName = "eenheid", Header = ProjectResources.KBEhd, Width = c_EhdUlcBreedte, Order = order++, };
				kbColUurnorm = new KbColumn() { DbName = "uurnorm", Header = ProjectResources.KBNorm, Width = c_GetalBreedte, Order = order++, };
				kbColArbeid = new KbColumn() { DbName = "arbeid", Header = ProjectResources.KBArbeid, Width = c_GetalBreedte, Order = order++, };
				kbColMateriaal = new KbColumn() { DbName = "materiaal", Header = ProjectResources.KBMateriaal, Width = c_GetalBreedte, Order = order++, };
				kbColMaterieel = new KbColumn() { DbName = "materieel", Header = ProjectResources.KBMaterieel, Width = c_GetalBreedte, Order = order++, };
				kbColOnderaanneming = new KbColumn() { DbName = "onderaanneming", Header = ProjectResources.KBOa, Width = c_GetalBreedte, Order = order++, };
				kbColEenheidsprijs = new KbColumn() { DbName = "eenheidsprijs", Header = ProjectResources.KBEhd_Prijs, Width = c_BedragBreedte, Order = order++, };
				kbColWijzigDatum = new KbColumn() { DbName = "wijzigdatum", Header = ProjectResources.KBDatum, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColBestekcode = new KbColumn() { DbName = "bestekcode", Header = ProjectResources.KBBestekcode, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColAltcode = new KbColumn() { DbName = "altcode", Header = ProjectResources.KBAltcode, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColOnderhoudcode = new KbColumn() { DbName = "ohcode", Header = ProjectResources.KBOnderhoudcode, Width = c_OnderhoudCodeBreedte, Order = order++, };
				kbColCyclus = new KbColumn() { DbName = "cyclus", Header = ProjectResources.KBCyclus, Width = c_CyclusEnHierarchieBreedte, Order = order++, };
				// DbName must match the field name the grid binds to and is kept exactly as
				// spelled here.
				kbColHierarchie = new KbColumn() { DbName = "hiearch", Header = ProjectResources.KBHierarch, Width = c_CyclusEnHierarchieBreedte, Order = order++, };
				kbColEancode = new KbColumn() { DbName = "eancode", Header = ProjectResources.KBEanCode, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColBwcArbeid = new KbColumn() { DbName = "bwcarb", Header = ProjectResources.KBBwcarb, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColBwcMateriaal = new KbColumn() { DbName = "bwcmta", Header = ProjectResources.KBBwcmta, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColBwcMaterieel = new KbColumn() { DbName = "bwcmte", Header = ProjectResources.KBBwcmte, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColBwcOnderaannemer = new KbColumn() { DbName = "bwcoda", Header = ProjectResources.KBBwcoda, Width = c_DatumEnCodeBreedte, Order = order++, };
				kbColUurlooncode = new KbColumn() { DbName = "uurlooncode", Header = ProjectResources.KBUlc, Width = c_EhdUlcBreedte, Order = order++, };
				// The last column takes order without incrementing, so the counter ends at 23.
				kbColUurloon = new KbColumn() { DbName = "uurloon", Header = ProjectResources.KBUurloon, Width = c_GetalBreedte, Order = order, };
			}

			/// <summary>
			/// Retourneert een lijst met opmaak object voor de weergave van nieuwbouw kostenbestanden zoals ze in avvibis en/of vmon worden weergegeven.
			/// </summary>
			/// <returns>De lijst.</returns>
			private List<KbOpmaak> CreateNieuwbouwOpmaken()
			{
				/*
				 * Bouwbedrijvenvereniging
				 */
				KbOpmaak CreateNieuwbouwOpmaakBouw()
				{
					// Unlike the GWW layout, this one includes the uurnorm column.
					return
						// Bouwbedrijveneniging
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColHoeveelheid!,
								kbColEenheid!,
								kbColUurnorm!,
								kbColArbeid!,
								kbColMateriaal!,
								kbColMaterieel!,
								kbColOnderaanneming!,
								kbColEenheidsprijs!,
								kbColUurlooncode!,
								kbColUurloon!,
							]
						};
				}

				/*
				 * GWW - bouwbedrijven
				 */
				KbOpmaak CreateNieuwbouwOpmaakGww()
				{
					// Same as the bouw layout minus uurnorm.
					return
						// GWW bouwbedrijven
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColHoeveelheid!,
								kbColEenheid!,
								kbColArbeid!,
								kbColMateriaal!,
								kbColMaterieel!,
								kbColOnderaanneming!,
								kbColEenheidsprijs!,
								kbColUurlooncode!,
								kbColUurloon!,
							]
						};
				}

				/*
				 * Codes
				 */
				KbOpmaak CreateNieuwbouwOpmaakCodes()
				{
					// This layout shows codes only and no amounts.
					return
						// Codes
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColBestekcode!,
								kbColAltcode!,
								kbColOnderhoudcode!,
								kbColEancode!,
								kbColBwcArbeid!,
								kbColBwcMateriaal!,
								kbColBwcMaterieel!,
								kbColBwcOnderaannemer!,
								kbColUurlooncode!,
							]
						};
				}

				/*
				 * Alles
				 */
				KbOpmaak CreateNieuwbouwOpmaakAlles()
				{
					// Wijzigdatum appears only in the Alles layouts and is placed last even though
					// its Order is 11.
					return
						// Alles
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColHoeveelheid!,
								kbColEenheid!,
								kbColUurnorm!,
								kbColArbeid!,
								kbColMateriaal!,
								kbColMaterieel!,
								kbColOnderaanneming!,
								kbColEenheidsprijs!,
								kbColBestekcode!,
								kbColAltcode!,
								kbColOnderhoudcode!,
								kbColEancode!,
								kbColBwcArbeid!,
								kbColBwcMateriaal!,
								kbColBwcMaterieel!,
								kbColBwcOnderaannemer!,
								kbColUurlooncode!,
								kbColUurloon!,
								kbColWijzigDatum!,
							]
						};
				}

				/*
				 * Aanmaken opmaak / lay-outs die gaan voorkomen in deze combo
				 */
				KbOpmaak 
					nieuwbouwOpmaakBouw = CreateNieuwbouwOpmaakBouw(),
					nieuwbouwOpmaakGww = CreateNieuwbouwOpmaakGww(),
					nieuwbouwOpmaakCodes = CreateNieuwbouwOpmaakCodes(),
					nieuwbouwOpmaakAlles = CreateNieuwbouwOpmaakAlles();

				// Geef de geïmplementeerde opmaken terug.
				return [ nieuwbouwOpmaakBouw, nieuwbouwOpmaakGww, nieuwbouwOpmaakCodes, nieuwbouwOpmaakAlles, ];
			}

			/// <summary>
			/// Retourneert een lijst met opmaak object voor de weergave van onderhoud kostenbestanden zoals ze in avvibis en/of vmon worden weergegeven.
			/// </summary>
			/// <returns>De lijst.</returns>
			private List<KbOpmaak> CreateOnderhoudOpmaken()
			{
				/*
				 * Bouwbedrijvenvereniging
				 */
				KbOpmaak CreateOnderhoudOpmaakBouw()
				{
					// The onderhoud layouts equal their nieuwbouw counterparts with cyclus and
					// hierarchie added.
					return
						// Bouwbedrijveneniging
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColHoeveelheid!,
								kbColEenheid!,
								kbColUurnorm!,
								kbColArbeid!,
								kbColMateriaal!,
								kbColMaterieel!,
								kbColOnderaanneming!,
								kbColEenheidsprijs!,
								kbColCyclus!,
								kbColHierarchie!,
								kbColUurlooncode!,
								kbColUurloon!,
							]
						};
				}

				/*
				 * GWW - bouwbedrijven
				 */
				KbOpmaak CreateOnderhoudOpmaakGww()
				{
					return
						// GWW bouwbedrijven
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColHoeveelheid!,
								kbColEenheid!,
								kbColArbeid!,
								kbColMateriaal!,
								kbColMaterieel!,
								kbColOnderaanneming!,
								kbColEenheidsprijs!,
								kbColCyclus!,
								kbColHierarchie!,
								kbColUurlooncode!,
								kbColUurloon!,
							]
						};
				}

				/*
				 * Codes
				 */
				KbOpmaak CreateOnderhoudOpmaakCodes()
				{
					return
						// Codes
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColBestekcode!,
								kbColAltcode!,
								kbColOnderhoudcode!,
								kbColCyclus!,
								kbColHierarchie!,
								kbColEancode!,
								kbColBwcArbeid!,
								kbColBwcMateriaal!,
								kbColBwcMaterieel!,
								kbColBwcOnderaannemer!,
								kbColUurlooncode!,
							]
						};
				}

				/*
				 * Alles
				 */
				KbOpmaak CreateOnderhoudOpmaakAlles()
				{
					// Contains every column created in InitColumns, 23 in all.
					return
						// Alles
						new KbOpmaak()
						{
							Columns =
							[
								kbColCode!,
								kbColOmschrijving!,
								kbColHoeveelheid!,
								kbColEenheid!,
								kbColUurnorm!,
								kbColArbeid!,
								kbColMateriaal!,
								kbColMaterieel!,
								kbColOnderaanneming!,
								kbColEenheidsprijs!,
								kbColBestekcode!,
								kbColAltcode!,
								kbColOnderhoudcode!,
								kbColCyclus!,
								kbColHierarchie!,
								kbColEancode!,
								kbColBwcArbeid!,
								kbColBwcMateriaal!,
								kbColBwcMaterieel!,
								kbColBwcOnderaannemer!,
								kbColUurlooncode!,
								kbColUurloon!,
								kbColWijzigDatum!,
							]
						};
				}

				/*
				 * Aanmaken opmaak / lay-outs die gaan voorkomen in deze combo
				 */
				KbOpmaak
					onderhoudOpmaakBouw = CreateOnderhoudOpmaakBouw(),
					onderhoudOpmaakGww = CreateOnderhoudOpmaakGww(),
					onderhoudOpmaakCodes = CreateOnderhoudOpmaakCodes(),
					onderhoudOpmaakAlles = CreateOnderhoudOpmaakAlles();

				// Geef de geïmplementeerde opmaken terug.
				return [ onderhoudOpmaakBouw, onderhoudOpmaakGww, onderhoudOpmaakCodes, onderhoudOpmaakAlles, ];
			}
		}
		#endregion

		#region Opmaak
		/// <summary>
		/// Opmaak voor het kostenbestand.
		/// </summary>
		internal class KbOpmaak
		{
			/// <summary>
			/// Lijst met te tonen kolommen.
			/// </summary>
			public List<KbColumn> Columns { get; set; } = null!;
		}
		#endregion

		#region Kolom
		/// <summary>
		/// Te tonen kolom.
		/// </summary>
		internal class KbColumn
		{
			/// <summary>
			/// De naam van de kolom.
			/// </summary>
			public string DbName { get; set; } = null!;

			/// <summary>
			/// De label boven de gegevens van de kolom.
			/// </summary>
			public string Header { get; set; } = null!;

			/// <summary>
			/// De breedte van de kolom.
			/// </summary>
			public int Width { get; set; }

			/// <summary>
			/// De volgorde van de kolom.
			/// </summary>
			public int Order { get; set; }

			/// <summary>
			/// Bepaalt of wel of geen waarde bij de kolom wordt ingevoerd.
			/// </summary>
			public bool Fantoom { get; set; }

			/// <summary>
			/// Bepaalt of de kolom wel of niet wordt getoond. [Default: true]
			/// </summary>
			public bool Visible { get; set; } = true;
		}
		#endregion
	}
}
