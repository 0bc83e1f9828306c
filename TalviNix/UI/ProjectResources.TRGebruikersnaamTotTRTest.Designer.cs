namespace TalviNix.UI {
    internal partial class ProjectResources {
        
        internal static string TRGebruikersnaam {
            get {
                return ResourceManager.GetString("TRGebruikersnaam", resourceCulture);
            }
        }
        
        internal static string TRGeen {
            get {
                return ResourceManager.GetString("TRGeen", resourceCulture);
            }
        }
        
        internal static string TRGeen2baDataOntvangen {
            get {
                return ResourceManager.GetString("TRGeen2baDataOntvangen", resourceCulture);
            }
        }
        
        internal static string TRGeenMetingKoppelenAanBgrRegel {
            get {
                return ResourceManager.GetString("TRGeenMetingKoppelenAanBgrRegel", resourceCulture);
            }
        }
        
        internal static string TRGeschattePosten {
            get {
                return ResourceManager.GetString("TRGeschattePosten", resourceCulture);
            }
        }
        
        internal static string TRgewijzigd_van {
            get {
                return ResourceManager.GetString("TRgewijzigd_van", resourceCulture);
            }
        }
        
        internal static string TRHernoem_project {
            get {
                return ResourceManager.GetString("TRHernoem_project", resourceCulture);
            }
        }
        
        internal static string TRHier_archie {
            get {
                return ResourceManager.GetString("TRHier_archie", resourceCulture);
            }
        }
        
        internal static string TRHierarchie {
            get {
                return ResourceManager.GetString("TRHierarchie", resourceCulture);
            }
        }
        
        internal static string TRHierarchieElementen {
            get {
                return ResourceManager.GetString("TRHierarchieElementen", resourceCulture);
            }
        }
        
        internal static string TRHoeveelheid {
            get {
                return ResourceManager.GetString("TRHoeveelheid", resourceCulture);
            }
        }
        
        internal static string TRHoofdmenu {
            get {
                return ResourceManager.GetString("TRHoofdmenu", resourceCulture);
            }
        }
        
        internal static string TRHoofdstuk {
            get {
                return ResourceManager.GetString("TRHoofdstuk", resourceCulture);
            }
        }
        
        internal static string TRIBAbonnementTypeKlant {
            get {
                return ResourceManager.GetString("TRIBAbonnementTypeKlant", resourceCulture);
            }
        }
        
        internal static string TRIBAbonnementTypePro {
            get {
                return ResourceManager.GetString("TRIBAbonnementTypePro", resourceCulture);
            }
        }
        
        internal static string TRIBAbonnementTypeStart {
            get {
                return ResourceManager.GetString("TRIBAbonnementTypeStart", resourceCulture);
            }
        }
        
        internal static string TRIBAbonnementVerwijderen {
            get {
                return ResourceManager.GetString("TRIBAbonnementVerwijderen", resourceCulture);
            }
        }
        
        internal static string TRIBArtikelenCaption {
            get {
                return ResourceManager.GetString("TRIBArtikelenCaption", resourceCulture);
            }
        }
        
        internal static string TRIBArtikelenCustomizerCaption {
            get {
                return ResourceManager.GetString("TRIBArtikelenCustomizerCaption", resourceCulture);
            }
        }
        
        internal static string TRIBAuthenticationError {
            get {
                return ResourceManager.GetString("TRIBAuthenticationError", resourceCulture);
            }
        }
        
        internal static string TRIxtavo_artikelen_Actualiseren {
            get {
                return ResourceManager.GetString("TRIxtavo_artikelen_Actualiseren", resourceCulture);
            }
        }
        
        internal static string TRIxtavoArtikelenService {
            get {
                return ResourceManager.GetString("TRIxtavoArtikelenService", resourceCulture);
            }
        }
        
        internal static string TRTalviNixNeedsRestart {
            get {
                return ResourceManager.GetString("TRTalviNixNeedsRestart", resourceCulture);
            }
        }
        
        internal static string TRIBPriceUpdateError {
            get {
                return ResourceManager.GetString("TRIBPriceUpdateError", resourceCulture);
            }
        }
        
        internal static string TRIBPriceZeroUpdateWarning {
            get {
                return ResourceManager.GetString("TRIBPriceZeroUpdateWarning", resourceCulture);
            }
        }
        
        internal static string TRInDeDirecteKosten {
            get {
                return ResourceManager.GetString("TRInDeDirecteKosten", resourceCulture);
            }
        }
        
        internal static string TRInhoud {
            get {
                return ResourceManager.GetString("TRInhoud", resourceCulture);
            }
        }
        
        internal static string TRIntegrationRibbonGroupCaption {
            get {
                return ResourceManager.GetString("TRIntegrationRibbonGroupCaption", resourceCulture);
            }
        }
        
        internal static string TRinvalidDatabaseSettings {
            get {
                return ResourceManager.GetString("TRinvalidDatabaseSettings", resourceCulture);
            }
        }
        
        internal static string TRK_COMMENTAAR {
            get {
                return ResourceManager.GetString("TRK_COMMENTAAR", resourceCulture);
            }
        }
        
        internal static string TRK_ELEMENTEN {
            get {
                return ResourceManager.GetString("TRK_ELEMENTEN", resourceCulture);
            }
        }
        
        internal static string TRK_KOSTENPOSTEN {
            get {
                return ResourceManager.GetString("TRK_KOSTENPOSTEN", resourceCulture);
            }
        }
        
        internal static string TRK_OPSLAGPOSTEN {
            get {
                return ResourceManager.GetString("TRK_OPSLAGPOSTEN", resourceCulture);
            }
        }
        
        internal static string TRK0001 {
            get {
                return ResourceManager.GetString("TRK0001", resourceCulture);
            }
        }
        
        internal static string TRK0002 {
            get {
                return ResourceManager.GetString("TRK0002", resourceCulture);
            }
        }
        
        internal static string TRK0003 {
            get {
                return ResourceManager.GetString("TRK0003", resourceCulture);
            }
        }
        
        internal static string TRK0004 {
            get {
                return ResourceManager.GetString("TRK0004", resourceCulture);
            }
        }
        
        internal static string TRK0005 {
            get {
                return ResourceManager.GetString("TRK0005", resourceCulture);
            }
        }
        
        internal static string TRKanGewijzigdeKoppelingNietVerwerken {
            get {
                return ResourceManager.GetString("TRKanGewijzigdeKoppelingNietVerwerken", resourceCulture);
            }
        }
        
        internal static string TRKapitalisatieOverigeParam {
            get {
                return ResourceManager.GetString("TRKapitalisatieOverigeParam", resourceCulture);
            }
        }
        
        internal static string TRKDBONLINE {
            get {
                return ResourceManager.GetString("TRKDBONLINE", resourceCulture);
            }
        }
        
        internal static string TRKDBONLINECustomizerCaption {
            get {
                return ResourceManager.GetString("TRKDBONLINECustomizerCaption", resourceCulture);
            }
        }
        
        internal static string TRKies_map {
            get {
                return ResourceManager.GetString("TRKies_map", resourceCulture);
            }
        }
        
        internal static string TRKies_valuta {
            get {
                return ResourceManager.GetString("TRKies_valuta", resourceCulture);
            }
        }
        
        internal static string TRKlantkorting {
            get {
                return ResourceManager.GetString("TRKlantkorting", resourceCulture);
            }
        }
        
        internal static string TRKltKortingVervangen {
            get {
                return ResourceManager.GetString("TRKltKortingVervangen", resourceCulture);
            }
        }
        
        internal static string TRKnippen_cellen {
            get {
                return ResourceManager.GetString("TRKnippen_cellen", resourceCulture);
            }
        }
        
        internal static string TRKnippenRijen {
            get {
                return ResourceManager.GetString("TRKnippenRijen", resourceCulture);
            }
        }
        
        internal static string TRKolom {
            get {
                return ResourceManager.GetString("TRKolom", resourceCulture);
            }
        }
        
        internal static string TRKolomnaam {
            get {
                return ResourceManager.GetString("TRKolomnaam", resourceCulture);
            }
        }
        
        internal static string TRKopieer_selectie {
            get {
                return ResourceManager.GetString("TRKopieer_selectie", resourceCulture);
            }
        }
        
        internal static string TRKopieren {
            get {
                return ResourceManager.GetString("TRKopieren", resourceCulture);
            }
        }
        
        internal static string TRKoppelen {
            get {
                return ResourceManager.GetString("TRKoppelen", resourceCulture);
            }
        }
        
        internal static string TRKoppeling_aanwezig {
            get {
                return ResourceManager.GetString("TRKoppeling_aanwezig", resourceCulture);
            }
        }
        
        internal static string TRKoppelingenGeactualiseerd {
            get {
                return ResourceManager.GetString("TRKoppelingenGeactualiseerd", resourceCulture);
            }
        }
        
        internal static string TRKoppelingenGeactualiseerdOnderlegger {
            get {
                return ResourceManager.GetString("TRKoppelingenGeactualiseerdOnderlegger", resourceCulture);
            }
        }
        
        internal static string TRKoppelingenGecontroleerd {
            get {
                return ResourceManager.GetString("TRKoppelingenGecontroleerd", resourceCulture);
            }
        }
        
        internal static string TRKoppelingenNieuweRevisie {
            get {
                return ResourceManager.GetString("TRKoppelingenNieuweRevisie", resourceCulture);
            }
        }
        
        internal static string TRKortingpercentage {
            get {
                return ResourceManager.GetString("TRKortingpercentage", resourceCulture);
            }
        }
        
        internal static string TRKortingsgroepcode {
            get {
                return ResourceManager.GetString("TRKortingsgroepcode", resourceCulture);
            }
        }
        
        internal static string TRKostenbestand {
            get {
                return ResourceManager.GetString("TRKostenbestand", resourceCulture);
            }
        }
        
        internal static string TRKostenpost {
            get {
                return ResourceManager.GetString("TRKostenpost", resourceCulture);
            }
        }
        
        internal static string TRKostenposten {
            get {
                return ResourceManager.GetString("TRKostenposten", resourceCulture);
            }
        }
        
        internal static string TRl_arbeid {
            get {
                return ResourceManager.GetString("TRl_arbeid", resourceCulture);
            }
        }
        
        internal static string TRl_materiaal {
            get {
                return ResourceManager.GetString("TRl_materiaal", resourceCulture);
            }
        }
        
        internal static string TRl_materieel {
            get {
                return ResourceManager.GetString("TRl_materieel", resourceCulture);
            }
        }
        
        internal static string TRl_onderaanneming {
            get {
                return ResourceManager.GetString("TRl_onderaanneming", resourceCulture);
            }
        }
        
        internal static string TRLANGTEKST {
            get {
                return ResourceManager.GetString("TRLANGTEKST", resourceCulture);
            }
        }
        
        internal static string TRLangtekst_aanwezig {
            get {
                return ResourceManager.GetString("TRLangtekst_aanwezig", resourceCulture);
            }
        }
        
        internal static string TRLboekAfdrukken {
            get {
                return ResourceManager.GetString("TRLboekAfdrukken", resourceCulture);
            }
        }
        
        internal static string TRLetOp {
            get {
                return ResourceManager.GetString("TRLetOp", resourceCulture);
            }
        }
        
        internal static string TRLeveranciernaam {
            get {
                return ResourceManager.GetString("TRLeveranciernaam", resourceCulture);
            }
        }
        
        internal static string TRLeverancierskorting {
            get {
                return ResourceManager.GetString("TRLeverancierskorting", resourceCulture);
            }
        }
        
        internal static string TRLevKortingVervangen {
            get {
                return ResourceManager.GetString("TRLevKortingVervangen", resourceCulture);
            }
        }
        
        internal static string TRLicentieNodig {
            get {
                return ResourceManager.GetString("TRLicentieNodig", resourceCulture);
            }
        }
        
        internal static string TRLOGBOEK {
            get {
                return ResourceManager.GetString("TRLOGBOEK", resourceCulture);
            }
        }
        
        internal static string TRLogboek1 {
            get {
                return ResourceManager.GetString("TRLogboek1", resourceCulture);
            }
        }
        
        internal static string TRLosse_kostenpost {
            get {
                return ResourceManager.GetString("TRLosse_kostenpost", resourceCulture);
            }
        }
        
        internal static string TRM0001 {
            get {
                return ResourceManager.GetString("TRM0001", resourceCulture);
            }
        }
        
        internal static string TRM0002 {
            get {
                return ResourceManager.GetString("TRM0002", resourceCulture);
            }
        }
        
        internal static string TRM0003 {
            get {
                return ResourceManager.GetString("TRM0003", resourceCulture);
            }
        }
        
        internal static string TRM0004 {
            get {
                return ResourceManager.GetString("TRM0004", resourceCulture);
            }
        }
        
        internal static string TRM0005 {
            get {
                return ResourceManager.GetString("TRM0005", resourceCulture);
            }
        }
        
        internal static string TRM0006 {
            get {
                return ResourceManager.GetString("TRM0006", resourceCulture);
            }
        }
        
        internal static string TRMapControle {
            get {
                return ResourceManager.GetString("TRMapControle", resourceCulture);
            }
        }
        
        internal static string TRMapcontroleKlaar {
            get {
                return ResourceManager.GetString("TRMapcontroleKlaar", resourceCulture);
            }
        }
        
        internal static string TRMappen {
            get {
                return ResourceManager.GetString("TRMappen", resourceCulture);
            }
        }
        
        internal static string TRMateriaal {
            get {
                return ResourceManager.GetString("TRMateriaal", resourceCulture);
            }
        }
        
        internal static string TRMATERIAAL_ {
            get {
                return ResourceManager.GetString("TRMATERIAAL_", resourceCulture);
            }
        }
        
        internal static string TRMateriaalprijs {
            get {
                return ResourceManager.GetString("TRMateriaalprijs", resourceCulture);
            }
        }
        
        internal static string TRMaterieel {
            get {
                return ResourceManager.GetString("TRMaterieel", resourceCulture);
            }
        }
        
        internal static string TRMATERIEEL_ {
            get {
                return ResourceManager.GetString("TRMATERIEEL_", resourceCulture);
            }
        }
        
        internal static string TRMaximaleNauwkeurigheid {
            get {
                return ResourceManager.GetString("TRMaximaleNauwkeurigheid", resourceCulture);
            }
        }
        
        internal static string TRMEETSTAAT {
            get {
                return ResourceManager.GetString("TRMEETSTAAT", resourceCulture);
            }
        }
        
        internal static string TRMeetstaat_aanwezig {
            get {
                return ResourceManager.GetString("TRMeetstaat_aanwezig", resourceCulture);
            }
        }
        
        internal static string TRMeetstaatkoppeling {
            get {
                return ResourceManager.GetString("TRMeetstaatkoppeling", resourceCulture);
            }
        }
        
        internal static string TRMeetstaatkoppelingenInconsistent {
            get {
                return ResourceManager.GetString("TRMeetstaatkoppelingenInconsistent", resourceCulture);
            }
        }
        
        internal static string TRMeetstaten {
            get {
                return ResourceManager.GetString("TRMeetstaten", resourceCulture);
            }
        }
        
        internal static string TRMelding01 {
            get {
                return ResourceManager.GetString("TRMelding01", resourceCulture);
            }
        }
        
        internal static string TRMelding02 {
            get {
                return ResourceManager.GetString("TRMelding02", resourceCulture);
            }
        }
        
        internal static string TRMelding03 {
            get {
                return ResourceManager.GetString("TRMelding03", resourceCulture);
            }
        }
        
        internal static string TRMelding04 {
            get {
                return ResourceManager.GetString("TRMelding04", resourceCulture);
            }
        }
        
        internal static string TRMetLicentieKanBestandNietOpenen {
            get {
                return ResourceManager.GetString("TRMetLicentieKanBestandNietOpenen", resourceCulture);
            }
        }
        
        internal static string TRMiddelen {
            get {
                return ResourceManager.GetString("TRMiddelen", resourceCulture);
            }
        }
        
        internal static string TRMIDDELENBOEK {
            get {
                return ResourceManager.GetString("TRMIDDELENBOEK", resourceCulture);
            }
        }
        
        internal static string TRMNU_BEWERKEN_IB_ACTUALISEREN {
            get {
                return ResourceManager.GetString("TRMNU_BEWERKEN_IB_ACTUALISEREN", resourceCulture);
            }
        }
        
        internal static string TRModellen {
            get {
                return ResourceManager.GetString("TRModellen", resourceCulture);
            }
        }
        
        internal static string TRnaar {
            get {
                return ResourceManager.GetString("TRnaar", resourceCulture);
            }
        }
        
        internal static string TRNaarERPVerzenden {
            get {
                return ResourceManager.GetString("TRNaarERPVerzenden", resourceCulture);
            }
        }
        
        internal static string TRNaderInTeVullen {
            get {
                return ResourceManager.GetString("TRNaderInTeVullen", resourceCulture);
            }
        }
        
        internal static string TRNetto {
            get {
                return ResourceManager.GetString("TRNetto", resourceCulture);
            }
        }
        
        internal static string TRNettoContanteWaardeOverigeParam {
            get {
                return ResourceManager.GetString("TRNettoContanteWaardeOverigeParam", resourceCulture);
            }
        }
        
        internal static string TRNettoprijs {
            get {
                return ResourceManager.GetString("TRNettoprijs", resourceCulture);
            }
        }
        
        internal static string TRNiet_standaard_uurloon_gebruikt {
            get {
                return ResourceManager.GetString("TRNiet_standaard_uurloon_gebruikt", resourceCulture);
            }
        }
        
        internal static string TRNietAangemeldmijnibisnl {
            get {
                return ResourceManager.GetString("TRNietAangemeldmijnibisnl", resourceCulture);
            }
        }
        
        internal static string TRNietKoppelbaar {
            get {
                return ResourceManager.GetString("TRNietKoppelbaar", resourceCulture);
            }
        }
        
        internal static string TRNieuw {
            get {
                return ResourceManager.GetString("TRNieuw", resourceCulture);
            }
        }
        
        internal static string TRnieuwe_begroting {
            get {
                return ResourceManager.GetString("TRnieuwe_begroting", resourceCulture);
            }
        }
        
        internal static string TRO0001 {
            get {
                return ResourceManager.GetString("TRO0001", resourceCulture);
            }
        }
        
        internal static string TRO0002 {
            get {
                return ResourceManager.GetString("TRO0002", resourceCulture);
            }
        }
        
        internal static string TRO0003 {
            get {
                return ResourceManager.GetString("TRO0003", resourceCulture);
            }
        }
        
        internal static string TRO0004 {
            get {
                return ResourceManager.GetString("TRO0004", resourceCulture);
            }
        }
        
        internal static string TRO0005 {
            get {
                return ResourceManager.GetString("TRO0005", resourceCulture);
            }
        }
        
        internal static string TROffertespiegel {
            get {
                return ResourceManager.GetString("TROffertespiegel", resourceCulture);
            }
        }
        
        internal static string TROK {
            get {
                return ResourceManager.GetString("TROK", resourceCulture);
            }
        }
        
        internal static string TROmschrijving {
            get {
                return ResourceManager.GetString("TROmschrijving", resourceCulture);
            }
        }
        
        internal static string TROnderaann {
            get {
                return ResourceManager.GetString("TROnderaann", resourceCulture);
            }
        }
        
        internal static string TRONDERAANNEMING_ {
            get {
                return ResourceManager.GetString("TRONDERAANNEMING_", resourceCulture);
            }
        }
        
        internal static string TROpenenBestand {
            get {
                return ResourceManager.GetString("TROpenenBestand", resourceCulture);
            }
        }
        
        internal static string TROpmaakcategorie {
            get {
                return ResourceManager.GetString("TROpmaakcategorie", resourceCulture);
            }
        }
        
        internal static string TROpmaakcategorieEnVasteOpmaken {
            get {
                return ResourceManager.GetString("TROpmaakcategorieEnVasteOpmaken", resourceCulture);
            }
        }
        
        internal static string TROpmaakCodelijst {
            get {
                return ResourceManager.GetString("TROpmaakCodelijst", resourceCulture);
            }
        }
        
        internal static string TROpmaaknaam {
            get {
                return ResourceManager.GetString("TROpmaaknaam", resourceCulture);
            }
        }
        
        internal static string TROpmaakRegelVenster {
            get {
                return ResourceManager.GetString("TROpmaakRegelVenster", resourceCulture);
            }
        }
        
        internal static string TROpmaakurenoverzicht {
            get {
                return ResourceManager.GetString("TROpmaakurenoverzicht", resourceCulture);
            }
        }
        
        internal static string TROpmaakValutaBegroting {
            get {
                return ResourceManager.GetString("TROpmaakValutaBegroting", resourceCulture);
            }
        }
        
        internal static string TROpmaakvalutaoverzicht {
            get {
                return ResourceManager.GetString("TROpmaakvalutaoverzicht", resourceCulture);
            }
        }
        
        internal static string TROpmaakValutaStamgegevens {
            get {
                return ResourceManager.GetString("TROpmaakValutaStamgegevens", resourceCulture);
            }
        }
        
        internal static string TROpslaan {
            get {
                return ResourceManager.GetString("TROpslaan", resourceCulture);
            }
        }
        
        internal static string TROpslag {
            get {
                return ResourceManager.GetString("TROpslag", resourceCulture);
            }
        }
        
        internal static string TROpslag_aanwezig {
            get {
                return ResourceManager.GetString("TROpslag_aanwezig", resourceCulture);
            }
        }
        
        internal static string TROpslagpost {
            get {
                return ResourceManager.GetString("TROpslagpost", resourceCulture);
            }
        }
        
        internal static string TROpstellernaam {
            get {
                return ResourceManager.GetString("TROpstellernaam", resourceCulture);
            }
        }
        
        internal static string TROverig {
            get {
                return ResourceManager.GetString("TROverig", resourceCulture);
            }
        }
        
        internal static string TROverigeElementen {
            get {
                return ResourceManager.GetString("TROverigeElementen", resourceCulture);
            }
        }
        
        internal static string TROverlegApplicatiebeheerder {
            get {
                return ResourceManager.GetString("TROverlegApplicatiebeheerder", resourceCulture);
            }
        }
        
        internal static string TRP0001 {
            get {
                return ResourceManager.GetString("TRP0001", resourceCulture);
            }
        }
        
        internal static string TRP0002 {
            get {
                return ResourceManager.GetString("TRP0002", resourceCulture);
            }
        }
        
        internal static string TRP0003 {
            get {
                return ResourceManager.GetString("TRP0003", resourceCulture);
            }
        }
        
        internal static string TRP0004 {
            get {
                return ResourceManager.GetString("TRP0004", resourceCulture);
            }
        }
        
        internal static string TRP0005 {
            get {
                return ResourceManager.GetString("TRP0005", resourceCulture);
            }
        }
        
        internal static string TRP0006 {
            get {
                return ResourceManager.GetString("TRP0006", resourceCulture);
            }
        }
        
        internal static string TRP0007 {
            get {
                return ResourceManager.GetString("TRP0007", resourceCulture);
            }
        }
        
        internal static string TRParagraaf {
            get {
                return ResourceManager.GetString("TRParagraaf", resourceCulture);
            }
        }
        
        internal static string TRPlakken {
            get {
                return ResourceManager.GetString("TRPlakken", resourceCulture);
            }
        }
        
        internal static string TRPopup_menu {
            get {
                return ResourceManager.GetString("TRPopup_menu", resourceCulture);
            }
        }
        
        internal static string TRPopupmenu {
            get {
                return ResourceManager.GetString("TRPopupmenu", resourceCulture);
            }
        }
        
        internal static string TRPositie_cursor_in_tekstveld {
            get {
                return ResourceManager.GetString("TRPositie_cursor_in_tekstveld", resourceCulture);
            }
        }
        
        internal static string TRPricat_bestanden {
            get {
                return ResourceManager.GetString("TRPricat_bestanden", resourceCulture);
            }
        }
        
        internal static string TRPricat_naar_Trad_begroting_converteren {
            get {
                return ResourceManager.GetString("TRPricat_naar_Trad_begroting_converteren", resourceCulture);
            }
        }
        
        internal static string TRPrijs_Ehd {
            get {
                return ResourceManager.GetString("TRPrijs_Ehd", resourceCulture);
            }
        }
        
        internal static string TRPrijsdatum {
            get {
                return ResourceManager.GetString("TRPrijsdatum", resourceCulture);
            }
        }
        
        internal static string TRPRIJZENBOEK {
            get {
                return ResourceManager.GetString("TRPRIJZENBOEK", resourceCulture);
            }
        }
        
        internal static string TRPrintAlsBrutoFout {
            get {
                return ResourceManager.GetString("TRPrintAlsBrutoFout", resourceCulture);
            }
        }
        
        internal static string TRPrintAlsBrutoStop {
            get {
                return ResourceManager.GetString("TRPrintAlsBrutoStop", resourceCulture);
            }
        }
        
        internal static string TRPrinter {
            get {
                return ResourceManager.GetString("TRPrinter", resourceCulture);
            }
        }
        
        internal static string TRPrintGeenOffertes {
            get {
                return ResourceManager.GetString("TRPrintGeenOffertes", resourceCulture);
            }
        }
        
        internal static string TRProbleemOpgetreden {
            get {
                return ResourceManager.GetString("TRProbleemOpgetreden", resourceCulture);
            }
        }
        
        internal static string TRProgrammaversie {
            get {
                return ResourceManager.GetString("TRProgrammaversie", resourceCulture);
            }
        }
        
        internal static string TRProject {
            get {
                return ResourceManager.GetString("TRProject", resourceCulture);
            }
        }
        
        internal static string TRR0001 {
            get {
                return ResourceManager.GetString("TRR0001", resourceCulture);
            }
        }
        
        internal static string TRRapport_toevoegen {
            get {
                return ResourceManager.GetString("TRRapport_toevoegen", resourceCulture);
            }
        }
        
        internal static string TRRapport_verwijderen {
            get {
                return ResourceManager.GetString("TRRapport_verwijderen", resourceCulture);
            }
        }
        
        internal static string TRReferentie {
            get {
                return ResourceManager.GetString("TRReferentie", resourceCulture);
            }
        }
        
        internal static string TRreferentiebegroting_openen {
            get {
                return ResourceManager.GetString("TRreferentiebegroting_openen", resourceCulture);
            }
        }
        
        internal static string TRReferentiecode {
            get {
                return ResourceManager.GetString("TRReferentiecode", resourceCulture);
            }
        }
        
        internal static string TRRegels_tellen {
            get {
                return ResourceManager.GetString("TRRegels_tellen", resourceCulture);
            }
        }
        
        internal static string TRREGELTOTALEN {
            get {
                return ResourceManager.GetString("TRREGELTOTALEN", resourceCulture);
            }
        }
        
        internal static string TRREGELVENSTER {
            get {
                return ResourceManager.GetString("TRREGELVENSTER", resourceCulture);
            }
        }
        
        internal static string TRreservekopie {
            get {
                return ResourceManager.GetString("TRreservekopie", resourceCulture);
            }
        }
        
        internal static string TRRol_Kopieren {
            get {
                return ResourceManager.GetString("TRRol_Kopieren", resourceCulture);
            }
        }
        
        internal static string TRRol_opslaan {
            get {
                return ResourceManager.GetString("TRRol_opslaan", resourceCulture);
            }
        }
        
        internal static string TRRol_toevoegen {
            get {
                return ResourceManager.GetString("TRRol_toevoegen", resourceCulture);
            }
        }
        
        internal static string TRRol_verwijderen {
            get {
                return ResourceManager.GetString("TRRol_verwijderen", resourceCulture);
            }
        }
        
        internal static string TRScenario_Cyclus {
            get {
                return ResourceManager.GetString("TRScenario_Cyclus", resourceCulture);
            }
        }
        
        internal static string TRSelecteer_XML_bestand {
            get {
                return ResourceManager.GetString("TRSelecteer_XML_bestand", resourceCulture);
            }
        }
        
        internal static string TRSelecteer_XML_bestand1 {
            get {
                return ResourceManager.GetString("TRSelecteer_XML_bestand1", resourceCulture);
            }
        }
        
        internal static string TRSjabloon {
            get {
                return ResourceManager.GetString("TRSjabloon", resourceCulture);
            }
        }
        
        internal static string TRSort0 {
            get {
                return ResourceManager.GetString("TRSort0", resourceCulture);
            }
        }
        
        internal static string TRSort1 {
            get {
                return ResourceManager.GetString("TRSort1", resourceCulture);
            }
        }
        
        internal static string TRSort2 {
            get {
                return ResourceManager.GetString("TRSort2", resourceCulture);
            }
        }
        
        internal static string TRSortN {
            get {
                return ResourceManager.GetString("TRSortN", resourceCulture);
            }
        }
        
        internal static string TRStaart {
            get {
                return ResourceManager.GetString("TRStaart", resourceCulture);
            }
        }
        
        internal static string TRStandaard {
            get {
                return ResourceManager.GetString("TRStandaard", resourceCulture);
            }
        }
        
        internal static string TRStandaard_uurloon {
            get {
                return ResourceManager.GetString("TRStandaard_uurloon", resourceCulture);
            }
        }
        
        internal static string TRStartActualiseren {
            get {
                return ResourceManager.GetString("TRStartActualiseren", resourceCulture);
            }
        }
        
        internal static string TRStelposten {
            get {
                return ResourceManager.GetString("TRStelposten", resourceCulture);
            }
        }
        
        internal static string TRStk {
            get {
                return ResourceManager.GetString("TRStk", resourceCulture);
            }
        }
        
        internal static string TRStkSubElt {
            get {
                return ResourceManager.GetString("TRStkSubElt", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_copy1 {
            get {
                return ResourceManager.GetString("TRstr_pl_copy1", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_copy2 {
            get {
                return ResourceManager.GetString("TRstr_pl_copy2", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_copy3 {
            get {
                return ResourceManager.GetString("TRstr_pl_copy3", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_filter0 {
            get {
                return ResourceManager.GetString("TRstr_pl_filter0", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_filter1 {
            get {
                return ResourceManager.GetString("TRstr_pl_filter1", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_filter2 {
            get {
                return ResourceManager.GetString("TRstr_pl_filter2", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_filter3 {
            get {
                return ResourceManager.GetString("TRstr_pl_filter3", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_locatie {
            get {
                return ResourceManager.GetString("TRstr_pl_locatie", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_sortkolom {
            get {
                return ResourceManager.GetString("TRstr_pl_sortkolom", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_sortorder {
            get {
                return ResourceManager.GetString("TRstr_pl_sortorder", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_subkey {
            get {
                return ResourceManager.GetString("TRstr_pl_subkey", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_zoek1 {
            get {
                return ResourceManager.GetString("TRstr_pl_zoek1", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_zoek2 {
            get {
                return ResourceManager.GetString("TRstr_pl_zoek2", resourceCulture);
            }
        }
        
        internal static string TRstr_pl_zoek3 {
            get {
                return ResourceManager.GetString("TRstr_pl_zoek3", resourceCulture);
            }
        }
        
        internal static string TRStructuur {
            get {
                return ResourceManager.GetString("TRStructuur", resourceCulture);
            }
        }
        
        internal static string TRStuurcode {
            get {
                return ResourceManager.GetString("TRStuurcode", resourceCulture);
            }
        }
        
        internal static string TRStuurcodeAfgekort {
            get {
                return ResourceManager.GetString("TRStuurcodeAfgekort", resourceCulture);
            }
        }
        
        internal static string TRSubhoofdstuk {
            get {
                return ResourceManager.GetString("TRSubhoofdstuk", resourceCulture);
            }
        }
        
        internal static string TRSubtotaal {
            get {
                return ResourceManager.GetString("TRSubtotaal", resourceCulture);
            }
        }
        
        internal static string TRSV0001 {
            get {
                return ResourceManager.GetString("TRSV0001", resourceCulture);
            }
        }
        
        internal static string TRSV0002 {
            get {
                return ResourceManager.GetString("TRSV0002", resourceCulture);
            }
        }
        
        internal static string TRSV0003 {
            get {
                return ResourceManager.GetString("TRSV0003", resourceCulture);
            }
        }
        
        internal static string TRTekstbestanden {
            get {
                return ResourceManager.GetString("TRTekstbestanden", resourceCulture);
            }
        }
        
        internal static string TRTestSQLConnectie {
            get {
                return ResourceManager.GetString("TRTestSQLConnectie", resourceCulture);
            }
        }
    }
}
