namespace TalviNix.UI {
    /// <summary>
    ///   Een sterk getypte bron waarbinnen lokaliseerbare tekenreeksen worden opgezocht, enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door een hulpprogramma als StronglyTypedResourceBuilder
    // vanuit een .resx-bestand. Om de klasse bij te werken, bewerkt u het .resx-bestand met de
    // tool van Visual Studio om te bewerken of voert ook het ResGen-programma uit op een ander .resx-bestand
    // of de klasse opnieuw genereert met het voorgaande commandolijn.
    internal partial class ProjectResources {
        
        internal static string BRRegKey_BrinkCurDeciSeparator {
            get {
                return ResourceManager.GetString("BRRegKey_BrinkCurDeciSeparator", resourceCulture);
            }
        }
        
        internal static string BRRegKey_BrinkCurDuizSeparator {
            get {
                return ResourceManager.GetString("BRRegKey_BrinkCurDuizSeparator", resourceCulture);
            }
        }
        
        internal static string BRRegKey_BrinkNumDeciSeparator {
            get {
                return ResourceManager.GetString("BRRegKey_BrinkNumDeciSeparator", resourceCulture);
            }
        }
        
        internal static string BRRegKey_BrinkNumDuizSeparator {
            get {
                return ResourceManager.GetString("BRRegKey_BrinkNumDuizSeparator", resourceCulture);
            }
        }
        
        internal static string BRRegKey_BrinkPerDeciSeparator {
            get {
                return ResourceManager.GetString("BRRegKey_BrinkPerDeciSeparator", resourceCulture);
            }
        }
        
        internal static string BRRegKey_BrinkPerDuizSeparator {
            get {
                return ResourceManager.GetString("BRRegKey_BrinkPerDuizSeparator", resourceCulture);
            }
        }
        
        internal static string BRRegKey_DataBase_AccessConnectie {
            get {
                return ResourceManager.GetString("BRRegKey_DataBase_AccessConnectie", resourceCulture);
            }
        }
        
        internal static string BRRegKey_DataBase_Type {
            get {
                return ResourceManager.GetString("BRRegKey_DataBase_Type", resourceCulture);
            }
        }
        
        internal static string BRSpellingTitel {
            get {
                return ResourceManager.GetString("BRSpellingTitel", resourceCulture);
            }
        }
        
        internal static string BRstr_bcs0 {
            get {
                return ResourceManager.GetString("BRstr_bcs0", resourceCulture);
            }
        }
        
        internal static string BRstr_bcs1 {
            get {
                return ResourceManager.GetString("BRstr_bcs1", resourceCulture);
            }
        }
        
        internal static string BRstr_bcs2 {
            get {
                return ResourceManager.GetString("BRstr_bcs2", resourceCulture);
            }
        }
        
        internal static string BRstr_bcs3 {
            get {
                return ResourceManager.GetString("BRstr_bcs3", resourceCulture);
            }
        }
        
        internal static string BRstr_bo_subkey {
            get {
                return ResourceManager.GetString("BRstr_bo_subkey", resourceCulture);
            }
        }
        
        internal static string BRStr_DataBase_Connectie {
            get {
                return ResourceManager.GetString("BRStr_DataBase_Connectie", resourceCulture);
            }
        }
        
        internal static string BRStr_DataBase_Type_Ondersteund {
            get {
                return ResourceManager.GetString("BRStr_DataBase_Type_Ondersteund", resourceCulture);
            }
        }
        
        internal static string BRstr_opmminkol {
            get {
                return ResourceManager.GetString("BRstr_opmminkol", resourceCulture);
            }
        }
        
        internal static string BRstr_propcel {
            get {
                return ResourceManager.GetString("BRstr_propcel", resourceCulture);
            }
        }
        
        internal static string BRstr_propdbtype {
            get {
                return ResourceManager.GetString("BRstr_propdbtype", resourceCulture);
            }
        }
        
        internal static string BRstr_propkolom {
            get {
                return ResourceManager.GetString("BRstr_propkolom", resourceCulture);
            }
        }
        
        internal static string BRstr_propkop {
            get {
                return ResourceManager.GetString("BRstr_propkop", resourceCulture);
            }
        }
        
        internal static string BRstr_propopmaak {
            get {
                return ResourceManager.GetString("BRstr_propopmaak", resourceCulture);
            }
        }
        
