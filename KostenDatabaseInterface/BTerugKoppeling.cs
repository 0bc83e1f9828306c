/*
 * Result object: Fout flags an error, EMelding names the outcome and Melding holds text. Each
 * helper sets these on the same instance and returns it, so calls chain and a later call
 * overwrites an earlier one. TerugKoppelingMelding maps an EMeldingen value to a private helper
 * that picks a fixed message by EEntiteitType. Only ErrorTerugkoppeling and Error set Fout to
 * true. The generic subclass adds a Waarde payload and rewraps the base methods so they return
 * BTerugKoppeling<T>.
 */
using System;
using System.Runtime.Serialization;

namespace KostenDatabaseInterface
{
	[DataContract]
	public class BTerugKoppeling
	{
		private bool fout;
		/// <summary>
		/// A fresh instance reads as Succes with Fout false and Melding null.
		/// </summary>
		private EMeldingen melding = EMeldingen.Succes;

		[DataMember]
		public bool Fout
		{
			get { return fout; }
			set { fout = value; }
		}

		[DataMember]
		public string Melding { get; set; }

		[DataMember]
		public EMeldingen EMelding
		{
			get { return melding; }
			set { melding = value; }
		}

		/// <summary>
		/// Any value without a case, including Succes and Error themselves, falls to default and
		/// turns this into an error result. For example, Onderbouwd with Handeling gives Fout
		/// false, EMelding Onderbouwd and the handeling text.
		/// </summary>
		public BTerugKoppeling TerugKoppelingMelding(EMeldingen melding, EEntiteitType eType)
		{
		    switch (melding)
		    {
		        case EMeldingen.EntiteitBestaatNiet:return EntiteitBestaatNiet(eType);
		        case EMeldingen.KanNietVerwijderen:return KanNietVerwijderen(eType);
		        case EMeldingen.Onderbouwd:return Onderbouwd(eType);
		        case EMeldingen.ZoekboomBestaatNiet:return ZoekboomBestaatNiet(eType);
		        case EMeldingen.KlasseBestaatNiet: return KlasseBestaatNiet(eType);
		        // These two helpers take no entity type, so eType is ignored for them.
		        case EMeldingen.EntiteitTypeBestaatNiet:return EntiteitTypeBestaatNiet();
		        case EMeldingen.KostendatabaseBestaatNiet:return KostendatabaseBestaatNiet();
		        case EMeldingen.KlasseIsGekoppeldAanEntiteit:return KlasseIsGekoppeldAanEntiteit(eType);
		        case EMeldingen.UurloonIsGekoppeldAanEntiteit:return UurloonIsGekoppeldAanEntiteit(eType);
		        case EMeldingen.Bovenbouwd:return Bovenbouwd(eType);
		        // GetType() gives the runtime type, so on the generic subclass the text names
		        // BTerugKoppeling<T>.
		        default: return ErrorTerugkoppeling(new Exception(GetType().ToString() + ": Emeldingen niet compleet"));
		    }
		}

		/// <summary>
		/// Uses only ex.Message, whereas Error also appends the inner exception's message.
		/// </summary>
		public BTerugKoppeling ErrorTerugkoppeling(Exception ex)
		{
			EMelding = EMeldingen.Error;
			Fout = true;
			Melding = ex.Message;
			return this;
		}

		/// <summary>
		/// Only one level of InnerException is added, after a newline.
		/// </summary>
		public BTerugKoppeling Error(Exception ex)
		{
			EMelding = EMeldingen.Error;
			Fout = true;
			Melding = ex.Message;
			if (ex.InnerException != null)
			{
				Melding += Environment.NewLine + ex.InnerException.Message.ToString();
			}
			return this;
		}

		/// <summary>
		/// Each private helper keeps Fout false, so these outcomes are told apart by EMelding
		/// alone. When the entity type matches no branch, Melding keeps its previous value, which
		/// is null on a fresh instance.
		/// </summary>
		private BTerugKoppeling Onderbouwd(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.Onderbouwd;
			Fout = false;

			if (entiteit == EEntiteitType.Element)
			{
				Melding = "Het element is onderbouwd met activiteiten en/of handelingen, u kunt deze niet verwijderen";
			}

			if (entiteit == EEntiteitType.Handeling)
			{
				Melding = "De handeling is onderbouwd met activiteiten, u kunt deze niet verwijderen";
			}

			if (entiteit == EEntiteitType.Activiteit)
			{
				Melding = "De activiteit is onderbouwd met middelen, u kunt deze niet verwijderen";
			}

			return this;
		}

		private BTerugKoppeling EntiteitBestaatNiet(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.EntiteitBestaatNiet;
			Fout = false;

			if (entiteit == EEntiteitType.Element)
			{
				Melding = "Het element bestaat niet in de database";
			}

			if (entiteit == EEntiteitType.Activiteit)
			{
				Melding = "De activiteit bestaat niet in de database";
			}

			if (entiteit == EEntiteitType.Middel)
			{
				Melding = "Het middel bestaat niet in de database";
			}

			if (entiteit == EEntiteitType.Bestand)
			{
				Melding = "Het bestand bestaat niet in de database";
			}

			return this;
		}

		private BTerugKoppeling ZoekboomBestaatNiet(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.ZoekboomBestaatNiet;
			Fout = false;

			if (entiteit == EEntiteitType.Element)
			{
				Melding = "De elementen zoekboom bestaat niet in de database";
			}

			if (entiteit == EEntiteitType.Activiteit)
			{
				Melding = "De  activiteiten zoekboom bestaat niet in de database";
			}

			if (entiteit == EEntiteitType.Middel)
			{
				Melding = "De  middelen zoekboom bestaat niet in de database";
			}

			return this;
		}

