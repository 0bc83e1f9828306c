/*
 * Result envelope for service calls. Fout flags failure, EMelding gives the kind of outcome and
 * Melding its text, and the generic subclass adds a typed Waarde. Each setter method changes this
 * instance and returns it, so calls can be chained, e.g. new BTerugKoppeling<T>().Succes(x,
 * "klaar"). TerugKoppelingMelding turns an EMeldingen value and an entity type into a Dutch
 * message. These business outcomes leave Fout false; only the error methods set it true.
 */
using System;
using System.Runtime.Serialization;

namespace TalviNix.Data.Kostenbestand.Models
{
    [DataContract]
    public class BTerugKoppeling
    {
        private bool fout;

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
        /// Dispatches to a private setter. Succes, Error and any unlisted value fall to default,
        /// which makes this an error result naming the runtime type. Messages exist only for some
        /// entity types: e.g. Bovenbouwd with Element sets EMelding and Fout but leaves Melding as
        /// it was.
        /// </summary>
        public BTerugKoppeling TerugKoppelingMelding(EMeldingen melding, EEntiteitType eType)
        {
            switch (melding)
            {
                case EMeldingen.KanNietVerwijderen:
                    return KanNietVerwijderen(eType);
                case EMeldingen.Onderbouwd:
                    return Onderbouwd(eType);
                case EMeldingen.Bovenbouwd:     
                    return Bovenbouwd(eType);
                case EMeldingen.EntiteitBestaatNiet:
                    return EntiteitBestaatNiet(eType);
                case EMeldingen.ZoekboomBestaatNiet:
                    return ZoekboomBestaatNiet(eType);
                case EMeldingen.KlasseBestaatNiet:
                    return KlasseBestaatNiet(eType);
                // This case and the next one ignore eType.
                case EMeldingen.EntiteitTypeBestaatNiet:
                    return EntiteitTypeBestaatNiet();
                case EMeldingen.KostendatabaseBestaatNiet:
                    return KostendatabaseBestaatNiet();
                case EMeldingen.KlasseIsGekoppeldAanEntiteit:
                    return KlasseIsGekoppeldAanEntiteit(eType);
                case EMeldingen.UurloonIsGekoppeldAanEntiteit:
                    return UurloonIsGekoppeldAanEntiteit(eType);
                default:
                    return ErrorTerugkoppeling(new Exception(GetType() + ": Emeldingen niet compleet"));
            }
        }

        /// <summary>
        /// Keeps only the outer exception message; Error below also appends the inner one.
        /// </summary>
        public BTerugKoppeling ErrorTerugkoppeling(Exception ex)
        {
            EMelding = EMeldingen.Error;
            Fout = true;
            Melding = ex.Message;
            return this;
        }

        /// <summary>
        /// tk is the same object as this, so every change lands on this instance. With an inner
        /// exception, Melding becomes the outer message, a newline and then the inner message;
        /// deeper levels are left out.
        /// </summary>
        public BTerugKoppeling Error(Exception ex)
        {
            BTerugKoppeling tk = this;
            tk.EMelding = EMeldingen.Error;
            tk.Fout = true;
            tk.Melding = ex.Message;
            if (ex.InnerException != null)
                tk.Melding += Environment.NewLine + ex.InnerException.Message.ToString();
            return this;
        }


        /// <summary>
        /// Only Element, Handeling and Activiteit get text; any other type keeps the previous
        /// Melding.
        /// </summary>
        private BTerugKoppeling Onderbouwd(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.Onderbouwd;
            Fout = false;
            if (entiteit == EEntiteitType.Element)  Melding = "Het element is onderbouwd met activiteiten en/of handelingen, u kunt deze niet verwijderen";
            if (entiteit == EEntiteitType.Handeling) Melding = "De handeling is onderbouwd met activiteiten, u kunt deze niet verwijderen";
            if (entiteit == EEntiteitType.Activiteit) Melding = "De activiteit is onderbouwd met middelen, u kunt deze niet verwijderen";
            return this;
        }

        /// <summary>
        /// Covers Element, Activiteit, Middel and Bestand; Handeling gets no text here.
        /// </summary>
        private BTerugKoppeling EntiteitBestaatNiet(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.EntiteitBestaatNiet;
            Fout = false;
            if (entiteit == EEntiteitType.Element) Melding = "Het element bestaat niet in de database";
            if (entiteit == EEntiteitType.Activiteit) Melding = "De activiteit bestaat niet in de database";
            if (entiteit == EEntiteitType.Middel) Melding = "Het middel bestaat niet in de database";
            if (entiteit == EEntiteitType.Bestand) Melding = "Het bestand bestaat niet in de database";
            return this;
        }

        /// <summary>
        /// Only Element, Activiteit and Middel trees get text.
        /// </summary>
        private BTerugKoppeling ZoekboomBestaatNiet(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.ZoekboomBestaatNiet;
            Fout = false;
            if (entiteit == EEntiteitType.Element) Melding = "De elementen zoekboom bestaat niet in de database";
            if (entiteit == EEntiteitType.Activiteit) Melding = "De  activiteiten zoekboom bestaat niet in de database";
            if (entiteit == EEntiteitType.Middel) Melding = "De  middelen zoekboom bestaat niet in de database";
            return this;
        }

