namespace TalviNix.UI {
    internal partial class ProjectResources {

        internal static string TRTitelKlantkortingWijzigen {
            get {
                return ResourceManager.GetString("TRTitelKlantkortingWijzigen", resourceCulture);
            }
        }
        
        internal static string TRTitelLevkortingWijzigen {
            get {
                return ResourceManager.GetString("TRTitelLevkortingWijzigen", resourceCulture);
            }
        }
        
        internal static string TRToevoegen {
            get {
                return ResourceManager.GetString("TRToevoegen", resourceCulture);
            }
        }
        
        internal static string TRToevoegenArtikel {
            get {
                return ResourceManager.GetString("TRToevoegenArtikel", resourceCulture);
            }
        }
        
        internal static string TRToon {
            get {
                return ResourceManager.GetString("TRToon", resourceCulture);
            }
        }
        
        internal static string TRTotaal {
            get {
                return ResourceManager.GetString("TRTotaal", resourceCulture);
            }
        }
        
        internal static string TRTOTAAL_ {
            get {
                return ResourceManager.GetString("TRTOTAAL_", resourceCulture);
            }
        }
        
        internal static string TRTotalen {
            get {
                return ResourceManager.GetString("TRTotalen", resourceCulture);
            }
        }
        
        internal static string TRtussenopslag {
            get {
                return ResourceManager.GetString("TRtussenopslag", resourceCulture);
            }
        }
        
        internal static string TRType {
            get {
                return ResourceManager.GetString("TRType", resourceCulture);
            }
        }
        
        internal static string TRU_kunt_alleen_numerieke_kolommen_koppelen {
            get {
                return ResourceManager.GetString("TRU_kunt_alleen_numerieke_kolommen_koppelen", resourceCulture);
            }
        }
        
        internal static string TRU0001 {
            get {
                return ResourceManager.GetString("TRU0001", resourceCulture);
            }
        }
        
        internal static string TRUitloggen {
            get {
                return ResourceManager.GetString("TRUitloggen", resourceCulture);
            }
        }
        
        internal static string TRUMC {
            get {
                return ResourceManager.GetString("TRUMC", resourceCulture);
            }
        }
        
        internal static string TRUnableToConnect2SQL {
            get {
                return ResourceManager.GetString("TRUnableToConnect2SQL", resourceCulture);
            }
        }
        
        internal static string TRUnableToImportApiKey {
            get {
                return ResourceManager.GetString("TRUnableToImportApiKey", resourceCulture);
            }
        }
        
        internal static string TRUnableToImportArtikel {
            get {
                return ResourceManager.GetString("TRUnableToImportArtikel", resourceCulture);
            }
        }
        
        internal static string TRUNETO_VNI_TIJDNORMENBOEK {
            get {
                return ResourceManager.GetString("TRUNETO_VNI_TIJDNORMENBOEK", resourceCulture);
            }
        }
        
        internal static string TRUren {
            get {
                return ResourceManager.GetString("TRUren", resourceCulture);
            }
        }
        
        internal static string TRUren_wijzigbaar {
            get {
                return ResourceManager.GetString("TRUren_wijzigbaar", resourceCulture);
            }
        }
        
        internal static string TRUrl {
            get {
                return ResourceManager.GetString("TRUrl", resourceCulture);
            }
        }
        
        internal static string TRUurloon {
            get {
                return ResourceManager.GetString("TRUurloon", resourceCulture);
            }
        }
        
        internal static string TRUurlooncode {
            get {
                return ResourceManager.GetString("TRUurlooncode", resourceCulture);
            }
        }
        
        internal static string TRUurnorm {
            get {
                return ResourceManager.GetString("TRUurnorm", resourceCulture);
            }
        }
        
        internal static string TRValidateMessage {
            get {
                return ResourceManager.GetString("TRValidateMessage", resourceCulture);
            }
        }
        
        internal static string TRValuta {
            get {
                return ResourceManager.GetString("TRValuta", resourceCulture);
            }
        }
        
        internal static string TRVasteOpmaken {
            get {
                return ResourceManager.GetString("TRVasteOpmaken", resourceCulture);
            }
        }
        
        internal static string TRVerbindingmet2Dmetennietgelukt {
            get {
                return ResourceManager.GetString("TRVerbindingmet2Dmetennietgelukt", resourceCulture);
            }
        }
        
        internal static string TRVerbindingmetBIMnietgelukt {
            get {
                return ResourceManager.GetString("TRVerbindingmetBIMnietgelukt", resourceCulture);
            }
        }
        
        internal static string TRVerouderdeBasisBgr {
            get {
                return ResourceManager.GetString("TRVerouderdeBasisBgr", resourceCulture);
            }
        }
        
        internal static string TRVerrekenbarePosten {
            get {
                return ResourceManager.GetString("TRVerrekenbarePosten", resourceCulture);
            }
        }
        
        internal static string TRverstoord {
            get {
                return ResourceManager.GetString("TRverstoord", resourceCulture);
            }
        }
        