		private BTerugKoppeling KlasseBestaatNiet(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.KlasseBestaatNiet;
			Fout = false;

			if (entiteit == EEntiteitType.Element)
			{
				Melding = "De element klasse bestaat niet in de database";
			}

			if (entiteit == EEntiteitType.Activiteit)
			{
				Melding = "De  activiteit klasse bestaat niet in de database";
			}

			if (entiteit == EEntiteitType.Middel)
			{
				Melding = "De  middel klasse bestaat niet in de database";
			}

			return this;
		}

		private BTerugKoppeling EntiteitTypeBestaatNiet()
		{
			EMelding = EMeldingen.EntiteitTypeBestaatNiet;
			Fout = false;
			Melding = "Entiteit type bestaat niet";
			return this;
		}

		private BTerugKoppeling KostendatabaseBestaatNiet()
		{
			EMelding = EMeldingen.KostendatabaseBestaatNiet;
			Fout = false;
			Melding = "Kostendatabase bestaat niet";
			return this;
		}

		private BTerugKoppeling KanNietVerwijderen(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.KanNietVerwijderen;
			Fout = false;

			if (entiteit == EEntiteitType.Element)
			{
				Melding = "Het element is onderbouwd met activiteiten, u kunt deze niet verwijderen";
			}

			if (entiteit == EEntiteitType.Activiteit)
			{
				Melding = "De activiteit is onderbouwd met middelen, u kunt deze niet verwijderen";
			}
			return this;
		}

		/// <summary>
		/// Only Activiteit and Middel get a message here.
		/// </summary>
		private BTerugKoppeling Bovenbouwd(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.Bovenbouwd;
			Fout = false;

			if (entiteit == EEntiteitType.Activiteit)
			{
				Melding = "Activiteit is gekoppeld aan 1 of meer elementen";
			}

			if (entiteit == EEntiteitType.Middel)
			{
				Melding = "Middel is gekoppeld aan 1 of meer activiteiten";
			}

			return this;
		}

		private BTerugKoppeling KlasseIsGekoppeldAanEntiteit(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.KlasseIsGekoppeldAanEntiteit;
			Fout = false;

			if (entiteit == EEntiteitType.Element)
			{
				Melding = "Er zijn elementen gekoppeld aan deze klasse, u kunt deze klasse niet verwijderen";
			}

			if (entiteit == EEntiteitType.Activiteit)
			{
				Melding = "Er zijn activiteiten gekoppeld aan deze klasse, u kunt deze  klasse niet verwijderen";
			}

			if (entiteit == EEntiteitType.Middel)
			{
				Melding = "Er zijn middelen gekoppeld aan deze klasse, u kunt deze  klasse niet verwijderen";
			}
			return this;
		}

		private BTerugKoppeling UurloonIsGekoppeldAanEntiteit(EEntiteitType entiteit)
		{
			EMelding = EMeldingen.UurloonIsGekoppeldAanEntiteit;
			Fout = false;

			// Middel is the only entity type with a message here.
			if (entiteit == EEntiteitType.Middel)
			{
				Melding = "Er zijn middelen gekoppeld aan dit uurloon, u kunt het uurloon niet verwijderen";
			}

			return this;
		}

		/// <summary>
		/// Clears any earlier error state; in the subclass Waarde is left as it was.
		/// </summary>
		public BTerugKoppeling Succes(string melding)
		{
			EMelding = EMeldingen.Succes;
			Fout = false;
			Melding = melding;
			return this;
		}
	}

	[DataContract]
	public class BTerugKoppeling<T> : BTerugKoppeling
	{
		[DataMember]
		public T Waarde { get; set; }

		public BTerugKoppeling(){}

		/// <summary>
		/// Copies the three status members from an existing result and leaves Waarde at default(T),
		/// so a non-generic outcome can be rewrapped.
		/// </summary>
		public BTerugKoppeling(BTerugKoppeling tk)
		{
			this.EMelding = tk.EMelding;
			this.Melding = tk.Melding;
			this.Fout = tk.Fout;
		}

		/// <summary>
		/// Waarde is set first; Succes(melding) resolves to the base one-argument overload.
		/// </summary>
		public BTerugKoppeling<T> Succes(T waarde, string melding)
		{
			Waarde = waarde;
			Succes(melding);
			return this;
		}

		/// <summary>
		/// Hides the base Error so that calls on the generic type keep the BTerugKoppeling&lt;T&gt;
		/// return type.
		/// </summary>
		public new BTerugKoppeling<T> Error(Exception ex)
		{
			base.Error(ex);
			return this;
		}

		/// <summary>
		/// Keeps a value alongside an error result.
		/// </summary>
		public BTerugKoppeling<T> Error(T waarde, Exception ex)
		{
			Waarde = waarde;
			base.Error(ex);
			return this;
		}

		/// <summary>
		/// The call resolves to the base two-argument overload; its return value is this, so it is
		/// not needed.
		/// </summary>
		public BTerugKoppeling<T> TerugKoppelingMelding(T waarde, EMeldingen melding, EEntiteitType eType)
		{
			Waarde = waarde;
			TerugKoppelingMelding(melding, eType);
			return this;
		}
	}
}