        internal static string BRstr_proprange {
            get {
                return ResourceManager.GetString("BRstr_proprange", resourceCulture);
            }
        }
        
        internal static string BRstr_proprij {
            get {
                return ResourceManager.GetString("BRstr_proprij", resourceCulture);
            }
        }
        
        internal static string BRSubmap {
            get {
                return ResourceManager.GetString("BRSubmap", resourceCulture);
            }
        }
        
        internal static string BRSubmappen {
            get {
                return ResourceManager.GetString("BRSubmappen", resourceCulture);
            }
        }
        
        internal static string BRTegel_weergave {
            get {
                return ResourceManager.GetString("BRTegel_weergave", resourceCulture);
            }
        }
        
        internal static string BRTussenOpslagMaken {
            get {
                return ResourceManager.GetString("BRTussenOpslagMaken", resourceCulture);
            }
        }
        
        internal static string BRTussenOpslagMakenNa {
            get {
                return ResourceManager.GetString("BRTussenOpslagMakenNa", resourceCulture);
            }
        }
        
        internal static string BRTussenOpslagSluiten30Sec {
            get {
                return ResourceManager.GetString("BRTussenOpslagSluiten30Sec", resourceCulture);
            }
        }
        
        internal static string BRVoortgangsbalk {
            get {
                return ResourceManager.GetString("BRVoortgangsbalk", resourceCulture);
            }
        }
        