        internal static string TRVerwijderen {
            get {
                return ResourceManager.GetString("TRVerwijderen", resourceCulture);
            }
        }
        
        internal static string TRVerzendBgrNaarERP {
            get {
                return ResourceManager.GetString("TRVerzendBgrNaarERP", resourceCulture);
            }
        }
        
        internal static string TRVerzendenNaarERP {
            get {
                return ResourceManager.GetString("TRVerzendenNaarERP", resourceCulture);
            }
        }
        
        internal static string TRVoorgaandeVersieApplicatie {
            get {
                return ResourceManager.GetString("TRVoorgaandeVersieApplicatie", resourceCulture);
            }
        }
        
        internal static string TRVorig_totaal {
            get {
                return ResourceManager.GetString("TRVorig_totaal", resourceCulture);
            }
        }
        
        internal static string TRWEBBROWSER_2BA {
            get {
                return ResourceManager.GetString("TRWEBBROWSER_2BA", resourceCulture);
            }
        }
        
        internal static string TRWEBBROWSER_BIM {
            get {
                return ResourceManager.GetString("TRWEBBROWSER_BIM", resourceCulture);
            }
        }
        
        internal static string TRWEBBROWSER_KOPPELING {
            get {
                return ResourceManager.GetString("TRWEBBROWSER_KOPPELING", resourceCulture);
            }
        }
        
        internal static string TRWebviewer2_Not_installed {
            get {
                return ResourceManager.GetString("TRWebviewer2_Not_installed", resourceCulture);
            }
        }
        
        internal static string TRWebviewer2NotInstalled {
            get {
                return ResourceManager.GetString("TRWebviewer2NotInstalled", resourceCulture);
            }
        }
        
        internal static string TRwerkbegroting {
            get {
                return ResourceManager.GetString("TRwerkbegroting", resourceCulture);
            }
        }
        
        internal static string TRWindowsStandaard {
            get {
                return ResourceManager.GetString("TRWindowsStandaard", resourceCulture);
            }
        }
        
        internal static string TRWisselen {
            get {
                return ResourceManager.GetString("TRWisselen", resourceCulture);
            }
        }
        
        internal static string TRXML_bestand {
            get {
                return ResourceManager.GetString("TRXML_bestand", resourceCulture);
            }
        }
        
        internal static string TRXTBF_bestanden {
            get {
                return ResourceManager.GetString("TRXTBF_bestanden", resourceCulture);
            }
        }
        
        internal static string TRXtbf_versie {
            get {
                return ResourceManager.GetString("TRXtbf_versie", resourceCulture);
            }
        }
        
        internal static string TRZelfOpTeGevenMap {
            get {
                return ResourceManager.GetString("TRZelfOpTeGevenMap", resourceCulture);
            }
        }
        
        internal static string TRZOEKEN {
            get {
                return ResourceManager.GetString("TRZOEKEN", resourceCulture);
            }
        }
        
        internal static string VerbindingenControleren {
            get {
                return ResourceManager.GetString("VerbindingenControleren", resourceCulture);
            }
        }
        
        internal static string VerbindingsnaamBestaatAl {
            get {
                return ResourceManager.GetString("VerbindingsnaamBestaatAl", resourceCulture);
            }
        }
        
        internal static string Verwijderen {
            get {
                return ResourceManager.GetString("Verwijderen", resourceCulture);
            }
        }
        
        internal static string VerwijderenOpmaak {
            get {
                return ResourceManager.GetString("VerwijderenOpmaak", resourceCulture);
            }
        }
        
        internal static string Vrij {
            get {
                return ResourceManager.GetString("Vrij", resourceCulture);
            }
        }
        
        internal static string VrijgevenDoorApplicatiebeheerder {
            get {
                return ResourceManager.GetString("VrijgevenDoorApplicatiebeheerder", resourceCulture);
            }
        }
        
        internal static string VrijgevenNietMogelijk {
            get {
                return ResourceManager.GetString("VrijgevenNietMogelijk", resourceCulture);
            }
        }
        
        internal static string WmiFunctioneertNiet {
            get {
                return ResourceManager.GetString("WmiFunctioneertNiet", resourceCulture);
            }
        }
        
        internal static string WordDocumentenGeopend {
            get {
                return ResourceManager.GetString("WordDocumentenGeopend", resourceCulture);
            }
        }
        
        internal static string WordDocumentenOpen {
            get {
                return ResourceManager.GetString("WordDocumentenOpen", resourceCulture);
            }
        }
        
        internal static string WordSjablonen {
            get {
                return ResourceManager.GetString("WordSjablonen", resourceCulture);
            }
        }
        
        internal static string WordSjabloon {
            get {
                return ResourceManager.GetString("WordSjabloon", resourceCulture);
            }
        }
        
        internal static string WordSjabloonWijzigen {
            get {
                return ResourceManager.GetString("WordSjabloonWijzigen", resourceCulture);
            }
        }
        
        internal static string XTB_bestanden {
            get {
                return ResourceManager.GetString("XTB_bestanden", resourceCulture);
            }
        }
    }
}
