/*
 * Opens or reactivates a single digitizer window, refreshes a file-management panel by location,
 * and stores start-path settings. The digitizer window lives in the m_DigitizerForm field, so
 * repeated menu clicks reuse it. It also uses a serial port kept on BaseTerm that outlives the
 * window. When the window is first opened, it gets the active grid or tells the active child to
 * refresh its measurements. The other two methods read locations and paths through _lanraVan, and
 * RegistreerStartPad picks a different key when the MSSQL option and the default database type
 * agree.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.Data;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;
using TalviNix.Data.Kostenbestand;
using TalviNix.Data.MSSQL;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Properties;
using TalviNix.UI.LicenseModule;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using Microsoft.Extensions.Logging;
using TalviNix.Verbindingen;
using TalviNix.Data.FoxPro;
using TalviNix.UI.Beheer;
using Infragistics.Win.Misc;
using Infragistics.Win.SupportDialogs;
using Ixtavo.Configuratiebeheer;
using System.Numerics;
using Ixtavo.ErpIntegration;
using Microsoft.Extensions.DependencyInjection;
using Infragistics.Win.UltraWinDock;
using TalviNix.Configuratie;
using Microsoft.ApplicationInsights;

namespace TalviNix.UI.Programma
{
    public partial class TradClient : BClient, IDockableForm, ITradClient
    {
        public override void CmBldDigitizerClick(object sender)
        {
            try
            {
                _telemetryClient.TrackMenuItem("BClient.cm_BldDigitizer_Click");

                // Without the digit module licence the click returns silently, so no window is
                // opened and no message is shown.
                if (!_licenseProvider.HeeftModuleDigit())
                {
                    return;
                }

                // A window is created only when none exists; otherwise the else branch just
                // restores it from minimized and brings it to the front.
                if (m_DigitizerForm == null)
                {
                    Control ctrlMenu = null;
                    if (ActiveMdiChild != null)
                    {
                        ctrlMenu = ((ContainerControl)ActiveMdiChild).ActiveControl;
                    }

                    // When the active child is a BGridChild with an active grid, that grid
                    // replaces the active control as ctrlMenu, and only that case later attaches a
                    // grid to the window.
                    BGridChild currentGrid = ActiveMdiChild as BGridChild;
                    BucGrid _lclGrid = null;
                    if (currentGrid != null)
                    {
                        _lclGrid = currentGrid._ActieveGrid;
                        if (_lclGrid is not null)
                        {
                            ctrlMenu = _lclGrid;
                        }
                    }
                        
                    // The port is static on BaseTerm and is created only when it is still null, so
                    // later openings reuse the same port object.
                    BaseTerm._sSP ??= _digitInstellingen.MaakPoort();

                    // The port is opened, closed and opened again, and IsOpen only decides whether
                    // the success trace is written. IO and access errors are logged and shown as
                    // an error, but execution continues, so the window is created even when the
                    // port could not be opened.
                    try
                    {
                        if (BaseTerm._sSP != null)
                        {
                            BaseTerm._sSP.Open();
                            BaseTerm._sSP.Close();
                            BaseTerm._sSP.Open();
                            if (BaseTerm._sSP.IsOpen)
                            {
                                _logger.LogTrace("Digitizer Overzicht: Er is met succes contact met de digitizer gemaakt");
                            }
                        }
                    }
                    catch (IOException io)
                    {
                        _logger.LogExceptionWithMessage(io);
                        ToonMelding(io.Message + ": " +
                            ProjectResources.BRB0078, TraceLevel.Error
                            );
                    }
                    catch (UnauthorizedAccessException ua)
                    {
                        _logger.LogExceptionWithMessage(ua);
                        ToonMelding(ua.Message + ": " +
                            ProjectResources.BRB0078, TraceLevel.Error
                            );
                    }

                    m_DigitizerForm = new BDigitizerForm();

                    // When the static loose-menu flag is set, the menu is read into the new window
                    // before the message box is shown.
                    if (BaseTerm._sbLosMenu)
                    {
                        _digitInstellingen.LeesLosMenu(m_DigitizerForm);
                        MessageBox.Show(ProjectResources.BRB0079, "Digitizer");
                    }

                    // These delegates let the window call back into this client's DigitizerFunc
                    // and DigitizerFocus.
                    m_DigitizerForm._DigitClntDlgte = new DigitClntDlgte(DigitizerFunc);
                    m_DigitizerForm._BucDigitizerFocusDlgte = new BucDigitizerFocusDlgte(DigitizerFocus);

                    // sMsg stays empty when the window has no _BaseTerm, and then neither status
                    // bar gets a message.
                    var sMsg = string.Empty;
                    if (m_DigitizerForm._BaseTerm != null)
                    {
                        m_DigitizerForm._BaseTerm._Status = ProjectResources.BRB0080;
                        // The message combines the status just set, the X scale from Dbl2Str with
                        // 2 decimals, and the calculation and post actions as text.
                        sMsg = string.Format(ProjectResources.BRB0081,
                                            m_DigitizerForm._BaseTerm._Status,
                                            _statics.Dbl2Str(BaseTerm._sXScale, true, 2, false),
                                            m_DigitizerForm._RekenActieAlsTekst,
                                            m_DigitizerForm._PostActieAlsTekst);
                        _bucStatusbar.StatusbarMsg(sMsg);
                    }

                    m_DigitizerForm.Show();
                    if (m_DigitizerForm._BaseTerm != null)
                    {
                        // The same message goes to the window's own status bar after Show.
                        m_DigitizerForm.StatusBarMsg(sMsg, 5);
                    }

                    // A non-grid active control leaves the window without a grid and also skips
                    // the refresh. Only when there is no active control at all does an MDI child
                    // that is an IMetingenContainer refresh its measurements.
                    if (ctrlMenu != null)
                    {
                        if (_lclGrid is not null)
                            m_DigitizerForm._Grid = _lclGrid;
                    }
                    else if (ActiveMdiChild != null)
                    {
                        IMetingenContainer container = ActiveMdiChild as IMetingenContainer;
                        container?.VerversMetingen();
                    }

                    m_DigitizerForm.Closed += DigitizerForm_Closed;
                }
                else
                {
                    if (m_DigitizerForm.WindowState == FormWindowState.Minimized)
                    {
                        m_DigitizerForm.WindowState = FormWindowState.Normal;
                    }

                    m_DigitizerForm.BringToFront();
                }
            }
            catch (Exception ex)
            {
                // Any other failure in the click is logged and reported through the menu exception
                // message for the sender.
                _logger.LogExceptionWithMessage(ex);
                ToonMenuExceptionMelding(sender, ex);
            }
        }

        /// <summary>
        /// Methode om het bestandenbeheer te verversen naar aanleiding van afsluiten van
        /// wizards waarbij bestanden gewist kunnen zijn.
        /// </summary>
        /// <param name="begrotingDb">bestanden van nieuwe begroting</param>
        public void VerversBeheer(IBegrotingDb begrotingDb)
        {
            if (m_WeergaveBestanden == null)
            {
                // Beheerscherm is nog niet geopend
                return;
            }

            // The parent location is compared case-insensitively with three configured locations.
            // The first match picks the panel, and with no match weergaveFrame stays null and
            // nothing is refreshed.
            string locatie = begrotingDb.GeefParentLocatie();

            BucBeheerBestanden weergaveFrame = null;

            if (string.Equals(locatie, _lanraVan.GetLocation(ApplicationLocation.Begrotingen), StringComparison.OrdinalIgnoreCase))
            {
                weergaveFrame = m_WeergaveBestanden._Begroting;
            }
            else if (string.Equals(locatie, _lanraVan.GetLocation(ApplicationLocation.Referentiebegrotingen), StringComparison.OrdinalIgnoreCase))
            {
                weergaveFrame = m_WeergaveBestanden._Referentie;
            }
            else if (string.Equals(locatie, _lanraVan.GetLocation(ApplicationLocation.Basisbegrotingen), StringComparison.OrdinalIgnoreCase))
            {
                weergaveFrame = m_WeergaveBestanden._Basis;
            }
            
            weergaveFrame?.Verversen(true, false);
        }

        /// <summary>
        /// Registreer de padinstelling, bij MSSQL gebruik onder een aparte sleutel.
        /// Gebruikt de (geconfigureerde) Configuration.
        /// </summary>
        /// <param name="dirkey">De gewenste key uit het bestand</param>
        /// <param name="dir">De waarde</param>
        public void RegistreerStartPad(string dirkey, string dir)
        {
            // The MSSQL option is one bit of the options flags.
            bool cbrinkoptie = (_bijzonderheden._GebruikBrinkOptie & TBrinkOptie.boUseMSSQL) != 0;
            var appSettingsKey = dirkey;
            // Both the option and the default database type are needed. For example, dirkey
            // "Start" then becomes "StartMSSQL", while otherwise dirkey is used unchanged.
            if ((cbrinkoptie) && (BrinkDatabaseType.MicrosoftSqlServer == ConfiguratieHelper.DefaultDatabaseType))
            {
                appSettingsKey = string.Format("{0}{1}", dirkey, "MSSQL");
            }
            _lanraVan.Paths.SetValue(appSettingsKey, dir);
        }
    }
}
