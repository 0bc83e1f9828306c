namespace TalviNix.UI {
    internal partial class ProjectResources {

        internal static string TRAmp_Verbergen {
            get {
                return ResourceManager.GetString("TRAmp_Verbergen", resourceCulture);
            }
        }

        internal static string TRAmp_Verwijderen {
            get {
                return ResourceManager.GetString("TRAmp_Verwijderen", resourceCulture);
            }
        }

        internal static string TRAndreSrtKpplingBijRgl {
            get {
                return ResourceManager.GetString("TRAndreSrtKpplingBijRgl", resourceCulture);
            }
        }

        internal static string TRAnnuleren {
            get {
                return ResourceManager.GetString("TRAnnuleren", resourceCulture);
            }
        }

        internal static string TRApplWordtAfgesloten {
            get {
                return ResourceManager.GetString("TRApplWordtAfgesloten", resourceCulture);
            }
        }

        internal static string TRArbeid {
            get {
                return ResourceManager.GetString("TRArbeid", resourceCulture);
            }
        }

        internal static string TRARBEID_ {
            get {
                return ResourceManager.GetString("TRARBEID_", resourceCulture);
            }
        }

        internal static string TRArtikelcode {
            get {
                return ResourceManager.GetString("TRArtikelcode", resourceCulture);
            }
        }

        internal static string TRArtikelgegevensIxtavoArtikelenService {
            get {
                return ResourceManager.GetString("TRArtikelgegevensIxtavoArtikelenService", resourceCulture);
            }
        }

        internal static string TRAut_Map_Backup_begrotingen {
            get {
                return ResourceManager.GetString("TRAut_Map_Backup_begrotingen", resourceCulture);
            }
        }

        internal static string TRAut_Map_Basisbegrotingen {
            get {
                return ResourceManager.GetString("TRAut_Map_Basisbegrotingen", resourceCulture);
            }
        }

        internal static string TRAut_Map_Begrotingen {
            get {
                return ResourceManager.GetString("TRAut_Map_Begrotingen", resourceCulture);
            }
        }

        internal static string TRAut_Map_Projecten {
            get {
                return ResourceManager.GetString("TRAut_Map_Projecten", resourceCulture);
            }
        }

        internal static string TRAut_Map_Referentiebegrotingen {
            get {
                return ResourceManager.GetString("TRAut_Map_Referentiebegrotingen", resourceCulture);
            }
        }

        internal static string TRAut_Map_Reservekopiën {
            get {
                return ResourceManager.GetString("TRAut_Map_Reservekopiën", resourceCulture);
            }
        }

        internal static string TRAutorisatie {
            get {
                return ResourceManager.GetString("TRAutorisatie", resourceCulture);
            }
        }

        internal static string TRB0001 {
            get {
                return ResourceManager.GetString("TRB0001", resourceCulture);
            }
        }

        internal static string TRB0002 {
            get {
                return ResourceManager.GetString("TRB0002", resourceCulture);
            }
        }

        internal static string TRB0003 {
            get {
                return ResourceManager.GetString("TRB0003", resourceCulture);
            }
        }

        internal static string TRB0004 {
            get {
                return ResourceManager.GetString("TRB0004", resourceCulture);
            }
        }

        internal static string TRB0005 {
            get {
                return ResourceManager.GetString("TRB0005", resourceCulture);
            }
        }

        internal static string TRB0006 {
            get {
                return ResourceManager.GetString("TRB0006", resourceCulture);
            }
        }

        internal static string TRB0007 {
            get {
                return ResourceManager.GetString("TRB0007", resourceCulture);
            }
        }

        internal static string TRB0008 {
            get {
                return ResourceManager.GetString("TRB0008", resourceCulture);
            }
        }

        internal static string TRB0009 {
            get {
                return ResourceManager.GetString("TRB0009", resourceCulture);
            }
        }

        internal static string TRB0010 {
            get {
                return ResourceManager.GetString("TRB0010", resourceCulture);
            }
        }

        internal static string TRB0011 {
            get {
                return ResourceManager.GetString("TRB0011", resourceCulture);
            }
        }

        internal static string TRB0012 {
            get {
                return ResourceManager.GetString("TRB0012", resourceCulture);
            }
        }

        internal static string TRB00121 {
            get {
                return ResourceManager.GetString("TRB00121", resourceCulture);
            }
        }

        internal static string TRB001211 {
            get {
                return ResourceManager.GetString("TRB001211", resourceCulture);
            }
        }

        internal static string TRB001212 {
            get {
                return ResourceManager.GetString("TRB001212", resourceCulture);
            }
        }

        internal static string TRBedrag {
            get {
                return ResourceManager.GetString("TRBedrag", resourceCulture);
            }
        }

        internal static string TRBeeld {
            get {
                return ResourceManager.GetString("TRBeeld", resourceCulture);
            }
        }

        internal static string TRBegroting {
            get {
                return ResourceManager.GetString("TRBegroting", resourceCulture);
            }
        }

        internal static string TRbegroting_openen {
            get {
                return ResourceManager.GetString("TRbegroting_openen", resourceCulture);
            }
        }

        internal static string TRbegrotingen {
            get {
                return ResourceManager.GetString("TRbegrotingen", resourceCulture);
            }
        }

        internal static string TRBegrotingNietVerstuurd {
            get {
                return ResourceManager.GetString("TRBegrotingNietVerstuurd", resourceCulture);
            }
        }

        internal static string TRBegrotingsposten {
            get {
                return ResourceManager.GetString("TRBegrotingsposten", resourceCulture);
            }
        }

        internal static string TRBegrotingSuccesvolVerstuurd {
            get {
                return ResourceManager.GetString("TRBegrotingSuccesvolVerstuurd", resourceCulture);
            }
        }

        internal static string TRBeschikbaarheidstatus {
            get {
                return ResourceManager.GetString("TRBeschikbaarheidstatus", resourceCulture);
            }
        }

        internal static string TRBestand_is_gewijzigd {
            get {
                return ResourceManager.GetString("TRBestand_is_gewijzigd", resourceCulture);
            }
        }

        internal static string TRBezigMetAfbreken {
            get {
                return ResourceManager.GetString("TRBezigMetAfbreken", resourceCulture);
            }
        }

        internal static string TRBgrGeopendDoorGeenControle {
            get {
                return ResourceManager.GetString("TRBgrGeopendDoorGeenControle", resourceCulture);
            }
        }

        internal static string TRBgrKanNietGeopendWorden {
            get {
                return ResourceManager.GetString("TRBgrKanNietGeopendWorden", resourceCulture);
            }
        }

        internal static string TRBgrProbleemEerstControlerenRepareren {
            get {
                return ResourceManager.GetString("TRBgrProbleemEerstControlerenRepareren", resourceCulture);
            }
        }

        internal static string TRBgrVerouderdGeenControle {
            get {
                return ResourceManager.GetString("TRBgrVerouderdGeenControle", resourceCulture);
            }
        }

        internal static string TRBgrVerstoordGeenControle {
            get {
                return ResourceManager.GetString("TRBgrVerstoordGeenControle", resourceCulture);
            }
        }

        internal static string TRBIM_meetstaten {
            get {
                return ResourceManager.GetString("TRBIM_meetstaten", resourceCulture);
            }
        }

        internal static string TRBIM_meetstatenCustomizerCaption {
            get {
                return ResourceManager.GetString("TRBIM_meetstatenCustomizerCaption", resourceCulture);
            }
        }

        internal static string TRBimKoppelKnop {
            get {
                return ResourceManager.GetString("TRBimKoppelKnop", resourceCulture);
            }
        }

        internal static string TRBruto {
            get {
                return ResourceManager.GetString("TRBruto", resourceCulture);
            }
        }

        internal static string TRBrutoprijs {
            get {
                return ResourceManager.GetString("TRBrutoprijs", resourceCulture);
            }
        }

        internal static string TRBTradCodeInvoerDlg1 {
            get {
                return ResourceManager.GetString("TRBTradCodeInvoerDlg1", resourceCulture);
            }
        }

        internal static string TRBTradCodeInvoerDlg2 {
            get {
                return ResourceManager.GetString("TRBTradCodeInvoerDlg2", resourceCulture);
            }
        }

        internal static string TRBuitenDeDirecteKosten {
            get {
                return ResourceManager.GetString("TRBuitenDeDirecteKosten", resourceCulture);
            }
        }

        internal static string TRC {
            get {
                return ResourceManager.GetString("TRC", resourceCulture);
            }
        }

        internal static string TRC1 {
            get {
                return ResourceManager.GetString("TRC1", resourceCulture);
            }
        }

        internal static string TRC10 {
            get {
                return ResourceManager.GetString("TRC10", resourceCulture);
            }
        }

        internal static string TRC11 {
            get {
                return ResourceManager.GetString("TRC11", resourceCulture);
            }
        }

        internal static string TRC12 {
            get {
                return ResourceManager.GetString("TRC12", resourceCulture);
            }
        }

        internal static string TRC13 {
            get {
                return ResourceManager.GetString("TRC13", resourceCulture);
            }
        }

        internal static string TRC14 {
            get {
                return ResourceManager.GetString("TRC14", resourceCulture);
            }
        }

        internal static string TRC15 {
            get {
                return ResourceManager.GetString("TRC15", resourceCulture);
            }
        }

        internal static string TRC16 {
            get {
                return ResourceManager.GetString("TRC16", resourceCulture);
            }
        }

        internal static string TRC17 {
            get {
                return ResourceManager.GetString("TRC17", resourceCulture);
            }
        }

        internal static string TRC18 {
            get {
                return ResourceManager.GetString("TRC18", resourceCulture);
            }
        }

        internal static string TRC19 {
            get {
                return ResourceManager.GetString("TRC19", resourceCulture);
            }
        }

        internal static string TRC2 {
            get {
                return ResourceManager.GetString("TRC2", resourceCulture);
            }
        }

        internal static string TRC20 {
            get {
                return ResourceManager.GetString("TRC20", resourceCulture);
            }
        }

        internal static string TRC21 {
            get {
                return ResourceManager.GetString("TRC21", resourceCulture);
            }
        }

        internal static string TRC24 {
            get {
                return ResourceManager.GetString("TRC24", resourceCulture);
            }
        }

        internal static string TRC25 {
            get {
                return ResourceManager.GetString("TRC25", resourceCulture);
            }
        }

        internal static string TRC3 {
            get {
                return ResourceManager.GetString("TRC3", resourceCulture);
            }
        }

        internal static string TRC4 {
            get {
                return ResourceManager.GetString("TRC4", resourceCulture);
            }
        }

        internal static string TRC5 {
            get {
                return ResourceManager.GetString("TRC5", resourceCulture);
            }
        }

        internal static string TRC6 {
            get {
                return ResourceManager.GetString("TRC6", resourceCulture);
            }
        }

        internal static string TRC7 {
            get {
                return ResourceManager.GetString("TRC7", resourceCulture);
            }
        }

        internal static string TRC8 {
            get {
                return ResourceManager.GetString("TRC8", resourceCulture);
            }
        }

        internal static string TRC9 {
            get {
                return ResourceManager.GetString("TRC9", resourceCulture);
            }
        }

        internal static string TRC91 {
            get {
                return ResourceManager.GetString("TRC91", resourceCulture);
            }
        }

        internal static string TRC911 {
            get {
                return ResourceManager.GetString("TRC911", resourceCulture);
            }
        }

        internal static string TRC9110 {
            get {
                return ResourceManager.GetString("TRC9110", resourceCulture);
            }
        }

        internal static string TRC9111 {
            get {
                return ResourceManager.GetString("TRC9111", resourceCulture);
            }
        }

        internal static string TRC9112 {
            get {
                return ResourceManager.GetString("TRC9112", resourceCulture);
            }
        }

        internal static string TRC9113 {
            get {
                return ResourceManager.GetString("TRC9113", resourceCulture);
            }
        }

        internal static string TRC91131 {
            get {
                return ResourceManager.GetString("TRC91131", resourceCulture);
            }
        }

        internal static string TRC911311 {
            get {
                return ResourceManager.GetString("TRC911311", resourceCulture);
            }
        }

        internal static string TRC9113110 {
            get {
                return ResourceManager.GetString("TRC9113110", resourceCulture);
            }
        }

        internal static string TRC9113111 {
            get {
                return ResourceManager.GetString("TRC9113111", resourceCulture);
            }
        }

        internal static string TRC9113112 {
            get {
                return ResourceManager.GetString("TRC9113112", resourceCulture);
            }
        }

        internal static string TRC9113113 {
            get {
                return ResourceManager.GetString("TRC9113113", resourceCulture);
            }
        }

        internal static string TRC911312 {
            get {
                return ResourceManager.GetString("TRC911312", resourceCulture);
            }
        }

        internal static string TRC911313 {
            get {
                return ResourceManager.GetString("TRC911313", resourceCulture);
            }
        }

        internal static string TRC911314 {
            get {
                return ResourceManager.GetString("TRC911314", resourceCulture);
            }
        }

        internal static string TRC911315 {
            get {
                return ResourceManager.GetString("TRC911315", resourceCulture);
            }
        }

        internal static string TRC911316 {
            get {
                return ResourceManager.GetString("TRC911316", resourceCulture);
            }
        }

        internal static string TRC911317 {
            get {
                return ResourceManager.GetString("TRC911317", resourceCulture);
            }
        }

        internal static string TRC911318 {
            get {
                return ResourceManager.GetString("TRC911318", resourceCulture);
            }
        }

        internal static string TRC911319 {
            get {
                return ResourceManager.GetString("TRC911319", resourceCulture);
            }
        }

        internal static string TRC9113191 {
            get {
                return ResourceManager.GetString("TRC9113191", resourceCulture);
            }
        }

        internal static string TRC9113192 {
            get {
                return ResourceManager.GetString("TRC9113192", resourceCulture);
            }
        }

        internal static string TRC9113193 {
            get {
                return ResourceManager.GetString("TRC9113193", resourceCulture);
            }
        }

        internal static string TRC9113194 {
            get {
                return ResourceManager.GetString("TRC9113194", resourceCulture);
            }
        }

        internal static string TRC9113195 {
            get {
                return ResourceManager.GetString("TRC9113195", resourceCulture);
            }
        }

        internal static string TRC9113196 {
            get {
                return ResourceManager.GetString("TRC9113196", resourceCulture);
            }
        }

        internal static string TRC9113197 {
            get {
                return ResourceManager.GetString("TRC9113197", resourceCulture);
            }
        }

        internal static string TRC9113198 {
            get {
                return ResourceManager.GetString("TRC9113198", resourceCulture);
            }
        }

        internal static string TRC912 {
            get {
                return ResourceManager.GetString("TRC912", resourceCulture);
            }
        }

        internal static string TRC913 {
            get {
                return ResourceManager.GetString("TRC913", resourceCulture);
            }
        }

        internal static string TRC914 {
            get {
                return ResourceManager.GetString("TRC914", resourceCulture);
            }
        }

        internal static string TRC915 {
            get {
                return ResourceManager.GetString("TRC915", resourceCulture);
            }
        }

        internal static string TRC916 {
            get {
                return ResourceManager.GetString("TRC916", resourceCulture);
            }
        }

        internal static string TRC917 {
            get {
                return ResourceManager.GetString("TRC917", resourceCulture);
            }
        }

        internal static string TRC918 {
            get {
                return ResourceManager.GetString("TRC918", resourceCulture);
            }
        }

        internal static string TRC919 {
            get {
                return ResourceManager.GetString("TRC919", resourceCulture);
            }
        }

        internal static string TRCalculatiecode {
            get {
                return ResourceManager.GetString("TRCalculatiecode", resourceCulture);
            }
        }

        internal static string TRCanNotOpenDatabase {
            get {
                return ResourceManager.GetString("TRCanNotOpenDatabase", resourceCulture);
            }
        }

        internal static string TRCategorie {
            get {
                return ResourceManager.GetString("TRCategorie", resourceCulture);
            }
        }

        internal static string TRCATEGORIE_BEWERKEN {
            get {
                return ResourceManager.GetString("TRCATEGORIE_BEWERKEN", resourceCulture);
            }
        }

        internal static string TRCategorieInvoegen {
            get {
                return ResourceManager.GetString("TRCategorieInvoegen", resourceCulture);
            }
        }

        internal static string TRCategorieOverzicht {
            get {
                return ResourceManager.GetString("TRCategorieOverzicht", resourceCulture);
            }
        }

        internal static string TRCategorieStart {
            get {
                return ResourceManager.GetString("TRCategorieStart", resourceCulture);
            }
        }

        internal static string TRClipboardLeeg {
            get {
                return ResourceManager.GetString("TRClipboardLeeg", resourceCulture);
            }
        }

        internal static string TRCode {
            get {
                return ResourceManager.GetString("TRCode", resourceCulture);
            }
        }

        internal static string TRCode_in_begroting {
            get {
                return ResourceManager.GetString("TRCode_in_begroting", resourceCulture);
            }
        }

        internal static string TRCodelijst {
            get {
                return ResourceManager.GetString("TRCodelijst", resourceCulture);
            }
        }

        internal static string TRCodetabel {
            get {
                return ResourceManager.GetString("TRCodetabel", resourceCulture);
            }
        }

        internal static string TRCommentaar {
            get {
                return ResourceManager.GetString("TRCommentaar", resourceCulture);
            }
        }

        internal static string TRConfigureSQLButtonTitle {
            get {
                return ResourceManager.GetString("TRConfigureSQLButtonTitle", resourceCulture);
            }
        }

        internal static string TRControle {
            get {
                return ResourceManager.GetString("TRControle", resourceCulture);
            }
        }

        internal static string TRControleBegrotingenInMap {
            get {
                return ResourceManager.GetString("TRControleBegrotingenInMap", resourceCulture);
            }
        }

        internal static string TRControleBgrInMap {
            get {
                return ResourceManager.GetString("TRControleBgrInMap", resourceCulture);
            }
        }

        internal static string TRControleerInternetverbinding {
            get {
                return ResourceManager.GetString("TRControleerInternetverbinding", resourceCulture);
            }
        }

        internal static string TRControleVan {
            get {
                return ResourceManager.GetString("TRControleVan", resourceCulture);
            }
        }

        internal static string TRConversieVanCufNaarCalculeren {
            get {
                return ResourceManager.GetString("TRConversieVanCufNaarCalculeren", resourceCulture);
            }
        }

        internal static string TRConversieVanPricatNaarCalculeren {
            get {
                return ResourceManager.GetString("TRConversieVanPricatNaarCalculeren", resourceCulture);
            }
        }

        internal static string TRConversieVanPricatNaarTrad {
            get {
                return ResourceManager.GetString("TRConversieVanPricatNaarTrad", resourceCulture);
            }
        }

        internal static string TRConversieVanStabuNaarCalculeren {
            get {
                return ResourceManager.GetString("TRConversieVanStabuNaarCalculeren", resourceCulture);
            }
        }

        internal static string TRConversieVanStabuNaarTrad {
            get {
                return ResourceManager.GetString("TRConversieVanStabuNaarTrad", resourceCulture);
            }
        }

        internal static string TRConversieVanTradXmlNaarCalculeren {
            get {
                return ResourceManager.GetString("TRConversieVanTradXmlNaarCalculeren", resourceCulture);
            }
        }

        internal static string TRConversieVanTradXmlNaarTrad {
            get {
                return ResourceManager.GetString("TRConversieVanTradXmlNaarTrad", resourceCulture);
            }
        }

        internal static string TRcorrectDatabaseSettings {
            get {
                return ResourceManager.GetString("TRcorrectDatabaseSettings", resourceCulture);
            }
        }

        internal static string TRCUF_XML_formaat {
            get {
                return ResourceManager.GetString("TRCUF_XML_formaat", resourceCulture);
            }
        }

        internal static string TRCuf_Xml_naar_Trad_begroting_converteren {
            get {
                return ResourceManager.GetString("TRCuf_Xml_naar_Trad_begroting_converteren", resourceCulture);
            }
        }

        internal static string TRCyclus {
            get {
                return ResourceManager.GetString("TRCyclus", resourceCulture);
            }
        }

        internal static string TRD {
            get {
                return ResourceManager.GetString("TRD", resourceCulture);
            }
        }

        internal static string TRD0001 {
            get {
                return ResourceManager.GetString("TRD0001", resourceCulture);
            }
        }

        internal static string TRD001 {
            get {
                return ResourceManager.GetString("TRD001", resourceCulture);
            }
        }

        internal static string TRD1 {
            get {
                return ResourceManager.GetString("TRD1", resourceCulture);
            }
        }

        internal static string TRD11 {
            get {
                return ResourceManager.GetString("TRD11", resourceCulture);
            }
        }

        internal static string TRD110 {
            get {
                return ResourceManager.GetString("TRD110", resourceCulture);
            }
        }

        internal static string TRD111 {
            get {
                return ResourceManager.GetString("TRD111", resourceCulture);
            }
        }

        internal static string TRD112 {
            get {
                return ResourceManager.GetString("TRD112", resourceCulture);
            }
        }

        internal static string TRD113 {
            get {
                return ResourceManager.GetString("TRD113", resourceCulture);
            }
        }

        internal static string TRD114 {
            get {
                return ResourceManager.GetString("TRD114", resourceCulture);
            }
        }

        internal static string TRD115 {
            get {
                return ResourceManager.GetString("TRD115", resourceCulture);
            }
        }

        internal static string TRD116 {
            get {
                return ResourceManager.GetString("TRD116", resourceCulture);
            }
        }

        internal static string TRD1161 {
            get {
                return ResourceManager.GetString("TRD1161", resourceCulture);
            }
        }

        internal static string TRD11611 {
            get {
                return ResourceManager.GetString("TRD11611", resourceCulture);
            }
        }

        internal static string TRD116110 {
            get {
                return ResourceManager.GetString("TRD116110", resourceCulture);
            }
        }

        internal static string TRD116111 {
            get {
                return ResourceManager.GetString("TRD116111", resourceCulture);
            }
        }

        internal static string TRD116112 {
            get {
                return ResourceManager.GetString("TRD116112", resourceCulture);
            }
        }

        internal static string TRD116113 {
            get {
                return ResourceManager.GetString("TRD116113", resourceCulture);
            }
        }

        internal static string TRD116114 {
            get {
                return ResourceManager.GetString("TRD116114", resourceCulture);
            }
        }

        internal static string TRD11612 {
            get {
                return ResourceManager.GetString("TRD11612", resourceCulture);
            }
        }

        internal static string TRD11613 {
            get {
                return ResourceManager.GetString("TRD11613", resourceCulture);
            }
        }

        internal static string TRD11614 {
            get {
                return ResourceManager.GetString("TRD11614", resourceCulture);
            }
        }

        internal static string TRD11615 {
            get {
                return ResourceManager.GetString("TRD11615", resourceCulture);
            }
        }

        internal static string TRD11616 {
            get {
                return ResourceManager.GetString("TRD11616", resourceCulture);
            }
        }

        internal static string TRD11617 {
            get {
                return ResourceManager.GetString("TRD11617", resourceCulture);
            }
        }

        internal static string TRD11618 {
            get {
                return ResourceManager.GetString("TRD11618", resourceCulture);
            }
        }

        internal static string TRD11619 {
            get {
                return ResourceManager.GetString("TRD11619", resourceCulture);
            }
        }

        internal static string TRD12 {
            get {
                return ResourceManager.GetString("TRD12", resourceCulture);
            }
        }

        internal static string TRD1211 {
            get {
                return ResourceManager.GetString("TRD1211", resourceCulture);
            }
        }

        internal static string TRD12110 {
            get {
                return ResourceManager.GetString("TRD12110", resourceCulture);
            }
        }

        internal static string TRD12111 {
            get {
                return ResourceManager.GetString("TRD12111", resourceCulture);
            }
        }

        internal static string TRD12112 {
            get {
                return ResourceManager.GetString("TRD12112", resourceCulture);
            }
        }

        internal static string TRD12113 {
            get {
                return ResourceManager.GetString("TRD12113", resourceCulture);
            }
        }

        internal static string TRD12115 {
            get {
                return ResourceManager.GetString("TRD12115", resourceCulture);
            }
        }

        internal static string TRD12116 {
            get {
                return ResourceManager.GetString("TRD12116", resourceCulture);
            }
        }

        internal static string TRD12117 {
            get {
                return ResourceManager.GetString("TRD12117", resourceCulture);
            }
        }

        internal static string TRD12118 {
            get {
                return ResourceManager.GetString("TRD12118", resourceCulture);
            }
        }

        internal static string TRD1212 {
            get {
                return ResourceManager.GetString("TRD1212", resourceCulture);
            }
        }

        internal static string TRD1213 {
            get {
                return ResourceManager.GetString("TRD1213", resourceCulture);
            }
        }

        internal static string TRD1214 {
            get {
                return ResourceManager.GetString("TRD1214", resourceCulture);
            }
        }

        internal static string TRD1215 {
            get {
                return ResourceManager.GetString("TRD1215", resourceCulture);
            }
        }

        internal static string TRD1216 {
            get {
                return ResourceManager.GetString("TRD1216", resourceCulture);
            }
        }

        internal static string TRD1217 {
            get {
                return ResourceManager.GetString("TRD1217", resourceCulture);
            }
        }

        internal static string TRD1218 {
            get {
                return ResourceManager.GetString("TRD1218", resourceCulture);
            }
        }

        internal static string TRD1219 {
            get {
                return ResourceManager.GetString("TRD1219", resourceCulture);
            }
        }

        internal static string TRD12191 {
            get {
                return ResourceManager.GetString("TRD12191", resourceCulture);
            }
        }

        internal static string TRD121910 {
            get {
                return ResourceManager.GetString("TRD121910", resourceCulture);
            }
        }

        internal static string TRD121911 {
            get {
                return ResourceManager.GetString("TRD121911", resourceCulture);
            }
        }

        internal static string TRD121912 {
            get {
                return ResourceManager.GetString("TRD121912", resourceCulture);
            }
        }

        internal static string TRD121913 {
            get {
                return ResourceManager.GetString("TRD121913", resourceCulture);
            }
        }

        internal static string TRD121914 {
            get {
                return ResourceManager.GetString("TRD121914", resourceCulture);
            }
        }

        internal static string TRD121915 {
            get {
                return ResourceManager.GetString("TRD121915", resourceCulture);
            }
        }

        internal static string TRD121916 {
            get {
                return ResourceManager.GetString("TRD121916", resourceCulture);
            }
        }

        internal static string TRD121917 {
            get {
                return ResourceManager.GetString("TRD121917", resourceCulture);
            }
        }

        internal static string TRD121918 {
            get {
                return ResourceManager.GetString("TRD121918", resourceCulture);
            }
        }

        internal static string TRD12192 {
            get {
                return ResourceManager.GetString("TRD12192", resourceCulture);
            }
        }

        internal static string TRD12193 {
            get {
                return ResourceManager.GetString("TRD12193", resourceCulture);
            }
        }

        internal static string TRD12194 {
            get {
                return ResourceManager.GetString("TRD12194", resourceCulture);
            }
        }

        internal static string TRD12195 {
            get {
                return ResourceManager.GetString("TRD12195", resourceCulture);
            }
        }

        internal static string TRD12196 {
            get {
                return ResourceManager.GetString("TRD12196", resourceCulture);
            }
        }

        internal static string TRD12197 {
            get {
                return ResourceManager.GetString("TRD12197", resourceCulture);
            }
        }

        internal static string TRD12198 {
            get {
                return ResourceManager.GetString("TRD12198", resourceCulture);
            }
        }

        internal static string TRD12199 {
            get {
                return ResourceManager.GetString("TRD12199", resourceCulture);
            }
        }

        internal static string TRD121991 {
            get {
                return ResourceManager.GetString("TRD121991", resourceCulture);
            }
        }

        internal static string TRD1219910 {
            get {
                return ResourceManager.GetString("TRD1219910", resourceCulture);
            }
        }

        internal static string TRD1219911 {
            get {
                return ResourceManager.GetString("TRD1219911", resourceCulture);
            }
        }

        internal static string TRD1219912 {
            get {
                return ResourceManager.GetString("TRD1219912", resourceCulture);
            }
        }

        internal static string TRD121992 {
            get {
                return ResourceManager.GetString("TRD121992", resourceCulture);
            }
        }

        internal static string TRD121993 {
            get {
                return ResourceManager.GetString("TRD121993", resourceCulture);
            }
        }

        internal static string TRD121994 {
            get {
                return ResourceManager.GetString("TRD121994", resourceCulture);
            }
        }

        internal static string TRD121995 {
            get {
                return ResourceManager.GetString("TRD121995", resourceCulture);
            }
        }

        internal static string TRD121996 {
            get {
                return ResourceManager.GetString("TRD121996", resourceCulture);
            }
        }

        internal static string TRD121997 {
            get {
                return ResourceManager.GetString("TRD121997", resourceCulture);
            }
        }

        internal static string TRD121998 {
            get {
                return ResourceManager.GetString("TRD121998", resourceCulture);
            }
        }

        internal static string TRD13 {
            get {
                return ResourceManager.GetString("TRD13", resourceCulture);
            }
        }

        internal static string TRD14 {
            get {
                return ResourceManager.GetString("TRD14", resourceCulture);
            }
        }

        internal static string TRD15 {
            get {
                return ResourceManager.GetString("TRD15", resourceCulture);
            }
        }

        internal static string TRD16 {
            get {
                return ResourceManager.GetString("TRD16", resourceCulture);
            }
        }

        internal static string TRD161 {
            get {
                return ResourceManager.GetString("TRD161", resourceCulture);
            }
        }

        internal static string TRD1611 {
            get {
                return ResourceManager.GetString("TRD1611", resourceCulture);
            }
        }

        internal static string TRD16110 {
            get {
                return ResourceManager.GetString("TRD16110", resourceCulture);
            }
        }

        internal static string TRD16111 {
            get {
                return ResourceManager.GetString("TRD16111", resourceCulture);
            }
        }

        internal static string TRD16112 {
            get {
                return ResourceManager.GetString("TRD16112", resourceCulture);
            }
        }

        internal static string TRD1612 {
            get {
                return ResourceManager.GetString("TRD1612", resourceCulture);
            }
        }

        internal static string TRD1613 {
            get {
                return ResourceManager.GetString("TRD1613", resourceCulture);
            }
        }

        internal static string TRD1614 {
            get {
                return ResourceManager.GetString("TRD1614", resourceCulture);
            }
        }

        internal static string TRD1615 {
            get {
                return ResourceManager.GetString("TRD1615", resourceCulture);
            }
        }

        internal static string TRD1616 {
            get {
                return ResourceManager.GetString("TRD1616", resourceCulture);
            }
        }

        internal static string TRD1617 {
            get {
                return ResourceManager.GetString("TRD1617", resourceCulture);
            }
        }

        internal static string TRD1618 {
            get {
                return ResourceManager.GetString("TRD1618", resourceCulture);
            }
        }

        internal static string TRD16181 {
            get {
                return ResourceManager.GetString("TRD16181", resourceCulture);
            }
        }

        internal static string TRD16182 {
            get {
                return ResourceManager.GetString("TRD16182", resourceCulture);
            }
        }

        internal static string TRD16183 {
            get {
                return ResourceManager.GetString("TRD16183", resourceCulture);
            }
        }

        internal static string TRD1619 {
            get {
                return ResourceManager.GetString("TRD1619", resourceCulture);
            }
        }

        internal static string TRD16191 {
            get {
                return ResourceManager.GetString("TRD16191", resourceCulture);
            }
        }

        internal static string TRD161911 {
            get {
                return ResourceManager.GetString("TRD161911", resourceCulture);
            }
        }

        internal static string TRD1619110 {
            get {
                return ResourceManager.GetString("TRD1619110", resourceCulture);
            }
        }

        internal static string TRD1619111 {
            get {
                return ResourceManager.GetString("TRD1619111", resourceCulture);
            }
        }

        internal static string TRD1619112 {
            get {
                return ResourceManager.GetString("TRD1619112", resourceCulture);
            }
        }

        internal static string TRD1619113 {
            get {
                return ResourceManager.GetString("TRD1619113", resourceCulture);
            }
        }
    }
}
