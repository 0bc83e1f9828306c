/*
 * Handles budget file operations for the management screens: checking whether a budget exists, and
 * renaming, deleting and copying a budget given by its location. Each operation opens the budget
 * through the shared begroting factory's no-exception call, so a null result means nothing further
 * is done. The existence check and the copy close the opened budget again through
 * SluitBegrotingTenzijInGebruik. That method leaves the budget open when the client still has the
 * location open as a reference. Copying pauses periodic refreshing and the reserve copy service,
 * and turns both back on when it finishes.
 */
using System;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.Beheer
{
    public class BTradBasis : IBTradBasis
    {
        private readonly IBegrotingFactory _begrotingFactory = IoC.Resolve<IBegrotingFactory>();
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly BL.Brink.ILogboek _logboek = IoC.Resolve<BL.Brink.ILogboek>();
        private readonly ILogger<BTradBasis> _logger = IoC.ResolveLogger<BTradBasis>();
        private readonly Programma.Services.IReserveKopieService _reserveKopieService = IoC.Resolve<Programma.Services.IReserveKopieService>();

        public bool BestaatBegroting(string locatie, out string gebruiker)
        {
            // Opens read-only only to probe: the budget exists when the factory returns an
            // instance, and gebruiker comes from the same call.
            var begratingDb = _begrotingFactory.GeefBegrotingNoException(locatie, alleenLezen: true, out gebruiker);
            var result = begratingDb != null;
            if (begratingDb != null)
                SluitBegrotingTenzijInGebruik(begratingDb);

            return result;
        }

        public void HernoemBegroting(string bronBestand, string doelBestand)
        {
            BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(bronBestand);

            string gebruiker;
            var begrotingDb = _begrotingFactory.GeefBegrotingNoException(bronBestand, alleenLezen: false, out gebruiker);
            if (begrotingDb != null)
            {
                // Only the file name part goes to Hernoemen. For C:\Map\Nieuw.xtb the last
                // backslash is at 6, so the name starts at 7 and is 9 characters long, giving
                // Nieuw.xtb. Without a backslash, LastIndexOf gives -1 and the whole string is
                // used.
                var posisieLaatsteSlash = doelBestand.LastIndexOf('\\') + 1;
                var len = doelBestand.Length - posisieLaatsteSlash;
                var naam = doelBestand.Substring(posisieLaatsteSlash, len);
                begrotingDb.Hernoemen(naam, overschrijven: false);
            }
        }

        public void VerwijderBegroting(string bronBestand)
        {
            string gebruiker;
            var begrotingDb = _begrotingFactory.GeefBegrotingNoException(bronBestand, alleenLezen: true, out gebruiker);
            if (begrotingDb != null) begrotingDb.Verwijderen();
        }

        public void KopieerBegroting(string bronBestand, string doelBestand, bool overschrijf)
        {
            try
            {
                // Both background activities stay off while the copy runs. The finally block turns
                // them back on at every exit, including the early return for a missing source and
                // any exception.
                BClient.s_PeriodiekVerversen_IsAan = false;
                _reserveKopieService.IsAan = false;

                var map = IoC.Resolve<Business.Interfaces.IMap>(Configuratie.ConfiguratieHelper.DefaultDatabaseType);
                // A missing source is only written to the logboek, and no copy is attempted.
                if (!map.DocumentBestaat(bronBestand, out var meldingExists))
                {
                    _logboek.Toevoegen(bronBestand, ProjectResources.TRA0125 + BStatics.c_Spatie + bronBestand + ProjectResources.TRE21);
                    return;
                }

                // With overschrijf set, an existing target is deleted before copying.
                if (overschrijf)
                {
                    if (map.DocumentBestaat(doelBestand, out var _))
                    {
                        map.DocumentVerwijder(doelBestand);
                    }
                }
                string gebruiker;
                var begratingDb = _begrotingFactory.GeefBegrotingNoException(bronBestand, alleenLezen: true, out gebruiker);
                if (begratingDb != null)
                {
                    begratingDb.KopieerBgr(doelBestand);
                    SluitBegrotingTenzijInGebruik(begratingDb);
                }
            }
            catch (Exception exception)
            {
                // Errors are logged and shown to the user, not rethrown to the caller.
                _logger.LogExceptionWithMessage(exception);
                _client.ToonMelding(exception.Message, System.Diagnostics.TraceLevel.Error);
            }
            finally
            {
                BClient.s_PeriodiekVerversen_IsAan = true;
                _reserveKopieService.IsAan = true;
            }
        }

        /// <summary>
        /// Closes the budget and drops its location from the reference collection. If the client
        /// reports that location open as a reference, the instance is left open instead.
        /// </summary>
        private void SluitBegrotingTenzijInGebruik(IBegrotingDb begrotingDb)
        {
            var locatie = begrotingDb.GeefLocatie();
            var isInGebruik = _client.IsReferentieGeopend(locatie);
            if (!isInGebruik)
            {
                begrotingDb.Sluiten();
                BegrotingFactory.VerwijderRefBgrUitRefBgrCollectie(locatie);
            }
        }
    }
}
