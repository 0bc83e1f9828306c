/*
 * Counts the rows drawn so far to decide when the remaining rows should be drawn at once, and
 * clamps a requested batch size to 20–70.
 */
using System;

namespace TalviNix.UI.Brink
{
	public class BUitgesteldTekenen
	{
		public const int c_AantalTekenen = 70;
		private const int c_MinAantalTekenen = 20;

		private readonly int m_AantalRijen;
		private int m_AantalGetekend;

		public int _ZojuistGetekend_EersteRijNummer { get; set; }

		public int _ZojuistGetekend_LaatsteRijNummer { get; set; }

		public BUitgesteldTekenen(int aantalRijen)
		{
			m_AantalRijen = aantalRijen;
			ZojuistGetekend_Reset();
		}

		public void Getekend(int aantalGetekend)
		{
			m_AantalGetekend += aantalGetekend;
		}

		public bool AllesTekenen(int aantalTekenen)
		{
			// Example: 500 rows with 300 drawn and a batch of 70 gives 300 + 210 >= 500, so all
			// rows are drawn.
			return m_AantalGetekend + 3 * aantalTekenen >= m_AantalRijen;
		}

		internal static int Schermgrootte(int aantalTekenen)
		{
			return Math.Min(c_AantalTekenen, Math.Max(c_MinAantalTekenen, aantalTekenen));
		}

		internal void ZojuistGetekend_Reset()
		{
			// MaxValue and -1 mark that no row has been drawn yet.
			_ZojuistGetekend_EersteRijNummer = int.MaxValue;
			_ZojuistGetekend_LaatsteRijNummer = -1;
		}
	}
}
