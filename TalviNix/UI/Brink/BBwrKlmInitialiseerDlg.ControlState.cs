using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
	public partial class BBwrKlmInitialiseerDlg
	{
		private partial class ControlState
		{
			/// <summary>
			/// The user chose to fill the column with numbers (Double) or with a text mask (Tekst):
			/// the group box of that choice shows; for a text column the choice is remembered for the
			/// next column of that type.
			/// </summary>
			internal void UserChangedSelection(EDatatype gekozen)
			{
				if (currentDataType == EDatatype.Tekst)
				{
					userLastInitForTextColumnWasNumeric = gekozen == EDatatype.Double;
				}

				control.GrbInitStap.Visible = gekozen == EDatatype.Double;
				control.GrbInitTekst.Visible = gekozen == EDatatype.Tekst;
			}
		}
	}
}
