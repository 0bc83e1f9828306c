using TalviNix.BL;
using TalviNix.BL.Brink;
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

		/// <summary>
		/// Voegt na de actieve regel een standaardpost toe (arbeid, materieel, materiaal, loon):
		/// een nieuwe regel zoals "Regel toevoegen" hem maakt, met als omschrijving het opschrift van
		/// de knop van het lint. Een alleen-lezen begroting blijft ongewijzigd.
		/// </summary>
		internal void StandaardPostToevoegen(string toolKey)
		{
			if (_UcBegroting?._BegrotingUi == null || _UcBegroting._BegrotingUi._AlleenLezen)
			{
				return;
			}

			BwrRegelToevoegen(false);
			var omschrijving = BForm._client.ToolbarsManager.Tools[toolKey].SharedProps.Caption;
			if (GeefBegrotingTabel() is BBegrotingTabel tabel && _ActieveGrid != null)
			{
				int stuIndex = tabel.StuIndex(_ActieveGrid.BGetActiveRowIndex());
				if (tabel.VeldString(omschrijving, BBegrotingsRegel.EGegeven.Omschrijving, stuIndex))
				{
					Verversen(ETeVerversen.AllesBehalveTreeView);
				}
			}
		}
	}
}
