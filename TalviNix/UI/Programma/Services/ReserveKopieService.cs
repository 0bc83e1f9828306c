using TalviNix.BL;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Data;
using TalviNix.Data.Exceptions;
using TalviNix.Data.MSSQL;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using LanraVan;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Windows.Forms;
using static TalviNix.UI.Brink.BGridChild;

namespace TalviNix.UI.Programma.Services
{
    /// <summary>
    /// Maakt periodiek reservekopieën van de vensters die <see cref="IReserveKopie"/> implementeren.
    /// </summary>
    public class ReserveKopieService : IReserveKopieService
    {
        /// <summary>
        /// Services are resolved from the container when the instance is constructed, so the
        /// container must be configured before this service is created.
        /// </summary>
        private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly ILogger<ReserveKopieService> _logger = IoC.ResolveLogger<ReserveKopieService>();

        #region Programma.IReserveKopieChildren Members

        /// <summary>
        /// Doubles as a re-entrancy guard; the periodic run switches it off while it works and the
        /// finally block switches it back on.
        /// </summary>
        public bool IsAan { get; set; } = true;

        public void MaakReserveKopieen()
        {
            if (IsAan == false)
            {
                return;
            }

            if (_applicatie.Demo)
            {
                return;
            }

            // An unset interval falls back to 15 minutes; an interval of zero or less disables
            // copies, since the check below requires interval > 0.
            var interval = _lanraVan.BackupInterval.Value.GetValueOrDefault(15);
            var optie = _lanraVan.BackupMode.Value.GetValueOrDefault();
            // Only the active grid window gets its expand state and scroll position saved and
            // restored around a copy.
            var bgrid = _client.ActiveMdiChild as BGridChild;
            var forms = _client.MdiChildren;
            bool vernieuwen = false;
            bool kopieGemaakt = false;
            try
            {
                // Periodic refresh is paused so it cannot run while dialogs or copies are in
                // progress; the finally block always turns it back on, even on an early return.
                BClient.s_PeriodiekVerversen_IsAan = false;
                IsAan = false;

                // elk venster controleren
                for (var i = forms.Length - 1; i >= 0; i--)
                {
                    // Forms are visited from last to first; interval and mode are passed by
                    // reference, so a change the user makes in one dialog applies to the windows
                    // after it.
                    var form = forms[i];
                    if (form is IReserveKopie item)
                    {
                        // verander tijd in "aantal minuten vanaf vorige controle"
                        item.VerhoogLeeftijdLRK();

                        // maak een reserve kopie als:
                        // timer minuten overschreden zijn en er data gewijzigd zijn sinds de laatste RK
                        if (interval > 0 && (interval <= item.GeefLeeftijdLRK()) && (item.IsGewijzigdSindsLRK()))
                        {
                            GridContext? gridContext = null; // Voordat we RK maken, bewaren we de huidige context
                            if (ReferenceEquals(bgrid, form))
                            {
                                gridContext = bgrid.GeefGridContext(); // grid knopen open en scrollpositie bewaren
                            }

                            // The return value only reports changed settings; whether a copy was
                            // actually made comes back through kopieGemaakt.
                            if (MaakReserveKopie(item, gridContext, ref interval, ref optie, ref kopieGemaakt))
                            {
                                // vernieuw de status van het beheertusenscherm
                                vernieuwen = true;
                            }

                            // This is called even when the copied window is not the active grid,
                            // in which case gridContext is null.
                            bgrid?.HerstelGridContext(gridContext); // herstel niet alleen de knopen maar ook de focus
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                _logger.LogExceptionWithMessage(exception);
                // These exceptions already carry a message meant for the user, so it is shown as
                // is and the status bar and wait screen are left alone.
                if (exception is RecordlockBijSchrijvenNaarSqlServerException
                    || exception is TimeoutVerlopenBijSchrijvenNaarSqlServerException
                    || exception is BL.Exceptions.GetalTeGrootException)
                {
                    // De melding is in de exception-properties opgenomen
                    _client.ToonMelding(exception.Message, TraceLevel.Error);
                }
                else
                {
                    _client.ToonMenuExceptionMelding(ProjectResources.BRB081312, exception);

                    // Reset status balk
                    _client.VerversBeheer(BClient.EBeheerVerversen.Status, _lanraVan.GetLocation((ApplicationLocation.Reservekopieen)));
                    BEvenGeduld.Verbergen();
                }

                // On failure, changed settings are not saved and the overview is not refreshed;
                // only the finally block still runs.
                return;
            }
            finally
            {
                BClient.s_PeriodiekVerversen_IsAan = true;
                IsAan = true; // reactiveer de reservekopie
            }

            // indien interval verandert is, schrijf het weg naar de gebruikersinstellingen
            if (vernieuwen)
            {
                // Both values are written together at user level, even if only one of them changed
                // in the dialog.
                _lanraVan.BackupInterval.SetValue(interval, "User");
                _lanraVan.BackupMode.SetValue(optie, "User");
            }

            // Update het grid met de RK info, Alleen relevant bij RK
            if (kopieGemaakt)
            {
                // Only done when a copy with the wait screen was made, because only then was the
                // wait screen shown and the status changed.
                _client.VerversBeheer(BClient.EBeheerVerversen.Status, _lanraVan.GetLocation((ApplicationLocation.Reservekopieen)));
                // Het BeheerScherm heeft tijdens het maken van de reservekopie de Focus gepakt van het originele window.
                // Om de focus weer te herstellen is dit maakt nu BEvenGeduld opgeheven.
                BEvenGeduld.Verbergen();
            }
        }

        /// <summary>
        /// Maakt de reservekopie
        /// </summary>
        /// <param name="rk">Venster waar de reservekopie voor gemaakt wordt.</param>
        /// <param name="interval">De tijd in minuten waarna een dialoog getoond wordt dat er een reservekopie gemaakt moet worden.</param>
        /// <param name="dialogOpties">Geeft aan tm wanneer de dialoof op dit inzicht gesupressed moet worden.</param>
        /// <param name="gridContext">Context voor de RK Grid. Ook als de scope ergens anders ligt.</param>
        /// <param name="kopieGemaakt">RK-maak indicator</param>
        /// <returns>Geeft aan of de instellingen gewijzigd zijn door de gebruiker. De nieuw ingestelde interval en optie.</returns>
        public bool MaakReserveKopie(IReserveKopie rk, GridContext? gridContext, ref int interval, ref BackupMode dialogOpties, ref bool kopieGemaakt)
        {
            var instellingenGewijzigd = false;
            var maakKopie = false;
            bool overslaan = false;
            var omschrijving = rk.GeefOnderwerp(); // omschrijving van de wizard bijvoorbeeld "begroting" of "boekstuk", gebruikt voor logging
            // In automatic mode no dialog is shown and no focus check is made; a copy is always
            // made.
            if (dialogOpties != BackupMode.JaMaManAfsluiting)
            {
                // Without focus in the client or the grid, nothing happens; the age keeps growing,
                // so the prompt returns on the next run.
                if (!_client.ContainsFocus && (gridContext is null || !gridContext.GridContainsFocus))
                {
                    return false; // niet naar forground focus als gebruiker ergens anders mee bezig is
                }

                using var dialoog = new BReservekopieDlg(rk, interval, dialogOpties);

                // Zorg dat het dialoog-venster op de voorgrond komt
                BEvenGeduld.Verbergen();

                var dlgresult = dialoog.ShowDialog(_client.Form); // ShowDialog(client.Form) in plaats van alleen ShowDialog() om de MdiClient.Frame-bug te ontwijken.
                if (dlgresult is DialogResult.OK or DialogResult.Ignore) // maak kopie
                {
                    maakKopie = true;
                    // When skipping, rk.MaakReserveKopie is still called with overslaan true, but
                    // no wait screen is shown and kopieGemaakt is not set.
                    overslaan = dialoog._Overslaan;
                }
                else if (dlgresult is DialogResult.Cancel)
                {
                    // Cancel creates no copy; the age is not reset here, so the dialog returns on
                    // the next periodic run.
                    _logger.LogInformation("MaakReserveKopie {Onderwerp} 1 minuut uitgesteld", omschrijving);
                }

                // copieer de tijd en optie terug uit de dialoog
                if (dialoog._Interval != interval || dialoog._Opties != dialogOpties)
                {
                    // nieuwe instellingen beschikbaar
                    interval = dialoog._Interval;
                    dialogOpties = dialoog._Opties;
                    instellingenGewijzigd = true; // geef aan dat config weggeschreven moet worden
                }
            }
            else
            {
                maakKopie = true;
            }

            if (maakKopie)
            {
                if (!overslaan)
                {
                    BEvenGeduld.Tonen(string.Format(ProjectResources.BRB0068, omschrijving));
                    kopieGemaakt = true;
                }
                // Runs after the wait screen is shown; the caller hides it again once all windows
                // have been handled.
                rk.MaakReserveKopie(overslaan);
            }

            return instellingenGewijzigd;
        }

        #endregion
    }
}
