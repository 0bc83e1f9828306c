/*
 * Holds one sheet row of a budget, with value equality, so two rows with the same content fields
 * compare equal.
 */
namespace TalviNix.Data.SQLite.Models;

public class BegrotingBlad
{
        /// <summary>
        /// Compares the ten content fields and ignores Id, BegrotingId and the Begroting reference.
        /// Copies of a row under different budgets or with different ids are therefore equal. Any
        /// object that is not a BegrotingBlad gives false.
        /// </summary>
        public override bool Equals(object? obj)
        {
            if (obj == null)
                return false;
            var other = obj as BegrotingBlad;
            return other != null
            && SectieId == other.SectieId
            && Volgnummer == other.Volgnummer
            && CalculatieCode == other.CalculatieCode
            && Omschrijving == other.Omschrijving
            && FunctieSoort == other.FunctieSoort
            && MeetstaatKoppelingId == other.MeetstaatKoppelingId
            && Afdrukken == other.Afdrukken
            && Waarde == other.Waarde
            && Kostensoort == other.Kostensoort
            && Verzamelpost == other.Verzamelpost;
        }

        /// <summary>
        /// Hashes exactly the fields that Equals compares, so equal rows get equal hashes. Because
        /// every one of these fields is settable, changing one while the row sits in a hash-based
        /// set or dictionary leaves it under its old hash.
        /// </summary>
        public override int GetHashCode()
        {
            HashCode h = new HashCode();
            h.Add(SectieId);
            h.Add(Volgnummer);
            h.Add(CalculatieCode);
            h.Add(Omschrijving);
            h.Add(FunctieSoort);
            h.Add(MeetstaatKoppelingId);
            h.Add(Afdrukken);
            h.Add(Waarde);
            h.Add(Kostensoort);
            h.Add(Verzamelpost);
            return h.ToHashCode();
        }

        public int Id { get; set; }
        public int BegrotingId { get; set; }
        public int SectieId { get; set; }
        public int Volgnummer { get; set; }
        public string CalculatieCode { get; set; }
        public string Omschrijving { get; set; }
        public string FunctieSoort { get; set; }
        public int MeetstaatKoppelingId { get; set; }
        public int Afdrukken { get; set; }
        public decimal Waarde { get; set; }
        public string Kostensoort { get; set; }
        public string? Verzamelpost { get; set; }

        public Begroting Begroting { get; set; }
}
