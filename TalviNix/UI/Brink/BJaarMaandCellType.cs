using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.Text;
using System.Windows.Forms;
using FarPoint.Win;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using TalviNix.UI.Brink.Extensions;
using TalviNix.UI.Programma;
using Appearance = FarPoint.Win.Spread.Appearance;

namespace TalviNix.UI.Brink
{
	/// <summary>
	/// Zorgt voor het invoeren en tonen van een jaar- of maandwaarde.
	/// </summary>
	[Serializable()]
	public class BJaarMaandCellType : BEditTextCellType
	{
        // nodig voor serialisatie, anders gooit Throw Ex. "does not have a valid constructor" voor dit type
        protected BJaarMaandCellType(SerializationInfo info, StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Geeft aan in welke periodesoort deze cel werkt.
		/// </summary>
		public enum EPeriodeSoort 
		{ 
			/// <summary>
			/// De jaar-maand cell werkt met jaren en maanden.
			/// </summary>
			Jaar, 
			/// <summary>
			/// De jaar-maand cell werkt alleen met maanden.
			/// </summary>
			Maand 
		}

		/// <summary>
		/// Referentie naar de client.
		/// </summary>
		private readonly ITradClient _client = DependencyConfiguration.IoC.Resolve<ITradClient>();

		/// <summary>
		/// De originele waarde van de cel.
		/// </summary>
		private object m_OrgValue;

		/// <summary>
		/// Aanduiding van het jaar tijdens het invoeren.
		/// </summary>
		private const string c_JaarAanduiding = "j";

		/// <summary>
		/// Aanduidingen van periodes tijdens het invoeren.
		/// </summary>
		private const string c_PeriodeAanduidingen = c_JaarAanduiding + "m";

		/// <summary>
		/// De periodesoort van deze cell.
		/// </summary>
		private EPeriodeSoort m_PeriodeSoort;

        /// <summary>
		/// Get/Set de periode soort
		/// </summary>
        public EPeriodeSoort _PeriodeSoort
		{
			get { return m_PeriodeSoort; }
			set { m_PeriodeSoort = value; }
		}

		/// <summary>
		/// Creates new instance of class <see cref="BJaarMaandCellType"/>.
		/// </summary>
		/// <param name="grid">Grid.</param>
        public BJaarMaandCellType (BucGrid grid)
            :
			base (grid)
		{
			// The default kind is years. The casing is lower so that typed period markers compare
			// against "j" and "m".
			m_PeriodeSoort = EPeriodeSoort.Jaar;
			_CharCasing = ECharCasing.Lower;
		}

		/// <summary>
		/// Zet de jaar-maand waarde om naar een tekst.
		/// </summary>
		/// <param name="waarde">De jaar-maand waarde.</param>
		/// <returns>Een tekst met de jaar-maand waarde.</returns>
		private string MaakJaarMaandTekst(object waarde)
		{
			// A value that is not an int formats as zero. In Jaar mode that is an empty string; in
			// Maand mode it is "0m".
			int a_iWaarde = 0;

			if (waarde is int)
			{
				a_iWaarde = (int)waarde;
			}

            string result;

			// This splits a month count into years and months. 30 gives "2j6m", 24 gives "2j" and
			// 5 gives "5m". Zero or any negative count gives an empty string, because neither part
			// is above 0.
			if (m_PeriodeSoort == EPeriodeSoort.Jaar)
			{
				// splitsing van jaren en maanden
				int a_iMaanden = (a_iWaarde % 12);
				int a_iJaren = (a_iWaarde / 12);

				string a_sJaren = string.Empty;
				string a_sMaanden = string.Empty;

				if (a_iJaren > 0)
				{
					a_sJaren = string.Format("{0}{1}", a_iJaren, c_JaarAanduiding);
				}

				if (a_iMaanden > 0)
				{
					a_sMaanden = string.Format("{0}m", a_iMaanden);
				}

				result = new StringBuilder(a_sJaren).Append(a_sMaanden).ToString();
			}
			else
			{
				// Maand mode shows the raw month count, so 30 becomes "30m".
				result = string.Format("{0}m", a_iWaarde);
			}

            return result;
		}

		/// <summary>
		/// Zet een periode, naar maanden aantal.
		/// </summary>
		/// <param name="waarde">De periode waarde.</param>
		/// <param name="intWaarde">Het aantal maanden.</param>
		/// <param name="periodeAanduiding">De aanduiding van de periode, (m)aand of (j)aar.</param>
		/// <returns>True als de periode gevonden kon worden.</returns>
		private bool MaakPeriode(string waarde, out int intWaarde, string periodeAanduiding)
		{
			bool result;

			// Text that does not parse, including an int overflow, returns false with intWaarde 0.
			// A bare number counts as years in Jaar mode and as months in Maand mode. Marker "j"
			// multiplies by 12 and any other marker keeps months: "2" gives 24 in Jaar mode.
			if (int.TryParse(waarde, out intWaarde))
			{
				if (string.IsNullOrEmpty(periodeAanduiding))
				{
					if (m_PeriodeSoort == EPeriodeSoort.Jaar)
					{
						intWaarde = intWaarde * 12;
					}
				}
				else
				{
					if (periodeAanduiding == c_JaarAanduiding)
					{
						intWaarde = intWaarde * 12;
					}
				}

				result = true;
			}
			else
			{
				result = false;
			}

            return result;
		}

		public override void PaintCell(Graphics g, Rectangle r, Appearance appearance, object value, bool isSelected, bool isLocked, float zoomFactor)
		{
			// A null value reaches the base as null and paints empty. Any other value is formatted
			// and right-aligned; a non-int shows as zero.
			if (value != null)
			{	
				value = MaakJaarMaandTekst(value);

				appearance.HorizontalAlignment = CellHorizontalAlignment.Right;
			}

			base.PaintCell (g, r, appearance, value, isSelected, isLocked, zoomFactor);
		}

		public override Control GetEditorControl(Control parent, Appearance appearance, float zoomFactor)
		{
			Control result = base.GetEditorControl(appearance, zoomFactor);

			_CharCasing = ECharCasing.Lower;

			m_GeneralEditor = result as GeneralEditor;

			if (m_GeneralEditor != null)
			{
				// The existing KeyPress handling is replaced rather than added to. This leaves
				// character filtering to Editor_KeyPress alone.
				m_GeneralEditor.RemoveEvent("KeyPress");
				m_GeneralEditor.KeyPress += new KeyPressEventHandler(Editor_KeyPress);

				m_GeneralEditor.AlignHorz = FarPoint.Win.HorizontalAlignment.Right;
			}

			return result;
		}

		public override object GetEditorValue()
		{
			int a_iResultaat = 0;

			string a_sWaarde = base.GetEditorValue() as string;

			// A non-string editor value, including null, counts as 0 months.
			if (a_sWaarde == null)
			{
				return 0;
			}

			StringBuilder a_sInvoertekst = new StringBuilder(a_sWaarde.Trim().ToLower());

			// This walks backwards so that removing a character does not shift the positions still
			// to visit. It strips everything except digits, "j" and "m": " 2 J 6 m " becomes
			// "2j6m".
			for (int i = (a_sInvoertekst.Length - 1); i >= 0; i--)
			{
				char a_cKarakter = a_sInvoertekst[i];

				if (!char.IsDigit(a_cKarakter) && (c_PeriodeAanduidingen.IndexOf(a_cKarakter) < 0))
				{
					a_sInvoertekst.Remove(i, 1);
				}
			}

			string a_sInvoer = a_sInvoertekst.ToString();

			if (a_sInvoer.Length > 0)
			{
				List<string> a_lDelen = new List<string>();

				int a_iIndex = 0;
				int a_iStartIndex = 0;

				string a_sDeel;

				// -1 means nothing read yet, 0 means the last character was a digit and 1 means a
				// letter. Each switch between digit and letter closes the part before it, so
				// "2j6m" splits into "2", "j", "6", "m".
				int a_iSoortTeken = -1;

				bool a_bDoorgaan = false;

				bool a_bFoutief = false;

				do
				{
					char a_cSoortTeken = a_sInvoer[a_iIndex];

					if (char.IsDigit(a_cSoortTeken))
					{
						if (a_iSoortTeken == 1)
						{
							a_bDoorgaan = true;
						}

						a_iSoortTeken = 0;
					}
					else if (char.IsLetter(a_cSoortTeken))
					{
						// A letter that does not follow a digit is rejected and the parts are
						// cleared, so the count falls to the default branch. This covers a leading
						// letter as in "j5" and two letters together as in "2jm".
						if (a_iSoortTeken == 0)
						{
							a_bDoorgaan = true;
						}
						else
						{
							// er zijn dubbele periodes aangeduid => dan is het niet correct geformatteerd.
							a_lDelen.Clear();
							a_bFoutief = true;
							break;
						}

						a_iSoortTeken = 1;
					}

					if (a_bDoorgaan)
					{
						a_sDeel = a_sInvoer.Substring(a_iStartIndex, a_iIndex - a_iStartIndex);
						a_lDelen.Add(a_sDeel);

						a_iStartIndex = a_iIndex;

						a_bDoorgaan = false;
					}

					a_iIndex++;
				} 
				while (a_iIndex != a_sInvoer.Length);

				// The last run of digits or a letter has not been added inside the loop.
				if (!a_bFoutief)
				{
					// terugkomen bij de rest.

					a_sDeel = a_sInvoer.Substring(a_iStartIndex, a_iIndex - a_iStartIndex);
					a_lDelen.Add(a_sDeel);
				}

				// One part is a bare number and two parts are a number with its marker. Four parts
				// are two such pairs added together: "2j6m" is 24 + 6 = 30. Three parts, as in
				// "2j6", or more than four go to the default branch.
				switch (a_lDelen.Count)
				{
					case 1 :
                        MaakPeriode(a_lDelen[0], out a_iResultaat, string.Empty);
						break;
					case 2 :
                        MaakPeriode(a_lDelen[0], out a_iResultaat, a_lDelen[1]);
						break;
					// de volgorde is belangrijk.
					case 4 :
						// er zijn twee periodes aangegeven
						int a_iPeriode1;
						int a_iPeriode2;

						// If either number fails to parse, for instance on overflow, the result
						// stays 0.
						if(MaakPeriode(a_lDelen[0], out a_iPeriode1, a_lDelen[1]) &&
							MaakPeriode(a_lDelen[2], out a_iPeriode2, a_lDelen[3]))
						{
							a_iResultaat = a_iPeriode1 + a_iPeriode2;
						}
						break;
					// Any other part count restores the editor to the value captured in
					// StartEditing and shows a message. 0 is still returned.
					default :
						// de invoer is niet correct geformatteerd, 
						// melding en terugzetten naar vorige waarde
						base.SetEditorValue(m_OrgValue);

                        _client.ToonMelding(string.Format(ProjectResources.BRB0145, a_sInvoer));
				        break;
				}
			}

			return a_iResultaat;
		}

		public override void SetEditorValue(object value)
		{
			// The editor always holds formatted text, so in Jaar mode an int 30 appears as "2j6m"
			// and GetEditorValue parses it back.
			value = MaakJaarMaandTekst(value);

			base.SetEditorValue(value);
		}

		public override void StartEditing(EventArgs e, bool selectAll, bool autoClipboard)
		{
			// The text from before editing is kept so that a badly formatted entry can be
			// restored. m_GeneralEditor is only assigned in GetEditorControl, which must therefore
			// run first.
			m_OrgValue = m_GeneralEditor.Value;

			base.StartEditing(e, selectAll, autoClipboard);
		}

		/// <summary>
		/// Only digits, lower-case "j" and "m", and backspace (char 8) get through. Backspace is
		/// let through so that deleting still works. Upper-case letters and other control
		/// characters are blocked with a beep.
		/// </summary>
		private void Editor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// alle tekens behalve (j)aren en (m)aanden wegstrepen
            if ((!char.IsDigit(e.KeyChar)) && (c_PeriodeAanduidingen.IndexOf(e.KeyChar) < 0) && (e.KeyChar != 8))
            {
                BChild.MessageBeep(1);
                e.Handled = true;
                return;
            }
        }
    }
}
