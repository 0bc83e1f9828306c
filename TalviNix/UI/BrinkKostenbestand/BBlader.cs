/*
 * Tracks a paging window over a selection: a zero-based offset and a page size, moved by first,
 * next, previous and last calls and shown as a one-based item range label. Next and last clamp
 * against the total, so set it first.
 */
using System;

namespace TalviNix.UI.BrinkKostenbestand
{
	/// <summary>
	/// Summary description for BBlader.
	/// </summary>
	class BBlader
	{
		private int m_PaginaGrootte = 10;
		private int m_PaginaOffset = 0;

		private int m_TotaalAantalSelectie = 0;

		internal int _TotaalAantalSelectie
		{
			get
			{
				return m_TotaalAantalSelectie;
			}
			set
			{
				m_TotaalAantalSelectie = value;

			}
		}

		internal int _PaginaGrootte
		{
			get
			{
				return m_PaginaGrootte;
			}
			set
			{
				m_PaginaGrootte = value;
			}
		}

		internal int _PaginaOffset
		{
			get
			{
				return m_PaginaOffset;
			}
			set
			{
				m_PaginaOffset = value;
			}
		}

		internal void EerstePagina()
		{
			m_PaginaOffset = 0;
		}

		internal void VolgendePagina()
		{
			m_PaginaOffset += m_PaginaGrootte;
			// Clamping keeps the last page full: with total 25 and size 10, offset 10 becomes 20,
			// which is at least 15, so the offset is set to 15.
			if (m_PaginaOffset >= (m_TotaalAantalSelectie - m_PaginaGrootte))
			{
				m_PaginaOffset = Math.Max(0, m_TotaalAantalSelectie - m_PaginaGrootte);
			}
		}

		internal void VorigePagina()
		{
			m_PaginaOffset -= m_PaginaGrootte;
			if (m_PaginaOffset < 0)
			{
				m_PaginaOffset = 0;
			}
		}

		internal void LaatstePagina()
		{
			m_PaginaOffset = Math.Max(0, m_TotaalAantalSelectie - m_PaginaGrootte);
		}

		internal string ZetItemVanTotInfo()
		{
			// The last shown item is capped at the total, so offset 20, size 10 and total 25 read
			// "Items 21 - 25 van 25".
			int iVanTot = Math.Min(m_PaginaOffset + m_PaginaGrootte, m_TotaalAantalSelectie);
			return string.Format("Items {0} - {1} van {2}", m_PaginaOffset + 1, iVanTot, m_TotaalAantalSelectie);
		}
	}
}
