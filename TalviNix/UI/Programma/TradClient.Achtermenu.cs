using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using Infragistics.Win.UltraWinToolbars;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.LicenseModule.Features;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// De handelingen achter de knoppen van het achtermenu en het lint die het hoofdvenster zelf
    /// uitvoert (TradToolBarsManager_ToolClick).
    /// </summary>
    public partial class TradClient
    {
        /// <summary>
        /// Bezig met het bewaren van gegevens in de begroting; zolang dat zo is opent het
        /// achtermenu geen ander bestand.
        /// </summary>
        private bool DbBezig { get; set; }

        /// <summary>
        /// De functies achter een tool waarvoor de licentie toegang moet geven; een tool zonder
        /// functie is altijd toegankelijk.
        /// </summary>
        private readonly Dictionary<string, Feature> m_ToolFuncties = new Dictionary<string, Feature>();

        /// <summary>
        /// Geeft de licentie geen toegang tot de functie achter de tool, dan hoort de gebruiker dat
        /// (met het verzoek contact op te nemen) en gebeurt er verder niets: true.
        /// </summary>
        private async Task<bool> ToonondersteuningsformulierValtUit(ToolClickEventArgs e)
        {
            if (!m_ToolFuncties.TryGetValue(e.Tool.Key, out var functie))
            {
                return false;
            }

            if (await IoC.Resolve<IFeatureAccessChecker>().HasAccessAsync(functie))
            {
                return false;
            }

            MessageBox.Show(this, ProjectResources.TRLicentieNodig, _applicatie.Naam, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return true;
        }

        /// <summary>
        /// Mag het achtermenu nu een bestand openen? De invoer in de actieve cel wordt eerst
        /// bewaard.
        /// </summary>
        private bool BeforeNewFile()
        {
            ActiefGridChild?.BewaarCel();
            return !DbBezig;
        }

        /// <summary>
        /// Zet het lint en het achtermenu zoals het actieve venster ze nodig heeft.
        /// </summary>
        private void ZetMenuStatus()
        {
            DbBezig = false;
            _achtermenuService.ZetAchtermenuAanUit(ActiveMdiChild, m_ActiefTradRefChild, m_ActiefTradProjectChild, m_ActiefTradBegrChild, ToolbarsManager);
            ZetModulesInMenu();
            ToonApplicatieTitel(false);
        }

        /// <summary>
        /// Opent de begroting op deze locatie (uit de lijst van het bestandenbeheer).
        /// </summary>
        private void OpenBestand(string locatie)
        {
            if (string.IsNullOrEmpty(locatie))
            {
                return;
            }

            _openBestandService.OpenTradBegroting(locatie, false);
        }

        /// <summary>
        /// Zonder lijst in het achtermenu: de gebruiker kiest de begroting waarvan hij de regels
        /// wil onderhouden.
        /// </summary>
        private void OpenOnderhoudenRegels()
        {
            CmBstOpenBegrotingClick(this);
        }

        /// <summary>
        /// Na het sluiten of openen van een venster volgen lint en titel het nieuwe actieve venster.
        /// </summary>
        private void RefChild_FormClosed()
        {
            ZetMenuStatus();
        }

        /// <summary>
        /// Het onderhoud (meerjarenonderhoud) van de regels van de actieve begroting doorrekenen.
        /// </summary>
        private void RegelsOnderhouden()
        {
            if (m_ActiefTradBegrChild == null)
            {
                ToonBackStageView(EBackStageTab.Beheer, false);
                return;
            }

            m_ActiefTradBegrChild.CmExtMJOBDoorrekenenClick(this);
        }

        private void AfsluitenProgramma()
        {
            Close();
        }

        /// <summary>
        /// De knop Nieuw naast de tabbladen toont de pagina Nieuw van het achtermenu.
        /// </summary>
        private void TradToolbarsManager_ToolClickNue(object sender, ToolClickEventArgs e, string key)
        {
            ToonBackStageView(EBackStageTab.Nieuw, false);
        }

        /// <summary>
        /// Een nieuw venster: de pagina Nieuw van het achtermenu.
        /// </summary>
        private void NieuweBestanden()
        {
            ToonBackStageView(EBackStageTab.Nieuw, false);
        }

        /// <summary>
        /// Opent een referentiebegroting (voor modellen en basisgegevens).
        /// </summary>
        private void NaarRefBestand()
        {
            CmBstOpenReferentieClick(this);
        }

        /// <summary>
        /// Sluit het venster van de actieve begroting; geforceerd zonder de vraag om op te slaan.
        /// </summary>
        private void BegrotingAfsluiten(bool geforceerd)
        {
            var child = m_ActiefTradRefChild;
            if (child == null)
            {
                return;
            }

            if (geforceerd)
            {
                child.GeforceerdAfsluiten();
            }
            else
            {
                child.Close();
            }

            RefChild_FormClosed();
        }

        /// <summary>
        /// Slaat de actieve begroting op, onder haar eigen naam of als nieuwe begroting.
        /// </summary>
        private Task TradRefChild_OpslaanBestand(Defines.OpslaanCommando commando)
        {
            switch (commando)
            {
                case Defines.OpslaanCommando.Opslaan:
                    if (!IsHetEenDemoVersie(ProjectResources.TRD))
                    {
                        ActiefGridChild?.CmBstOpslaanClick(this);
                    }
                    break;
                case Defines.OpslaanCommando.OpslaanAls:
                    m_ActiefTradRefChild?.CmBstOpaNieuweBegrotingClick(this, IsHetEenDemoVersie(ProjectResources.TRD));
                    break;
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Importeert uit het klembord in het actieve raster, of een tekst-/spreadsheetbestand als
        /// begroting.
        /// </summary>
        private Task ImporterenBestand(object sender, ToolClickEventArgs e)
        {
            if (e.Tool.Key == Defines.MenuPasteFromClipboard)
            {
                ActiefGridChild?.CmBwrSlcPlakkenClick(sender);
            }
            else
            {
                _openBestandService.OpenTekstBegroting();
            }

            return Task.CompletedTask;
        }

        /// <summary>
        /// Vervangt de actieve begroting door een geïmporteerd XTB-bestand.
        /// </summary>
        private void ToonVervangenImporterenDialoog()
        {
            _openBestandService.OpenXtbBestanden();
        }

        /// <summary>
        /// Exporteert de actieve begroting als Trad-XML (het formaat dat Orbis inleest).
        /// </summary>
        private void ExporterenInFormaatVoorOrbis()
        {
            if (m_ActiefTradRefChild == null)
            {
                return;
            }

            var map = _lanraVan.GetLocation(Configuratie.Enums.ApplicationLocation.Export) ?? string.Empty;
            m_ActiefTradRefChild.TradXmlExportClick(this, IsHetEenDemoVersie(ProjectResources.TRD121995), GeefStartPad("XmlPadXtbf", map));
        }

        /// <summary>
        /// Zet het actieve blad als tabel in het klembord, om in Excel te plakken.
        /// </summary>
        private void ExporterenContextMenu(EBestandsType bestandsType)
        {
            if (m_ActiefTradRefChild != null && bestandsType == EBestandsType.BGR)
            {
                m_ActiefTradRefChild.CmBwrKopieerBgrBladNaarExcelClick(this);
            }
            else
            {
                ActiefGridChild?.CmBstOpaASCIIBestandClick(this, IsHetEenDemoVersie(ProjectResources.TRD), Text);
            }
        }

        /// <summary>
        /// Rekent de modules van de actieve begroting opnieuw door.
        /// </summary>
        private void OmrekenModules()
        {
            m_ActiefTradBegrChild?.CmBgrDoorrekenenClick(this);
        }

        /// <summary>
        /// Toont de ERP-pakketten waarnaar de actieve begroting verzonden kan worden.
        /// </summary>
        private async Task NaarErpImporteren()
        {
            await MaakNaarErpView();
            if (TradToolBarsManager.Tools["NaarErpContainer"] is PopupControlContainerTool erp && erp.Control != null)
            {
                TradToolBarsManager.Ribbon.ApplicationMenu2010.DropDown(erp);
            }
        }
    }
}
