using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting
{
	/// <summary>
	/// Wat het lint van het hoofdvenster aan een begrotingsvenster vraagt.
	/// </summary>
	public partial class BTradRefChild
	{
		/// <summary>
		/// Toont de dialoog van de eigen waarden met de bewaarde waarden; null als er geen
		/// hoofdvenster is om hem boven te tonen.
		/// </summary>
		public static BEigenWaardenKeuze? ZetAchterMenuOptiesAan()
		{
			var client = BForm._client;
			if (client == null)
			{
				return null;
			}

			using var dlg = new BEigenWaardenDlg(IoC.Resolve<BEigenWaarden>());
			dlg.ShowDialog(client.Form);
			return dlg.Keuze;
		}

		/// <summary>
		/// Sluit wat bij het bestand open staat voordat het venster sluit: de open cel wordt bewaard
		/// en een open meetstaatvenster gesloten.
		/// </summary>
		internal void SluitBestand()
		{
			BewaarCel();
			SluitMeetstaatVenster();
		}

		/// <summary>
		/// Rekent de begroting door en slaat haar op.
		/// </summary>
		internal void ModuleDigitOmrekenenEnOpslaan()
		{
			(this as BTradBegrChild)?.CmBgrDoorrekenenClick(this);
			CmBstOpslaanClick(this);
		}
	}
}
