using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Configuratie;
using TalviNix.Interfaces;
using TalviNix.UI.Identity;
using TalviNix.UI.Programma;
using Microsoft.Identity.Client;
using System;
using System.Security;
using System.Security.Principal;

namespace TalviNix.UI.BrinkKostenbestand
{
	/// <summary>
	/// Verzorgt de inloging naar de kostenbestand API. 
	/// </summary>
	public class BLogin
	{
		/// <summary>
		/// Bit mask voor de autorisaties van de gebruiker (welke functies zijn toegestaan of niet)
		/// </summary>
		[Flags]
		public enum EModule
		{
			Geen = 0x00,
			Nieuwbouw = 0x01,
			Onderhoud = 0x02
		}

		internal enum ELoginStatus
		{
			/// <summary>
			/// Gebruiker heeft gekozen om de login handeling te onderbreken
			/// </summary>
			Afgebroken = 0x00,
			/// <summary>
			/// Inlog status is nog niet bepaald
			/// </summary>
			Onbepaald = 0x01,
			/// <summary>
			/// Incidentele fout tijdens het inloggen
			/// </summary>
			Fout = 0x02,
			/// <summary>
			/// Inloggen geslaagd maar sommige autorisaties voor deze toepassing ontbreken
			/// </summary>
			Waarschuwing = 0x03,
			/// <summary>
			/// Inloggen geslaagd, alle autorisaties voor deze toepassing aanwezig.
			/// </summary>
			Geslaagd = 0x04
		}

		/// <summary>
		/// De functie om in te loggen
		/// </summary>
		/// <returns></returns>
		public bool Login()
		{
			// Reset first so that a cancelled or failed sign-in leaves the shared flag false.
			BKostenModel._sIngelogd = false;

			IdentityClient identity = BClient._Instance.IdentityClient;

			try
			{
				// Runs the async token request synchronously through a hidden form so the UI
				// thread stays responsive while waiting.
				var token = Asynchroon.HiddenFormSynchronizer.Run(identity.AcquireAccessTokenAsync);

				if (token is not null)
				{
					BKostenModel._sIngelogd = true;

				}
			}
			catch (MsalException e)
			{
				BL.Brink.BLogging.MeldingLoggen(e.Message,
					System.Diagnostics.TraceLevel.Error, null, "Login");
			}

			return BKostenModel._sIngelogd;
		}

		/// <summary>
		/// Hulpfunctie om de functie Login te kunnen aanroepen en in te loggen.
		/// </summary>
		/// <returns></returns>
		public static bool KostenbestandLogin()
		{
			BLogin login = new BLogin();
			return login.Login();
		}
	}
}