        private BTerugKoppeling KlasseBestaatNiet(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.KlasseBestaatNiet;
            Fout = false;
            if (entiteit == EEntiteitType.Element) Melding = "De element klasse bestaat niet in de database";
            if (entiteit == EEntiteitType.Activiteit) Melding = "De  activiteit klasse bestaat niet in de database";
            if (entiteit == EEntiteitType.Middel) Melding = "De  middel klasse bestaat niet in de database";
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

        /// <summary>
        /// Only Element and Activiteit; the element text names activities alone, while Onderbouwd
        /// also names handelingen.
        /// </summary>
        private BTerugKoppeling KanNietVerwijderen(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.KanNietVerwijderen;
            Fout = false;
            if (entiteit == EEntiteitType.Element) Melding = "Het element is onderbouwd met activiteiten, u kunt deze niet verwijderen";
            if (entiteit == EEntiteitType.Activiteit) Melding = "De activiteit is onderbouwd met middelen, u kunt deze niet verwijderen";
            return this;
        }


        /// <summary>
        /// Reports upward links: Activiteit to elements, Middel to activities; other types keep
        /// Melding unchanged.
        /// </summary>
        private BTerugKoppeling Bovenbouwd(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.Bovenbouwd;
            Fout = false;
            if (entiteit == EEntiteitType.Activiteit) Melding = "Activiteit is gekoppeld aan 1 of meer elementen";
            if (entiteit == EEntiteitType.Middel) Melding = "Middel is gekoppeld aan 1 of meer activiteiten";
            return this;
        }

        /// <summary>
        /// Only Element, Activiteit and Middel get text.
        /// </summary>
        private BTerugKoppeling KlasseIsGekoppeldAanEntiteit(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.KlasseIsGekoppeldAanEntiteit;
            Fout = false;
            if (entiteit == EEntiteitType.Element) Melding = "Er zijn elementen gekoppeld aan deze klasse, u kunt deze klasse niet verwijderen";
            if (entiteit == EEntiteitType.Activiteit) Melding = "Er zijn activiteiten gekoppeld aan deze klasse, u kunt deze  klasse niet verwijderen";
            if (entiteit == EEntiteitType.Middel) Melding = "Er zijn middelen gekoppeld aan deze klasse, u kunt deze  klasse niet verwijderen";
            return this;
        }

        /// <summary>
        /// Only Middel gets text.
        /// </summary>
        private BTerugKoppeling UurloonIsGekoppeldAanEntiteit(EEntiteitType entiteit)
        {
            EMelding = EMeldingen.UurloonIsGekoppeldAanEntiteit;
            Fout = false;
            if (entiteit == EEntiteitType.Middel) Melding = "Er zijn middelen gekoppeld aan dit uurloon, u kunt het uurloon niet verwijderen";
            return this;
        }
        /// <summary>
        /// Starts as Succes, so a result nobody has set reports success with Fout false.
        /// </summary>
        private EMeldingen melding = EMeldingen.Succes;

        /// <summary>
        /// Resets to success: Fout is cleared even if an error was set before, and Melding is
        /// replaced by the given text, which may be null.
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

        public BTerugKoppeling() { }

        /// <summary>
        /// Copies status and message only; Waarde keeps its type default.
        /// </summary>
        public BTerugKoppeling(BTerugKoppeling tk)
        {
            this.EMelding = tk.EMelding;
            this.Melding = tk.Melding;
            this.Fout = tk.Fout;
        }

        /// <summary>
        /// Sets Waarde before the base call. The base Succes(string) is not hidden, so calling it
        /// on this type returns the base type.
        /// </summary>
        public BTerugKoppeling<T> Succes(T waarde, string melding)
        {
            Waarde = waarde;
            base.Succes(melding);
            return this;
        }

        /// <summary>
        /// Hides the base Error only for calls through a BTerugKoppeling&lt;T&gt; reference.
        /// Through a base reference the base method runs, with the same effect on this instance.
        /// </summary>
        public new BTerugKoppeling<T> Error(Exception ex)
        {
            base.Error(ex);
            return this;
        }
        /// <summary>
        /// Sets Waarde even on failure, so a caller can receive both a payload and Fout true.
        /// </summary>
        public BTerugKoppeling<T> Error(T waarde, Exception ex)
        {
            Waarde = waarde;
            base.Error(ex);
            return this;
        }

        /// <summary>
        /// For an unlisted melding this still ends as an error result, now with Waarde set.
        /// </summary>
        public BTerugKoppeling<T> TerugKoppelingMelding(T waarde, EMeldingen melding, EEntiteitType eType)
        {
            Waarde = waarde;
            base.TerugKoppelingMelding(melding, eType);
            return this;
        }
    }
}
