using TalviNix.UI.Brink;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting
{
	/// <summary>
	/// Wat het lint van het hoofdvenster aan een begroting vraagt.
	/// </summary>
	public partial class BTradBegrChild
	{
		/// <summary>
		/// Zet de digitizer voor deze begroting aan of uit: aan opent het digitizervenster als het
		/// nog niet open is, uit sluit het.
		/// </summary>
		internal void ZetDigit(bool aan)
		{
			var digitizer = BForm._client._DigitizerForm;
			if (aan && digitizer == null)
			{
				((BClient)BForm._client.Form).CmBldDigitizerClick(this);
			}
			else if (!aan)
			{
				digitizer?.Close();
			}
		}
	}
}
