using TalviNix.BL.BrinkKostenbestand;
using System.Collections.ObjectModel;

namespace TalviNix.UI.BrinkKostenbestand
{
	/// <summary>
	/// Houdt de onderbouwing bij van activiteiten die tot een verzameling behoren
	/// </summary>
	public class BActiviteitVerzamelingMetOnderbouwing
	{
		/// <summary>
		/// Aantal opgehaalde records uit de database
		/// </summary>
		public int Aantal { get; set; }

		/// <summary>
		/// Serie van alle activiteiten met hun onderbouwing
		/// </summary>
		public Collection<BActiviteitEnOnderbouwing> ActiviteitenMetOnderbouwing { get; set; }

		/// <summary>
		/// Totaal aantal gekoppelde activiteiten
		/// </summary>
		public int totaalAantal { get; set; }

		/// <summary>
		/// het totaal aantal in de verzameling
		/// </summary>
		public int totaalInVerzamening { get; set; }

		/// <summary>
		/// Welk activiteitnummer is het eerste in de verzameling
		/// </summary>
		public int Van { get; set; }
	}
}