        internal static string BRWeetUZekerDatUDezeMapWiltVerwijderen {
            get {
                return ResourceManager.GetString("BRWeetUZekerDatUDezeMapWiltVerwijderen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Calculeren_voor_Bouw_en_Installatie {
            get {
                object obj = ResourceManager.GetObject("Calculeren_voor_Bouw_en_Installatie", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Calculeren_voor_Bouw_en_Installatie_64x64 {
            get {
                object obj = ResourceManager.GetObject("Calculeren_voor_Bouw_en_Installatie_64x64", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string CaptionNaarErp {
            get {
                return ResourceManager.GetString("CaptionNaarErp", resourceCulture);
            }
        }
        
        internal static string CategorieHernoemen {
            get {
                return ResourceManager.GetString("CategorieHernoemen", resourceCulture);
            }
        }
        
        internal static string CategoryBestand {
            get {
                return ResourceManager.GetString("CategoryBestand", resourceCulture);
            }
        }
        
        internal static string ChangeConnectionName {
            get {
                return ResourceManager.GetString("ChangeConnectionName", resourceCulture);
            }
        }
        
        internal static string ConfiguratieInitialiseren {
            get {
                return ResourceManager.GetString("ConfiguratieInitialiseren", resourceCulture);
            }
        }
        
        internal static string ConnectionNameIsEmpty {
            get {
                return ResourceManager.GetString("ConnectionNameIsEmpty", resourceCulture);
            }
        }
        
        internal static string ConnectionStringIsEmpty {
            get {
                return ResourceManager.GetString("ConnectionStringIsEmpty", resourceCulture);
            }
        }
        
        internal static string ControleerInternet {
            get {
                return ResourceManager.GetString("ControleerInternet", resourceCulture);
            }
        }
        
        internal static string CONVERSIONAPPVERSION {
            get {
                return ResourceManager.GetString("CONVERSIONAPPVERSION", resourceCulture);
            }
        }
        
        internal static string CONVERSIONFILENAME {
            get {
                return ResourceManager.GetString("CONVERSIONFILENAME", resourceCulture);
            }
        }
        
        internal static string ConversionHeader {
            get {
                return ResourceManager.GetString("ConversionHeader", resourceCulture);
            }
        }
        
        internal static string CONVERSIONLOCATION {
            get {
                return ResourceManager.GetString("CONVERSIONLOCATION", resourceCulture);
            }
        }
        
        internal static string CONVERSIONPCNAME {
            get {
                return ResourceManager.GetString("CONVERSIONPCNAME", resourceCulture);
            }
        }
        
        internal static string ConverterenDatabase {
            get {
                return ResourceManager.GetString("ConverterenDatabase", resourceCulture);
            }
        }
        
        internal static string CustomizerCaptionNieuwWordSjabloon {
            get {
                return ResourceManager.GetString("CustomizerCaptionNieuwWordSjabloon", resourceCulture);
            }
        }
        
        internal static string CustomizerCaptionWordSjabloonWijzigen {
            get {
                return ResourceManager.GetString("CustomizerCaptionWordSjabloonWijzigen", resourceCulture);
            }
        }
        
        internal static string DatabestandenDownloaden {
            get {
                return ResourceManager.GetString("DatabestandenDownloaden", resourceCulture);
            }
        }
        
        internal static string DBTypeLaden {
            get {
                return ResourceManager.GetString("DBTypeLaden", resourceCulture);
            }
        }
        
        internal static string Documenten {
            get {
                return ResourceManager.GetString("Documenten", resourceCulture);
            }
        }
        
        internal static string DocumentIsNogGeopend {
            get {
                return ResourceManager.GetString("DocumentIsNogGeopend", resourceCulture);
            }
        }
        
        internal static string DocumentObvSjabloon {
            get {
                return ResourceManager.GetString("DocumentObvSjabloon", resourceCulture);
            }
        }
        
        internal static string ExportBegrotingenNaarMap {
            get {
                return ResourceManager.GetString("ExportBegrotingenNaarMap", resourceCulture);
            }
        }
        
        internal static string ExporteerMapbegrotingen {
            get {
                return ResourceManager.GetString("ExporteerMapbegrotingen", resourceCulture);
            }
        }
        
        internal static string Exporteren_XTB {
            get {
                return ResourceManager.GetString("Exporteren_XTB", resourceCulture);
            }
        }
        
        internal static string Exporteren_XTB_Cust {
            get {
                return ResourceManager.GetString("Exporteren_XTB_Cust", resourceCulture);
            }
        }
        
        internal static string ExportGeslaagd {
            get {
                return ResourceManager.GetString("ExportGeslaagd", resourceCulture);
            }
        }
        
        internal static string GeenAndereBegrotingVoorOvernemen {
            get {
                return ResourceManager.GetString("GeenAndereBegrotingVoorOvernemen", resourceCulture);
            }
        }
        
        internal static string GeenAndereBegrotingVoorPlakken {
            get {
                return ResourceManager.GetString("GeenAndereBegrotingVoorPlakken", resourceCulture);
            }
        }
        
        internal static string GeenIxtavoDatabase {
            get {
                return ResourceManager.GetString("GeenIxtavoDatabase", resourceCulture);
            }
        }
        
        internal static string GeenLicentieSqlAfgedwongen {
            get {
                return ResourceManager.GetString("GeenLicentieSqlAfgedwongen", resourceCulture);
            }
        }
        
        internal static string GeenLicentieSqlBeheerder {
            get {
                return ResourceManager.GetString("GeenLicentieSqlBeheerder", resourceCulture);
            }
        }
        
        internal static string GeenLicentieSqlEindgebruiker {
            get {
                return ResourceManager.GetString("GeenLicentieSqlEindgebruiker", resourceCulture);
            }
        }
        
        internal static string GeenSqlVerbindingMogelijk {
            get {
                return ResourceManager.GetString("GeenSqlVerbindingMogelijk", resourceCulture);
            }
        }
        
        internal static string GeenToegangSqlAfgedwongen {
            get {
                return ResourceManager.GetString("GeenToegangSqlAfgedwongen", resourceCulture);
            }
        }
        
        internal static string GeenToegangSqlBeheerder {
            get {
                return ResourceManager.GetString("GeenToegangSqlBeheerder", resourceCulture);
            }
        }
        
        internal static string GeenToegangSqlEindgebruiker {
            get {
                return ResourceManager.GetString("GeenToegangSqlEindgebruiker", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Icon.
        /// </summary>
        internal static System.Drawing.Icon Ixtavo {
            get {
                object obj = ResourceManager.GetObject("Ixtavo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Ixtavo_logo {
            get {
                object obj = ResourceManager.GetObject("Ixtavo_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap IxtavoBV {
            get {
                object obj = ResourceManager.GetObject("IxtavoBV", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IBPlatformInstellingen {
            get {
                return ResourceManager.GetString("IBPlatformInstellingen", resourceCulture);
            }
        }
        
        internal static string Importeren {
            get {
                return ResourceManager.GetString("Importeren", resourceCulture);
            }
        }
        
        internal static string Importeren_XTB {
            get {
                return ResourceManager.GetString("Importeren_XTB", resourceCulture);
            }
        }
        
        internal static string Importeren_XTB_Cust {
            get {
                return ResourceManager.GetString("Importeren_XTB_Cust", resourceCulture);
            }
        }
        
        internal static string InitialiserenConfiguratieProviders {
            get {
                return ResourceManager.GetString("InitialiserenConfiguratieProviders", resourceCulture);
            }
        }
        
        internal static string Installatie {
            get {
                return ResourceManager.GetString("Installatie", resourceCulture);
            }
        }
        
        internal static string InstellingenIAS {
            get {
                return ResourceManager.GetString("InstellingenIAS", resourceCulture);
            }
        }
        
        internal static string InvalidConnectionName {
            get {
                return ResourceManager.GetString("InvalidConnectionName", resourceCulture);
            }
        }
        
        internal static string Invoegen {
            get {
                return ResourceManager.GetString("Invoegen", resourceCulture);
            }
        }
        
        internal static string InvoegenDocument {
            get {
                return ResourceManager.GetString("InvoegenDocument", resourceCulture);
            }
        }
        
        internal static string InvoegenDocumentObvSjabloon {
            get {
                return ResourceManager.GetString("InvoegenDocumentObvSjabloon", resourceCulture);
            }
        }
        
        internal static string InvoegenLeegDocument {
            get {
                return ResourceManager.GetString("InvoegenLeegDocument", resourceCulture);
            }
        }
        
        internal static string KanLicentieNietActiveren {
            get {
                return ResourceManager.GetString("KanLicentieNietActiveren", resourceCulture);
            }
        }
        
        internal static string KanOnbekendeVersieNietOpenen {
            get {
                return ResourceManager.GetString("KanOnbekendeVersieNietOpenen", resourceCulture);
            }
        }
        
        internal static string KBAltcode {
            get {
                return ResourceManager.GetString("KBAltcode", resourceCulture);
            }
        }
        
        internal static string KBAlternatieveCode {
            get {
                return ResourceManager.GetString("KBAlternatieveCode", resourceCulture);
            }
        }
        
        internal static string KBArbeid {
            get {
                return ResourceManager.GetString("KBArbeid", resourceCulture);
            }
        }
        
        internal static string KBBestekcode {
            get {
                return ResourceManager.GetString("KBBestekcode", resourceCulture);
            }
        }
        
        internal static string KBBOUW_Utiliteit_N {
            get {
                return ResourceManager.GetString("KBBOUW_Utiliteit_N", resourceCulture);
            }
        }
        
        internal static string KBBwcarb {
            get {
                return ResourceManager.GetString("KBBwcarb", resourceCulture);
            }
        }
        
        internal static string KBBwcmta {
            get {
                return ResourceManager.GetString("KBBwcmta", resourceCulture);
            }
        }
        
        internal static string KBBwcmte {
            get {
                return ResourceManager.GetString("KBBwcmte", resourceCulture);
            }
        }
        
        internal static string KBBwcoda {
            get {
                return ResourceManager.GetString("KBBwcoda", resourceCulture);
            }
        }
        
        internal static string KBCalculatiecode {
            get {
                return ResourceManager.GetString("KBCalculatiecode", resourceCulture);
            }
        }
        
        internal static string KBCategorie {
            get {
                return ResourceManager.GetString("KBCategorie", resourceCulture);
            }
        }
        
        internal static string KBCode {
            get {
                return ResourceManager.GetString("KBCode", resourceCulture);
            }
        }
        
        internal static string KBControleer_uw_ww {
            get {
                return ResourceManager.GetString("KBControleer_uw_ww", resourceCulture);
            }
        }
        
        internal static string KBCyclus {
            get {
                return ResourceManager.GetString("KBCyclus", resourceCulture);
            }
        }
        
        internal static string KBDatum {
            get {
                return ResourceManager.GetString("KBDatum", resourceCulture);
            }
        }
        
        internal static string KBEanCode {
            get {
                return ResourceManager.GetString("KBEanCode", resourceCulture);
            }
        }
        
        internal static string KBEhd {
            get {
                return ResourceManager.GetString("KBEhd", resourceCulture);
            }
        }
        
        internal static string KBEhd_Prijs {
            get {
                return ResourceManager.GetString("KBEhd_Prijs", resourceCulture);
            }
        }
        
        internal static string KBFout_bij_lezen_zoekbomen {
            get {
                return ResourceManager.GetString("KBFout_bij_lezen_zoekbomen", resourceCulture);
            }
        }
        
        internal static string KBFout_bij_lezen_zoekboom {
            get {
                return ResourceManager.GetString("KBFout_bij_lezen_zoekboom", resourceCulture);
            }
        }
        
        internal static string KBGebruiker {
            get {
                return ResourceManager.GetString("KBGebruiker", resourceCulture);
            }
        }
        
        internal static string KBHierarch {
            get {
                return ResourceManager.GetString("KBHierarch", resourceCulture);
            }
        }
        
        internal static string KBHvh {
            get {
                return ResourceManager.GetString("KBHvh", resourceCulture);
            }
        }
        
        internal static string KBInloggen_in_de_kb {
            get {
                return ResourceManager.GetString("KBInloggen_in_de_kb", resourceCulture);
            }
        }
        
        internal static string KBInloggen_mislukt {
            get {
                return ResourceManager.GetString("KBInloggen_mislukt", resourceCulture);
            }
        }
        
        internal static string KBItems {
            get {
                return ResourceManager.GetString("KBItems", resourceCulture);
            }
        }
        
        internal static string KBKenmerk {
            get {
                return ResourceManager.GetString("KBKenmerk", resourceCulture);
            }
        }
        
        internal static string KBKieskostenbestand {
            get {
                return ResourceManager.GetString("KBKieskostenbestand", resourceCulture);
            }
        }
        
        internal static string KBKopieer {
            get {
                return ResourceManager.GetString("KBKopieer", resourceCulture);
            }
        }
        
        internal static string KBKostenbestand {
            get {
                return ResourceManager.GetString("KBKostenbestand", resourceCulture);
            }
        }
        
        internal static string KBKostenDatabase {
            get {
                return ResourceManager.GetString("KBKostenDatabase", resourceCulture);
            }
        }
        
        internal static string KBLogin_voor {
            get {
                return ResourceManager.GetString("KBLogin_voor", resourceCulture);
            }
        }
        
        internal static string KBMateriaal {
            get {
                return ResourceManager.GetString("KBMateriaal", resourceCulture);
            }
        }
        
        internal static string KBMaterieel {
            get {
                return ResourceManager.GetString("KBMaterieel", resourceCulture);
            }
        }
        
        internal static string KBNaam {
            get {
                return ResourceManager.GetString("KBNaam", resourceCulture);
            }
        }
        
        internal static string KBNieuwbouw {
            get {
                return ResourceManager.GetString("KBNieuwbouw", resourceCulture);
            }
        }
        
        internal static string KBNorm {
            get {
                return ResourceManager.GetString("KBNorm", resourceCulture);
            }
        }
        
        internal static string KBOa {
            get {
                return ResourceManager.GetString("KBOa", resourceCulture);
            }
        }
        
        internal static string KBOmschrijving {
            get {
                return ResourceManager.GetString("KBOmschrijving", resourceCulture);
            }
        }
        
        internal static string KBOnderhoud {
            get {
                return ResourceManager.GetString("KBOnderhoud", resourceCulture);
            }
        }
        
        internal static string KBOnderhoudcode {
            get {
                return ResourceManager.GetString("KBOnderhoudcode", resourceCulture);
            }
        }
        
        internal static string KBOpmaakAlles {
            get {
                return ResourceManager.GetString("KBOpmaakAlles", resourceCulture);
            }
        }
        
        internal static string KBOpmaakBouw {
            get {
                return ResourceManager.GetString("KBOpmaakBouw", resourceCulture);
            }
        }
        
        internal static string KBOpmaakCodes {
            get {
                return ResourceManager.GetString("KBOpmaakCodes", resourceCulture);
            }
        }
        
        internal static string KBOpmaakGww {
            get {
                return ResourceManager.GetString("KBOpmaakGww", resourceCulture);
            }
        }
        
        internal static string KBPeildatum {
            get {
                return ResourceManager.GetString("KBPeildatum", resourceCulture);
            }
        }
        
        internal static string KBSelectie {
            get {
                return ResourceManager.GetString("KBSelectie", resourceCulture);
            }
        }
        
        internal static string KBStatus {
            get {
                return ResourceManager.GetString("KBStatus", resourceCulture);
            }
        }
        
        internal static string KBUHeeftNietDeJuisteModuleOmX0TeGebruiken {
            get {
                return ResourceManager.GetString("KBUHeeftNietDeJuisteModuleOmX0TeGebruiken", resourceCulture);
            }
        }
        
        internal static string KBUlc {
            get {
                return ResourceManager.GetString("KBUlc", resourceCulture);
            }
        }
        
        internal static string KBUurloon {
            get {
                return ResourceManager.GetString("KBUurloon", resourceCulture);
            }
        }
        
        internal static string KBValuta {
            get {
                return ResourceManager.GetString("KBValuta", resourceCulture);
            }
        }
        
        internal static string KBWijzigdatum {
            get {
                return ResourceManager.GetString("KBWijzigdatum", resourceCulture);
            }
        }
        
        internal static string KiesMeetstaat {
            get {
                return ResourceManager.GetString("KiesMeetstaat", resourceCulture);
            }
        }
        
        internal static string LeegDocument {
            get {
                return ResourceManager.GetString("LeegDocument", resourceCulture);
            }
        }
        
        internal static string LegeMapAlsExportBestemming {
            get {
                return ResourceManager.GetString("LegeMapAlsExportBestemming", resourceCulture);
            }
        }
        
        internal static string LicentieActiveren {
            get {
                return ResourceManager.GetString("LicentieActiveren", resourceCulture);
            }
        }
        
        internal static string LoadStyling {
            get {
                return ResourceManager.GetString("LoadStyling", resourceCulture);
            }
        }
        
        internal static string MapBestaatNiet {
            get {
                return ResourceManager.GetString("MapBestaatNiet", resourceCulture);
            }
        }
        
        internal static string MapExporterenIsKlaar {
            get {
                return ResourceManager.GetString("MapExporterenIsKlaar", resourceCulture);
            }
        }
        
        internal static string MapNietLeeg {
            get {
                return ResourceManager.GetString("MapNietLeeg", resourceCulture);
            }
        }
        
        internal static string MappenAanmaken {
            get {
                return ResourceManager.GetString("MappenAanmaken", resourceCulture);
            }
        }
        
        internal static string MNU_KLEMBORD_LEEGMAKEN {
            get {
                return ResourceManager.GetString("MNU_KLEMBORD_LEEGMAKEN", resourceCulture);
            }
        }
        
        internal static string MNU_OVERNEMENINANDEREBGR {
            get {
                return ResourceManager.GetString("MNU_OVERNEMENINANDEREBGR", resourceCulture);
            }
        }
        
        internal static string MNU_OVERNEMENINNIEUWEBGR {
            get {
                return ResourceManager.GetString("MNU_OVERNEMENINNIEUWEBGR", resourceCulture);
            }
        }
        
        internal static string MNU_START_ELEMENTNIVEAU_TONEN {
            get {
                return ResourceManager.GetString("MNU_START_ELEMENTNIVEAU_TONEN", resourceCulture);
            }
        }
        
        internal static string MNU_START_KLEMBORD_LEEGMAKEN {
            get {
                return ResourceManager.GetString("MNU_START_KLEMBORD_LEEGMAKEN", resourceCulture);
            }
        }
        
        internal static string MNU_START_OVERNEMENINANDEREBGR {
            get {
                return ResourceManager.GetString("MNU_START_OVERNEMENINANDEREBGR", resourceCulture);
            }
        }
        
        internal static string MNU_START_OVERNEMENINNIEUWEBGR {
            get {
                return ResourceManager.GetString("MNU_START_OVERNEMENINNIEUWEBGR", resourceCulture);
            }
        }
        
        internal static string NaamWijzigen {
            get {
                return ResourceManager.GetString("NaamWijzigen", resourceCulture);
            }
        }
        
        internal static string NewConnectionName {
            get {
                return ResourceManager.GetString("NewConnectionName", resourceCulture);
            }
        }
        
        internal static string NietGeautoriseerd {
            get {
                return ResourceManager.GetString("NietGeautoriseerd", resourceCulture);
            }
        }
        
        internal static string NietToegankelijkeSqlDatabase {
            get {
                return ResourceManager.GetString("NietToegankelijkeSqlDatabase", resourceCulture);
            }
        }
        
        internal static string NieuwWordSjabloon {
            get {
                return ResourceManager.GetString("NieuwWordSjabloon", resourceCulture);
            }
        }
        
        internal static string Openen {
            get {
                return ResourceManager.GetString("Openen", resourceCulture);
            }
        }
        
        internal static string OpenenWordSjabloon {
            get {
                return ResourceManager.GetString("OpenenWordSjabloon", resourceCulture);
            }
        }
        
        internal static string OpslaanAlsWordSjabloon {
            get {
                return ResourceManager.GetString("OpslaanAlsWordSjabloon", resourceCulture);
            }
        }
        
        internal static string OpslaanAlsXtbBegroting {
            get {
                return ResourceManager.GetString("OpslaanAlsXtbBegroting", resourceCulture);
            }
        }
        
        internal static string OvernemenInAndereBegroting {
            get {
                return ResourceManager.GetString("OvernemenInAndereBegroting", resourceCulture);
            }
        }
        
        internal static string OvernemenInWelkeBegroting {
            get {
                return ResourceManager.GetString("OvernemenInWelkeBegroting", resourceCulture);
            }
        }
        
        internal static string PadGeselecteerdeBegrotingLangerDan {
            get {
                return ResourceManager.GetString("PadGeselecteerdeBegrotingLangerDan", resourceCulture);
            }
        }
        
        internal static string PlakkenInAndereBegroting {
            get {
                return ResourceManager.GetString("PlakkenInAndereBegroting", resourceCulture);
            }
        }
        
        internal static string PlakkenInWelkeBegroting {
            get {
                return ResourceManager.GetString("PlakkenInWelkeBegroting", resourceCulture);
            }
        }
        
        internal static string PopupmenuStructuur {
            get {
                return ResourceManager.GetString("PopupmenuStructuur", resourceCulture);
            }
        }
        
        internal static string ProgrammaOptiesStarten {
            get {
                return ResourceManager.GetString("ProgrammaOptiesStarten", resourceCulture);
            }
        }
        
        internal static string Reservekopieen {
            get {
                return ResourceManager.GetString("Reservekopieen", resourceCulture);
            }
        }
        
        internal static string SluitenBegroting {
            get {
                return ResourceManager.GetString("SluitenBegroting", resourceCulture);
            }
        }
        
        internal static string SqlDatabaseFout {
            get {
                return ResourceManager.GetString("SqlDatabaseFout", resourceCulture);
            }
        }
        
        internal static string SqlServerToegangGeweigerd {
            get {
                return ResourceManager.GetString("SqlServerToegangGeweigerd", resourceCulture);
            }
        }
        
        internal static string StandaardIBPlatform {
            get {
                return ResourceManager.GetString("StandaardIBPlatform", resourceCulture);
            }
        }
        
        internal static string StandaardOmgeving {
            get {
                return ResourceManager.GetString("StandaardOmgeving", resourceCulture);
            }
        }
        
        internal static string StartEinde {
            get {
                return ResourceManager.GetString("StartEinde", resourceCulture);
            }
        }
        
        internal static string StartVerwachtEinde {
            get {
                return ResourceManager.GetString("StartVerwachtEinde", resourceCulture);
            }
        }
        
        internal static string StructuurDocumentInvoegen {
            get {
                return ResourceManager.GetString("StructuurDocumentInvoegen", resourceCulture);
            }
        }
        
        internal static string StructuurDocumentInvoegenPopup {
            get {
                return ResourceManager.GetString("StructuurDocumentInvoegenPopup", resourceCulture);
            }
        }
        
        internal static string StructuurDocumentNaamWijzigen {
            get {
                return ResourceManager.GetString("StructuurDocumentNaamWijzigen", resourceCulture);
            }
        }
        
        internal static string StructuurDocumentOpenen {
            get {
                return ResourceManager.GetString("StructuurDocumentOpenen", resourceCulture);
            }
        }
        
        internal static string StructuurDocumentVerwijderen {
            get {
                return ResourceManager.GetString("StructuurDocumentVerwijderen", resourceCulture);
            }
        }
        
        internal static string TechniekNederlandCalculatietijdnormen {
            get {
                return ResourceManager.GetString("TechniekNederlandCalculatietijdnormen", resourceCulture);
            }
        }
        
        internal static string TechniekNederlandTijdnormWisselen {
            get {
                return ResourceManager.GetString("TechniekNederlandTijdnormWisselen", resourceCulture);
            }
        }
        
        internal static string TimersStarten {
            get {
                return ResourceManager.GetString("TimersStarten", resourceCulture);
            }
        }
        
        internal static string Toelichting {
            get {
                return ResourceManager.GetString("Toelichting", resourceCulture);
            }
        }
        
        internal static string ToolbarsLaden {
            get {
                return ResourceManager.GetString("ToolbarsLaden", resourceCulture);
            }
        }
        
        internal static string TooltipNaarErp {
            get {
                return ResourceManager.GetString("TooltipNaarErp", resourceCulture);
            }
        }
        
        internal static string TR_Niet_van_toepassing_ {
            get {
                return ResourceManager.GetString("TR_Niet_van_toepassing_", resourceCulture);
            }
        }
        
        internal static string TRA0001 {
            get {
                return ResourceManager.GetString("TRA0001", resourceCulture);
            }
        }
        
        internal static string TRA0002 {
            get {
                return ResourceManager.GetString("TRA0002", resourceCulture);
            }
        }
        
        internal static string TRA0003 {
            get {
                return ResourceManager.GetString("TRA0003", resourceCulture);
            }
        }
        
        internal static string TRA0004 {
            get {
                return ResourceManager.GetString("TRA0004", resourceCulture);
            }
        }
        
        internal static string TRA0005 {
            get {
                return ResourceManager.GetString("TRA0005", resourceCulture);
            }
        }
        
        internal static string TRA0006 {
            get {
                return ResourceManager.GetString("TRA0006", resourceCulture);
            }
        }
        
        internal static string TRA0007 {
            get {
                return ResourceManager.GetString("TRA0007", resourceCulture);
            }
        }
        
        internal static string TRA0008 {
            get {
                return ResourceManager.GetString("TRA0008", resourceCulture);
            }
        }
        
        internal static string TRA0009 {
            get {
                return ResourceManager.GetString("TRA0009", resourceCulture);
            }
        }
        
        internal static string TRA0010 {
            get {
                return ResourceManager.GetString("TRA0010", resourceCulture);
            }
        }
        
        internal static string TRA0011 {
            get {
                return ResourceManager.GetString("TRA0011", resourceCulture);
            }
        }
        
        internal static string TRA0012 {
            get {
                return ResourceManager.GetString("TRA0012", resourceCulture);
            }
        }
        
        internal static string TRA0013 {
            get {
                return ResourceManager.GetString("TRA0013", resourceCulture);
            }
        }
        
        internal static string TRA0014 {
            get {
                return ResourceManager.GetString("TRA0014", resourceCulture);
            }
        }
        
        internal static string TRA0015 {
            get {
                return ResourceManager.GetString("TRA0015", resourceCulture);
            }
        }
        
        internal static string TRA0016 {
            get {
                return ResourceManager.GetString("TRA0016", resourceCulture);
            }
        }
        
        internal static string TRA0017 {
            get {
                return ResourceManager.GetString("TRA0017", resourceCulture);
            }
        }
        
        internal static string TRA0018 {
            get {
                return ResourceManager.GetString("TRA0018", resourceCulture);
            }
        }
        
        internal static string TRA0019 {
            get {
                return ResourceManager.GetString("TRA0019", resourceCulture);
            }
        }
        
        internal static string TRA0020 {
            get {
                return ResourceManager.GetString("TRA0020", resourceCulture);
            }
        }
        
        internal static string TRA0021 {
            get {
                return ResourceManager.GetString("TRA0021", resourceCulture);
            }
        }
        
        internal static string TRA0022 {
            get {
                return ResourceManager.GetString("TRA0022", resourceCulture);
            }
        }
        
        internal static string TRA0023 {
            get {
                return ResourceManager.GetString("TRA0023", resourceCulture);
            }
        }
        
        internal static string TRA0024 {
            get {
                return ResourceManager.GetString("TRA0024", resourceCulture);
            }
        }
    }
}
