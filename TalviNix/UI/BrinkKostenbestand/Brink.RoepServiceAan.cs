using TalviNix.BL.Brink;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.BrinkKostenbestand {

    /// <summary>
    /// Roep service aan.
    /// </summary>
	public class BRoepServiceAan : IRoepServiceAan
	{
		/// <summary>
		/// Client.
		/// </summary>
		private readonly ITradClient _client =
            IoC.Resolve<ITradClient>();

		/// <summary>
		/// KostenModel.
		/// </summary>
		private readonly IKostenModel _kostenModel =
            IoC.Resolve<IKostenModel>();

		/// <summary>
		/// Logging object
		/// </summary>
		private readonly Microsoft.Extensions.Logging.ILogger<BRoepServiceAan> _logger =
            IoC.ResolveLogger<BRoepServiceAan>();

		/// <summary>
		/// Geeft het kostenbestand.
		/// </summary>
		/// <param name="kbEigenschappen">Hierin worden alle instellingen voor de kostenbestanden opgeslagen.</param>
		/// <param name="valutaAanduiding">De naam van de valutavorm. (bijv.: €)</param>
		/// <param name="nieuwbouw">Geeft aan welk type programma het betreft.</param>
		/// <returns>Is het kostenbestand gevonden of niet.</returns>
		public bool GeefKostenBestandEigenschappen(BBrinkKostenbestandEigenschappen kbEigenschappen, string valutaAanduiding, bool nieuwbouw)
		{
			// False maps to onderhoud, so every non-nieuwbouw call filters on onderhoud.
			EKenmerk kenmerkFilter = nieuwbouw ? EKenmerk.NieuwBouw : EKenmerk.Onderhoud;

			// Returns false both when the user cancels and when the dialog failed with an
			// exception.
			BKostenBestand? bkb = KiesKostenBestandDlg(kbEigenschappen, valutaAanduiding, kenmerkFilter);

			if(bkb != null)
				return true;

			return false;
		}

		/// <summary>
		/// Geef kostenbestand terug.
		/// </summary>
		/// <param name="kbEigenschappen">Hierin worden alle instellingen voor de kostenbestanden opgeslagen.</param>
		/// <param name="valutaAanduiding">De naam van de valutavorm. (bijv.: €)</param>
		/// <param name="kenmerkFilter">Alleen kostenbestanden voor nieuwbouw of onderhoud?</param>
		/// <returns>Het gekozen kostenbestand.</returns>
		public BKostenBestand? KiesKostenBestandDlg(BBrinkKostenbestandEigenschappen kbEigenschappen, string valutaAanduiding, EKenmerk kenmerkFilter)
		{
			BKostenBestand? kostenBestand = null;

			try
			{
				using(BKiesKostenBestandDlg kiesKostenBestandDlg = new(kbEigenschappen, valutaAanduiding, kenmerkFilter))
				{
					// The dialog signals missing rights through its Tag; in that case it is never
					// shown and null is returned.
					if(kiesKostenBestandDlg.Tag as string != "Geen rechten")
					{
						if(kiesKostenBestandDlg.ShowDialog() == DialogResult.OK)
						{
							kostenBestand = kiesKostenBestandDlg.KostenBestand;
						}
					}
				}
			}
			catch(Exception ex)
			{
				// Exceptions are logged and shown to the user, not rethrown; the caller only sees
				// a null result.
				_logger.LogExceptionWithMessage(ex);
				_client.ToonMenuExceptionMelding(ProjectResources.KBKieskostenbestand, ex);
			}

			return kostenBestand;
		}

		/// <summary>
		/// Valideer of een geselecteerd kostenbestand aanwezig en leesbaar is.
		/// </summary>
		/// <param name="id">Het te valideren kostenbestand.</param>
		/// <param name="onderhoudKenmerk">De het te valideren te vallen onder de categorie onderhoud.</param>
		/// <returns>Is het kostenbestand valide of niet.</returns>
		public bool ValideerKostenBestand(Guid id, bool onderhoudKenmerk)
		{
			// A null result from the model is treated the same as an empty collection: the file
			// counts as not found.
			ICollection<BKostenBestand>? beschikbareKostenBestanden = _kostenModel.KostenBestandenLezen ();

			BKostenBestand? gevondenbestand = null;

			if(beschikbareKostenBestanden != null)
			{
				// With the onderhoud flag the kenmerk must match too; without it any kenmerk with
				// the id is accepted.
				if(onderhoudKenmerk)
				{
					gevondenbestand = 
						beschikbareKostenBestanden.FirstOrDefault(k => k.id == id && k.kenmerk == EKenmerk.Onderhoud);
				}
				else
				{
					gevondenbestand =
						beschikbareKostenBestanden.FirstOrDefault(k => k.id == id);
				}
			}

			return gevondenbestand != null;
		}

		/// <summary>
		/// Voert het ophalen van het kostenbestand uit.
		/// </summary>
		/// <param name="kostenBestandDlg">Het object waarin wordt gekeken of de server wordt aangeroepen.</param>
		public void ASynchroonGeefKostenBestand(BKostenBestandDlg kostenBestandDlg)
		{
			// No DoWork handler is attached, so the worker runs nothing and only raises
			// RunWorkerCompleted on the dialog's handler.
			BackgroundWorker worker = new();
			
			worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(kostenBestandDlg.KdbBackgroundWorder_RunWorkerCompleted);

			// A freshly created worker is never busy, so RunWorkerAsync is always called.
			if(!worker.IsBusy)
			{
				worker.RunWorkerAsync();
			}
		}
	}
}
