using System.Threading.Tasks;
using TalviNix.BL.Brink;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting
{
	/// <summary>
	/// De moduleknoppen van het lint (digitizer, actief doorrekenen) voor een begrotingsvenster.
	/// </summary>
	public partial class BTradRefChild
	{
		/// <summary>
		/// Wat InitiateToegang voor de knop "Omrekenen" bewaard heeft.
		/// </summary>
		internal BToegangWaarden _SavedValues { get; } = new BToegangWaarden();

		/// <summary>
		/// Neemt de metingen van de digitizer over in de begroting en rekent haar daarna door en
		/// slaat haar op: de open cel wordt bewaard, de meetstaten en regels ververst.
		/// </summary>
		internal void ModuleDigitPlusInformatieverwerken()
		{
			BewaarCel();
			Verversen(ETeVerversen.Alles);
			ModuleDigitOmrekenenEnOpslaan();
		}

		/// <summary>
		/// Gaat na of de begroting het actief doorrekenen kent en bewaart de huidige stand in
		/// _SavedValues (null als er geen begroting of onderhoudsgegevens zijn). De open cel wordt
		/// eerst bewaard, zodat de stand de laatste invoer meeneemt.
		/// </summary>
		internal Task InitiateToegang()
		{
			BewaarCel();
			var onderhoud = m_BegrotingUi?._Begroting?._BrinkKostenbestandEigenschappenOnderhoud;
			_SavedValues.InitiateToegangStatus = onderhoud?._MJOBActiefBerekenen;
			return Task.CompletedTask;
		}

		/// <summary>
		/// Zet het actief doorrekenen aan of uit; aan rekent de contante waarde en investering
		/// meteen door. De bewaarde stand volgt.
		/// </summary>
		internal void ExecuteInitiateToegang(bool aan)
		{
			var begroting = m_BegrotingUi?._Begroting;
			var onderhoud = begroting?._BrinkKostenbestandEigenschappenOnderhoud;
			if (onderhoud == null)
			{
				return;
			}

			onderhoud._MJOBActiefBerekenen = aan;
			if (aan)
			{
				begroting.RekenenMjobContanteWaardeInvestering();
			}

			Verversen(ETeVerversen.Alles);
			_SavedValues.InitiateToegangStatus = aan;
		}

		/// <summary>
		/// Opent het digitizervenster bij deze begroting met de cel (kolIndex, rijIndex) van het
		/// actieve grid als actieve cel; bij SoortAfmetingBerekend toont het de meting die aan die
		/// regel gekoppeld is, bij Quickview komt het venster alleen naar voren.
		/// </summary>
		internal void ShowDigitForm(int kolIndex, int rijIndex, EDigitSchermType schermType, EDigitSettingsUiType settingsUiType)
		{
			var client = BForm._client;
			if (client._DigitizerForm == null)
			{
				((BClient)client.Form).CmBldDigitizerClick(this);
			}

			var digitizer = client._DigitizerForm;
			if (digitizer == null)
			{
				return;
			}

			var grid = _ActieveGrid;
			if (grid != null && rijIndex < grid._Tabel.AantalRijen())
			{
				grid.BSetActiveCell(kolIndex, rijIndex, false);
			}

			if (schermType == EDigitSchermType.SoortAfmetingBerekend)
			{
				digitizer.Hertekenen();
			}

			if (settingsUiType == EDigitSettingsUiType.Quickview)
			{
				digitizer.Activate();
			}
		}
	}
}
