namespace TalviNix.UI {
    internal partial class ProjectResources {
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op &quot;Bestand niet gevonden: {0}&quot;.
        /// </summary>
        internal static string BRB0126 {
            get {
                return ResourceManager.GetString("BRB0126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0127 {
            get {
                return ResourceManager.GetString("BRB0127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0128 {
            get {
                return ResourceManager.GetString("BRB0128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0129 {
            get {
                return ResourceManager.GetString("BRB0129", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand {0} bestaat niet..
        /// </summary>
        internal static string BRB0130 {
            get {
                return ResourceManager.GetString("BRB0130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld kostenbedrag is niet gevuld.
        /// </summary>
        internal static string BRB0131 {
            get {
                return ResourceManager.GetString("BRB0131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld winstbedrag is niet gevuld.
        /// </summary>
        internal static string BRB0132 {
            get {
                return ResourceManager.GetString("BRB0132", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld kostenpercentage is niet gevuld.
        /// </summary>
        internal static string BRB0133 {
            get {
                return ResourceManager.GetString("BRB0133", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld winstpercentage is niet gevuld.
        /// </summary>
        internal static string BRB0134 {
            get {
                return ResourceManager.GetString("BRB0134", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld verkoopprijs incl is niet gevuld.
        /// </summary>
        internal static string BRB0135 {
            get {
                return ResourceManager.GetString("BRB0135", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld artikelbruto (cat./net.) is niet gevuld.
        /// </summary>
        internal static string BRB0136 {
            get {
                return ResourceManager.GetString("BRB0136", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De genoemde levering komt niet voor in de database.
        /// </summary>
        internal static string BRB0137 {
            get {
                return ResourceManager.GetString("BRB0137", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld kostenbedrag is niet gewijzigd..
        /// </summary>
        internal static string BRB0138 {
            get {
                return ResourceManager.GetString("BRB0138", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld winstbedrag is niet gewijzigd.
        /// </summary>
        internal static string BRB0139 {
            get {
                return ResourceManager.GetString("BRB0139", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld kostenpercentage is niet gewijzigd.
        /// </summary>
        internal static string BRB0140 {
            get {
                return ResourceManager.GetString("BRB0140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld winstpercentage is niet gewijzigd..
        /// </summary>
        internal static string BRB0141 {
            get {
                return ResourceManager.GetString("BRB0141", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld verkoopprijs incl is niet gewijzigd..
        /// </summary>
        internal static string BRB0142 {
            get {
                return ResourceManager.GetString("BRB0142", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld artikelbruto (cat./net.) is niet gewijzigd..
        /// </summary>
        internal static string BRB0143 {
            get {
                return ResourceManager.GetString("BRB0143", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De artikelen konden niet worden herkend als text, xls, asc, txt.
        /// </summary>
        internal static string BRB0144 {
            get {
                return ResourceManager.GetString("BRB0144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand is wellicht een tekstbestand. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0145 {
            get {
                return ResourceManager.GetString("BRB0145", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat ongeldige data. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0146 {
            get {
                return ResourceManager.GetString("BRB0146", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat dubbele regels. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0147 {
            get {
                return ResourceManager.GetString("BRB0147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen of ongeldige informatie. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0148 {
            get {
                return ResourceManager.GetString("BRB0148", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen geldige transactiestatus. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0149 {
            get {
                return ResourceManager.GetString("BRB0149", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen of een ongeldig specificienummer. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0150 {
            get {
                return ResourceManager.GetString("BRB0150", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen of een ongeldige artikelcode. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0151 {
            get {
                return ResourceManager.GetString("BRB0151", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen of een ongeldig artikelsoortcode. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0152 {
            get {
                return ResourceManager.GetString("BRB0152", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen geldige groothandelscode. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0153 {
            get {
                return ResourceManager.GetString("BRB0153", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen geldige prijscatgorie. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0154 {
            get {
                return ResourceManager.GetString("BRB0154", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen of ongeldige geldigheidsdatum. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0155 {
            get {
                return ResourceManager.GetString("BRB0155", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen of ongeldige verwerkingsdatum. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0156 {
            get {
                return ResourceManager.GetString("BRB0156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat géén of een ongeldige valuta. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0157 {
            get {
                return ResourceManager.GetString("BRB0157", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand bevat geen positie. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0158 {
            get {
                return ResourceManager.GetString("BRB0158", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het record code is niet van het juiste type. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0159 {
            get {
                return ResourceManager.GetString("BRB0159", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand is ongeldig. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0160 {
            get {
                return ResourceManager.GetString("BRB0160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op  artikelen zijn ingelezen.\r\n\r\nEr zijn dubbele prijzen aangetroffen:\r\n\r\n {0}.
        ///
        ///Kies OK om te doorgaan met het importeren. Uitvoer wordt getoond in venster Berichten.
        ///
        ///Kies Nee om te annuleren..
        /// </summary>
        internal static string BRB0161 {
            get {
                return ResourceManager.GetString("BRB0161", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op 
        ///{0} artikelen zijn overgezet...
        ///.
        /// </summary>
        internal static string BRB0162 {
            get {
                return ResourceManager.GetString("BRB0162", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op 
        ///{0} prijzen zijn ingelezen...
        ///.
        /// </summary>
        internal static string BRB0163 {
            get {
                return ResourceManager.GetString("BRB0163", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op 
        ///{0} cataloguskortingen en verkoopcondities zijn ingelezen...
        ///.
        /// </summary>
        internal static string BRB0164 {
            get {
                return ResourceManager.GetString("BRB0164", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op  artikelen zijn ingelezen.\r\n\r\nEr zijn dubbele prijzen aangetroffen:\r\n\r\n {0}.
        ///
        ///Grofweg gelijke artikelen zijn overgeslagen!.
        /// </summary>
        internal static string BRB0165 {
            get {
                return ResourceManager.GetString("BRB0165", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op  
        ///{0} artikelen geverifieerd...
        ///.
        /// </summary>
        internal static string BRB0166 {
            get {
                return ResourceManager.GetString("BRB0166", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op  
        ///{0} prijzen verwerkt...
        ///.
        /// </summary>
        internal static string BRB0168 {
            get {
                return ResourceManager.GetString("BRB0168", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit bestand is eerder geimporteerd..
        /// </summary>
        internal static string BRB0169 {
            get {
                return ResourceManager.GetString("BRB0169", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit bestand is al ingelezen. Toch doorgaan met inlezen?.
        /// </summary>
        internal static string BRB0170 {
            get {
                return ResourceManager.GetString("BRB0170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het geselecteerde bestand is geimporteerd..
        /// </summary>
        internal static string BRB0171 {
            get {
                return ResourceManager.GetString("BRB0171", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0172 {
            get {
                return ResourceManager.GetString("BRB0172", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld prijsgroep (Eigen B) bevat een niet toegelaten waarde.
        /// </summary>
        internal static string BRB0173 {
            get {
                return ResourceManager.GetString("BRB0173", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0174 {
            get {
                return ResourceManager.GetString("BRB0174", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand {0} kan niet worden geïmporteerd..
        /// </summary>
        internal static string BRB0175 {
            get {
                return ResourceManager.GetString("BRB0175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand kan niet worden geimporteerd..
        /// </summary>
        internal static string BRB0176 {
            get {
                return ResourceManager.GetString("BRB0176", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0177 {
            get {
                return ResourceManager.GetString("BRB0177", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er kan niet worden gefilterd op deze grootboekrekening..
        /// </summary>
        internal static string BRB0178 {
            get {
                return ResourceManager.GetString("BRB0178", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0179 {
            get {
                return ResourceManager.GetString("BRB0179", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Deze ordernummer komt niet meer voor in de database..
        /// </summary>
        internal static string BRB0180 {
            get {
                return ResourceManager.GetString("BRB0180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Deze specificatiecode komt niet meer voor in de database..
        /// </summary>
        internal static string BRB0181 {
            get {
                return ResourceManager.GetString("BRB0181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Bestand file lock error: {0}.
        /// </summary>
        internal static string BRB0182 {
            get {
                return ResourceManager.GetString("BRB0182", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het geselecteerde artikel is al toegewezen aan een bestelling. Het artikel kan daarom niet vervangen worden!.
        /// </summary>
        internal static string BRB0183 {
            get {
                return ResourceManager.GetString("BRB0183", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het geselecteerde product is al toegevoegd aan de winkelwagen..
        /// </summary>
        internal static string BRB0184 {
            get {
                return ResourceManager.GetString("BRB0184", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Algemene fout.
        /// </summary>
        internal static string BRB0185 {
            get {
                return ResourceManager.GetString("BRB0185", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Algemene waarschuwing.
        /// </summary>
        internal static string BRB0186 {
            get {
                return ResourceManager.GetString("BRB0186", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Geen rekenartikel toegewezen in Paswoordenbeheer! Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0187 {
            get {
                return ResourceManager.GetString("BRB0187", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Selecteer eerst de te vervangen artikelregel. o.
        /// </summary>
        internal static string BRB0188 {
            get {
                return ResourceManager.GetString("BRB0188", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op  en  voor artikelen onder de inkoopbuitenstand\r\n.
        /// </summary>
        internal static string BRB0189 {
            get {
                return ResourceManager.GetString("BRB0189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is een artikel van soort planbaar. Uitwisselen van aantal instapstapel niet mogelijk!!.
        /// </summary>
        internal static string BRB0190 {
            get {
                return ResourceManager.GetString("BRB0190", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op  en\rRekening Courant Krediet ontbreekt voor artikel {0}/{1}..
        /// </summary>
        internal static string BRB0191 {
            get {
                return ResourceManager.GetString("BRB0191", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Let op! Het geselecteerde artikel heeft minimale afname. Er wordt automatisch een regel toegevoegd met minimale afname..
        /// </summary>
        internal static string BRB0192 {
            get {
                return ResourceManager.GetString("BRB0192", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het opgegeven percentage is te hoog. Maximum is 100%.
        /// </summary>
        internal static string BRB0193 {
            get {
                return ResourceManager.GetString("BRB0193", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Voer eerst de percentages In.
        /// </summary>
        internal static string BRB0194 {
            get {
                return ResourceManager.GetString("BRB0194", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het kostenpercentage is hoger dan het winstpercentage..
        /// </summary>
        internal static string BRB0195 {
            get {
                return ResourceManager.GetString("BRB0195", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De geselecteerde cotactpersoon of leveringsadres bestaat niet meer! Selecteer eventueel andere gegevens..
        /// </summary>
        internal static string BRB0196 {
            get {
                return ResourceManager.GetString("BRB0196", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Geen regels gevonden in de rekenfaktuur..
        /// </summary>
        internal static string BRB0197 {
            get {
                return ResourceManager.GetString("BRB0197", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Oeps... Er is een fout opgetreden! Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0198 {
            get {
                return ResourceManager.GetString("BRB0198", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Onjuiste gegevens ingevuld!. 
        ///Vul een faktuurkop-data in gelijk aan de rekenfaktuurdata..
        /// </summary>
        internal static string BRB0199 {
            get {
                return ResourceManager.GetString("BRB0199", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Los eerst de meldingen op in het specificatiescherm..
        /// </summary>
        internal static string BRB0200 {
            get {
                return ResourceManager.GetString("BRB0200", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is gereserveerd of planbaar. Uitwisselen van aantal instapstapel niet mogelijk!!.
        /// </summary>
        internal static string BRB0201 {
            get {
                return ResourceManager.GetString("BRB0201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is gereserveerd. Er wordt een informatiemelding in de specificatie geplaatst..
        /// </summary>
        internal static string BRB0202 {
            get {
                return ResourceManager.GetString("BRB0202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er is al een artikel voor verpakken aanwezig. Alleen een verpakartikel mogelijk..
        /// </summary>
        internal static string BRB0203 {
            get {
                return ResourceManager.GetString("BRB0203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is al toegevoegd met prognose met prioriteit {0} {1}.
        /// </summary>
        internal static string BRB0204 {
            get {
                return ResourceManager.GetString("BRB0204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is gereserveerd. Er wordt een informatiemelding in de specificatie geplaatst.
        /// </summary>
        internal static string BRB0205 {
            get {
                return ResourceManager.GetString("BRB0205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Door de wijziging bevat deze regel een combinatie aan divergentiecodes die niet gewenst is. Zie handleiding.
        /// </summary>
        internal static string BRB0206 {
            get {
                return ResourceManager.GetString("BRB0206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Door de wijziging is deze instap zonder droog artikel komen te vervallen en is er een houdbaarheidsinformatiemelding bijgekomen..
        /// </summary>
        internal static string BRB0207 {
            get {
                return ResourceManager.GetString("BRB0207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Deze specificatie is al geexporteerd. Toch doorgaan om te exporteren..
        /// </summary>
        internal static string BRB0208 {
            get {
                return ResourceManager.GetString("BRB0208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Artikel was al toegewezen aan deze specificatie..
        /// </summary>
        internal static string BRB0209 {
            get {
                return ResourceManager.GetString("BRB0209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0210 {
            get {
                return ResourceManager.GetString("BRB0210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0211 {
            get {
                return ResourceManager.GetString("BRB0211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0212 {
            get {
                return ResourceManager.GetString("BRB0212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0213 {
            get {
                return ResourceManager.GetString("BRB0213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0214 {
            get {
                return ResourceManager.GetString("BRB0214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0215 {
            get {
                return ResourceManager.GetString("BRB0215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0216 {
            get {
                return ResourceManager.GetString("BRB0216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0217 {
            get {
                return ResourceManager.GetString("BRB0217", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0218 {
            get {
                return ResourceManager.GetString("BRB0218", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0219 {
            get {
                return ResourceManager.GetString("BRB0219", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Error in XsdFilename = "{0}" retry = {1}.
        /// </summary>
        internal static string BRB0220 {
            get {
                return ResourceManager.GetString("BRB0220", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Ingekochte voorraad dient 100 stuks te bedragen. Deze instap is overgeslagen bij het uitlezen..
        /// </summary>
        internal static string BRB0221 {
            get {
                return ResourceManager.GetString("BRB0221", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld prijsgroep (Eigen A) bevat een niet toegelaten waarde.
        /// </summary>
        internal static string BRB0222 {
            get {
                return ResourceManager.GetString("BRB0222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld kostenprijs bedraagt 0 (nul). Dit kan tot onverwachte resultaten leiden.
        ///Toch doorgaan?.
        /// </summary>
        internal static string BRB0223 {
            get {
                return ResourceManager.GetString("BRB0223", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld kostenbedrag is niet gevuld..
        /// </summary>
        internal static string BRB0224 {
            get {
                return ResourceManager.GetString("BRB0224", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld winstbedrag is niet gevuld.
        /// </summary>
        internal static string BRB0225 {
            get {
                return ResourceManager.GetString("BRB0225", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld kostenpercentage is niet gevuld.
        /// </summary>
        internal static string BRB0226 {
            get {
                return ResourceManager.GetString("BRB0226", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld winstpercentage is niet gevuld.
        /// </summary>
        internal static string BRB0227 {
            get {
                return ResourceManager.GetString("BRB0227", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld verkoopprijs incl is niet gevuld.
        /// </summary>
        internal static string BRB0228 {
            get {
                return ResourceManager.GetString("BRB0228", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld artikelbruto (cat./net.) is niet gevuld.
        /// </summary>
        internal static string BRB0229 {
            get {
                return ResourceManager.GetString("BRB0229", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld prijsgroep (BW) bevat een niet toegelaten waarde.
        /// </summary>
        internal static string BRB0230 {
            get {
                return ResourceManager.GetString("BRB0230", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De genoemde prijs komt niet voor in winst tabel.
        /// </summary>
        internal static string BRB0231 {
            get {
                return ResourceManager.GetString("BRB0231", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De genoemde cataloguskorting en verkoopconditie komen niet voor in de cataloguskortingen en verkoopcondities..
        /// </summary>
        internal static string BRB0232 {
            get {
                return ResourceManager.GetString("BRB0232", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op FOUT! Er bestaan dubbele prijsgroepen.
        ///Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0233 {
            get {
                return ResourceManager.GetString("BRB0233", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op FOUT! Het aanvragen van de gegevens uit de database is mislukt..
        /// </summary>
        internal static string BRB0234 {
            get {
                return ResourceManager.GetString("BRB0234", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Aanpassing/wijziging van de prijs(en) kon niet worden opgeslagen in de database..
        /// </summary>
        internal static string BRB0235 {
            get {
                return ResourceManager.GetString("BRB0235", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Niet alle artikelsoorten zijn gevonden in de prijstabel. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0236 {
            get {
                return ResourceManager.GetString("BRB0236", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Er werd geen contactpersoon/ werknemer voor deze vestiging gevonden. Raadpleeg de systeembeheerder..
        /// </summary>
        internal static string BRB0237 {
            get {
                return ResourceManager.GetString("BRB0237", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0238 {
            get {
                return ResourceManager.GetString("BRB0238", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0239 {
            get {
                return ResourceManager.GetString("BRB0239", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Toevoegen van een selectie van de eigen artikelen aan de winkelwagen mislukt..
        /// </summary>
        internal static string BRB0240 {
            get {
                return ResourceManager.GetString("BRB0240", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er wordt een kostencalculatie uitgevoerd. Dit kan even duren...
        /// </summary>
        internal static string BRB0241 {
            get {
                return ResourceManager.GetString("BRB0241", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er wordt een herberekening uitgevoerd. Dit kan even duren...
        /// </summary>
        internal static string BRB0242 {
            get {
                return ResourceManager.GetString("BRB0242", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand {0} kan niet worden geïmporteerd..
        /// </summary>
        internal static string BRB0243 {
            get {
                return ResourceManager.GetString("BRB0243", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand kan niet worden geimporteerd..
        /// </summary>
        internal static string BRB0244 {
            get {
                return ResourceManager.GetString("BRB0244", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0245 {
            get {
                return ResourceManager.GetString("BRB0245", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0246 {
            get {
                return ResourceManager.GetString("BRB0246", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Er werd geen index in de (gegevens-)klasse gevonden..
        /// </summary>
        internal static string BRB0247 {
            get {
                return ResourceManager.GetString("BRB0247", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld prijsgroep bevat een niet toegelaten waarde.
        ///Geldige waarden zijn A t/m H..
        /// </summary>
        internal static string BRB0248 {
            get {
                return ResourceManager.GetString("BRB0248", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Geselecteerd winstpercentage komt niet voor in de winsttabel..
        /// </summary>
        internal static string BRB0249 {
            get {
                return ResourceManager.GetString("BRB0249", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Deze selectie is nog niet mogelijk..
        /// </summary>
        internal static string BRB0251 {
            get {
                return ResourceManager.GetString("BRB0251", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op FOUT! Er bestaan dubbele cataloguskortingen en verkoopcondities.
        ///Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0252 {
            get {
                return ResourceManager.GetString("BRB0252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op FOUT! Het aanvragen van de cataloguskortingen en verkoopcondities is mislukt..
        /// </summary>
        internal static string BRB0253 {
            get {
                return ResourceManager.GetString("BRB0253", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Aanpassing/wijziging van de prijs(en) kon niet worden opgeslagen in de database..
        /// </summary>
        internal static string BRB0254 {
            get {
                return ResourceManager.GetString("BRB0254", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Niet alle artikelsoorten zijn gevonden in de prijstabel. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0255 {
            get {
                return ResourceManager.GetString("BRB0255", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Er werd geen contactpersoon/ werknemer voor deze vestiging gevonden. Raadpleeg de systeembeheerder..
        /// </summary>
        internal static string BRB0256 {
            get {
                return ResourceManager.GetString("BRB0256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0257 {
            get {
                return ResourceManager.GetString("BRB0257", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0258 {
            get {
                return ResourceManager.GetString("BRB0258", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Toevoegen van een selectie van de eigen artikelen aan de winkelwagen mislukt..
        /// </summary>
        internal static string BRB0259 {
            get {
                return ResourceManager.GetString("BRB0259", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0260 {
            get {
                return ResourceManager.GetString("BRB0260", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0261 {
            get {
                return ResourceManager.GetString("BRB0261", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0262 {
            get {
                return ResourceManager.GetString("BRB0262", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0263 {
            get {
                return ResourceManager.GetString("BRB0263", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0264 {
            get {
                return ResourceManager.GetString("BRB0264", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Er werd geen index in de (gegevens-)klasse gevonden..
        /// </summary>
        internal static string BRB0265 {
            get {
                return ResourceManager.GetString("BRB0265", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Opslaan van de gegevens mislukt..
        /// </summary>
        internal static string BRB0266 {
            get {
                return ResourceManager.GetString("BRB0266", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het veld houdbaarheidsdatum bevat géén of een ongeldige waarde. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0267 {
            get {
                return ResourceManager.GetString("BRB0267", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het inkoopbestand is ingelezen. Af te propageren eindstapels: {0}.
        /// </summary>
        internal static string BRB0268 {
            get {
                return ResourceManager.GetString("BRB0268", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Geen eindstapels geëxporteerd naar propagatiebestand. Aantal afgefiatteerd op negatief gemaakte inkoopvoorraad : {0}.
        /// </summary>
        internal static string BRB0269 {
            get {
                return ResourceManager.GetString("BRB0269", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Geen eindstapels geëxporteerd naar propagatiebestand. Aantal afgefiatteerde eindstapels  : {0}.
        /// </summary>
        internal static string BRB0270 {
            get {
                return ResourceManager.GetString("BRB0270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout tijdens inlezen inkoopbestand! Inlezen afgebroken..
        /// </summary>
        internal static string BRB0271 {
            get {
                return ResourceManager.GetString("BRB0271", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Een eindstapel met propagatie-code P is actief bij instap {0}/{1} eindstapel {2} stuks {3}/{4} ordernr : {5} BZH is {6}. Kies Ja om toch af te propageren..
        /// </summary>
        internal static string BRB0272 {
            get {
                return ResourceManager.GetString("BRB0272", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het inkoopbestand is gecontroleerd. Af te propageren eindstapels: 0.
        /// </summary>
        internal static string BRB0273 {
            get {
                return ResourceManager.GetString("BRB0273", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout tijdens het controleren artikelgroepen! Controle afgebroken..
        /// </summary>
        internal static string BRB0274 {
            get {
                return ResourceManager.GetString("BRB0274", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0275 {
            get {
                return ResourceManager.GetString("BRB0275", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Bestaande instap wordt teveel gewijzigd. Niet ondersteund.
        /// </summary>
        internal static string BRB0279 {
            get {
                return ResourceManager.GetString("BRB0279", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er is geen klantgegevens waarop de importprijsberekening gebaseerd kan worden.
        /// </summary>
        internal static string BRB0280 {
            get {
                return ResourceManager.GetString("BRB0280", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het valutanummer  is onbekend.
        /// </summary>
        internal static string BRB0281 {
            get {
                return ResourceManager.GetString("BRB0281", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het land is onbekend..
        /// </summary>
        internal static string BRB0282 {
            get {
                return ResourceManager.GetString("BRB0282", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Uitvoerbestand  kan niet worden aangemaakt, foutmelding :.
        /// </summary>
        internal static string BRB0283 {
            get {
                return ResourceManager.GetString("BRB0283", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Verzoek tot doorsturen is verlopen..
        /// </summary>
        internal static string BRB0284 {
            get {
                return ResourceManager.GetString("BRB0284", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Doorsturen is afgebroken..
        /// </summary>
        internal static string BRB0285 {
            get {
                return ResourceManager.GetString("BRB0285", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er is een fout opgetreden bij doorsturen. Fout code = {0}..
        /// </summary>
        internal static string BRB0286 {
            get {
                return ResourceManager.GetString("BRB0286", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Između proizvajalečevega in nadomestnega kataloga so razlike v {0} artiklih.
        ///Vneseni proizvajalec in nadomestni artikli bodo uporabljeni v izmenjavi podatkov EDI z dobavitelji (le pri tistih dobaviteljih,
        ///kjer je bil proizvajalec spremenjen ali dodan)..
        /// </summary>
        internal static string BRB0287 {
            get {
                return ResourceManager.GetString("BRB0287", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0289 {
            get {
                return ResourceManager.GetString("BRB0289", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De aangegeven catalogus komt niet overeen met de catalogus van de specificatie.
        /// </summary>
        internal static string BRB0290 {
            get {
                return ResourceManager.GetString("BRB0290", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel heeft geen prijs (gevonden) voor de gekozen prijsgroep.
        /// </summary>
        internal static string BRB0291 {
            get {
                return ResourceManager.GetString("BRB0291", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De gekozen catalogus in de kasbon komt niet overeen met de gekozen catalogus van de specificatie en is aangepast..
        /// </summary>
        internal static string BRB0292 {
            get {
                return ResourceManager.GetString("BRB0292", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op werkbestanden zijn niet geinitialiseerd..
        /// </summary>
        internal static string BRB0293 {
            get {
                return ResourceManager.GetString("BRB0293", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is al als aanwezige voorraad toegevoegd. 
        ///Nog een artikel met deze divergentiecodes toevoegen?.
        /// </summary>
        internal static string BRB0294 {
            get {
                return ResourceManager.GetString("BRB0294", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is al als aanbod toegevoegd. 
        ///Nog een artikel met deze divergentiecodes toevoegen?.
        /// </summary>
        internal static string BRB0295 {
            get {
                return ResourceManager.GetString("BRB0295", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Hetzelfde artikel met divergentiecodes is min. 2x bestelbaar: onzeker welke bestellen.
        ///Selecteer handmatig te bestellen regel..
        /// </summary>
        internal static string BRB0296 {
            get {
                return ResourceManager.GetString("BRB0296", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0297 {
            get {
                return ResourceManager.GetString("BRB0297", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op U heeft niet voldoende rechten om deze functie te gebruiken.
        /// </summary>
        internal static string BRB0298 {
            get {
                return ResourceManager.GetString("BRB0298", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De specificatie is reeds definitief..
        /// </summary>
        internal static string BRB0299 {
            get {
                return ResourceManager.GetString("BRB0299", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op U heeft niet voldoende rechten om deze specificatie af te sluiten.
        /// </summary>
        internal static string BRB0300 {
            get {
                return ResourceManager.GetString("BRB0300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0301 {
            get {
                return ResourceManager.GetString("BRB0301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0302 {
            get {
                return ResourceManager.GetString("BRB0302", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0303 {
            get {
                return ResourceManager.GetString("BRB0303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0304 {
            get {
                return ResourceManager.GetString("BRB0304", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0305 {
            get {
                return ResourceManager.GetString("BRB0305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0306 {
            get {
                return ResourceManager.GetString("BRB0306", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0307 {
            get {
                return ResourceManager.GetString("BRB0307", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0308 {
            get {
                return ResourceManager.GetString("BRB0308", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0309 {
            get {
                return ResourceManager.GetString("BRB0309", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0310 {
            get {
                return ResourceManager.GetString("BRB0310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0311 {
            get {
                return ResourceManager.GetString("BRB0311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0312 {
            get {
                return ResourceManager.GetString("BRB0312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0313 {
            get {
                return ResourceManager.GetString("BRB0313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0314 {
            get {
                return ResourceManager.GetString("BRB0314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0315 {
            get {
                return ResourceManager.GetString("BRB0315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0316 {
            get {
                return ResourceManager.GetString("BRB0316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0317 {
            get {
                return ResourceManager.GetString("BRB0317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0318 {
            get {
                return ResourceManager.GetString("BRB0318", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0319 {
            get {
                return ResourceManager.GetString("BRB0319", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0320 {
            get {
                return ResourceManager.GetString("BRB0320", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0321 {
            get {
                return ResourceManager.GetString("BRB0321", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0324 {
            get {
                return ResourceManager.GetString("BRB0324", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De aangevraagde data zijn niet beschikbaar op het server.
        /// </summary>
        internal static string BRB0325 {
            get {
                return ResourceManager.GetString("BRB0325", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0326 {
            get {
                return ResourceManager.GetString("BRB0326", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0327 {
            get {
                return ResourceManager.GetString("BRB0327", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0328 {
            get {
                return ResourceManager.GetString("BRB0328", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0329 {
            get {
                return ResourceManager.GetString("BRB0329", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op De restar-programma directory kon niet verkregen worden via WQ.-initialisatie..
        /// </summary>
        internal static string BRB0332 {
            get {
                return ResourceManager.GetString("BRB0332", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0334 {
            get {
                return ResourceManager.GetString("BRB0334", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0335 {
            get {
                return ResourceManager.GetString("BRB0335", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0336 {
            get {
                return ResourceManager.GetString("BRB0336", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0337 {
            get {
                return ResourceManager.GetString("BRB0337", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0338 {
            get {
                return ResourceManager.GetString("BRB0338", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0339 {
            get {
                return ResourceManager.GetString("BRB0339", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0340 {
            get {
                return ResourceManager.GetString("BRB0340", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0341 {
            get {
                return ResourceManager.GetString("BRB0341", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand kon niet worden geformatteerd!.
        /// </summary>
        internal static string BRB0342 {
            get {
                return ResourceManager.GetString("BRB0342", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand kon niet worden geformatteerd.
        ///
        ///Foutcode: {0}.
        /// </summary>
        internal static string BRB0343 {
            get {
                return ResourceManager.GetString("BRB0343", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0344 {
            get {
                return ResourceManager.GetString("BRB0344", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0345 {
            get {
                return ResourceManager.GetString("BRB0345", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0346 {
            get {
                return ResourceManager.GetString("BRB0346", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0347 {
            get {
                return ResourceManager.GetString("BRB0347", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0348 {
            get {
                return ResourceManager.GetString("BRB0348", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0349 {
            get {
                return ResourceManager.GetString("BRB0349", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0350 {
            get {
                return ResourceManager.GetString("BRB0350", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0351 {
            get {
                return ResourceManager.GetString("BRB0351", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Deze selectie is nog niet mogelijk..
        /// </summary>
        internal static string BRB0352 {
            get {
                return ResourceManager.GetString("BRB0352", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0353 {
            get {
                return ResourceManager.GetString("BRB0353", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Gegevens konden niet worden uitgekleed..
        /// </summary>
        internal static string BRB0354 {
            get {
                return ResourceManager.GetString("BRB0354", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Gegevens konden niet worden aangekleed..
        /// </summary>
        internal static string BRB0355 {
            get {
                return ResourceManager.GetString("BRB0355", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0356 {
            get {
                return ResourceManager.GetString("BRB0356", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0357 {
            get {
                return ResourceManager.GetString("BRB0357", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0358 {
            get {
                return ResourceManager.GetString("BRB0358", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is niet (meer) afzonderlijk te bestellen.
        /// </summary>
        internal static string BRB0359 {
            get {
                return ResourceManager.GetString("BRB0359", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Door de wijzigingen in deze kasbon is het artikel niet (meer) bestelbaar omdat minimum afname is gewijzigd. 
        ///Bestellen is alleen mogelijk via de kasbon.
        /// </summary>
        internal static string BRB0360 {
            get {
                return ResourceManager.GetString("BRB0360", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0361 {
            get {
                return ResourceManager.GetString("BRB0361", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0362 {
            get {
                return ResourceManager.GetString("BRB0362", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op FOUT! Er bestaan dubbele prijsgroepen.
        ///Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0364 {
            get {
                return ResourceManager.GetString("BRB0364", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op FOUT! Het aanvragen van de gegevens uit de database is mislukt..
        /// </summary>
        internal static string BRB0365 {
            get {
                return ResourceManager.GetString("BRB0365", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Aanpassing/wijziging van de prijs(en) kon niet worden opgeslagen in de database..
        /// </summary>
        internal static string BRB0366 {
            get {
                return ResourceManager.GetString("BRB0366", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op  in prijs tabellen is mislukt. Fout code : {0}!.
        /// </summary>
        internal static string BRB0367 {
            get {
                return ResourceManager.GetString("BRB0367", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Niet alle artikelsoorten zijn gevonden in de prijstabel. Neem contact op met de systeembeheerder..
        /// </summary>
        internal static string BRB0368 {
            get {
                return ResourceManager.GetString("BRB0368", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Selecteer artikel[en] met prijsgroep I..
        /// </summary>
        internal static string BRB0369 {
            get {
                return ResourceManager.GetString("BRB0369", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Er werd geen contactpersoon/ werknemer voor deze vestiging gevonden. Raadpleeg de systeembeheerder..
        /// </summary>
        internal static string BRB0370 {
            get {
                return ResourceManager.GetString("BRB0370", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0371 {
            get {
                return ResourceManager.GetString("BRB0371", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0372 {
            get {
                return ResourceManager.GetString("BRB0372", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Toevoegen van een selectie van de eigen artikelen aan de winkelwagen mislukt..
        /// </summary>
        internal static string BRB0373 {
            get {
                return ResourceManager.GetString("BRB0373", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er wordt een kostencalculatie uitgevoerd. Dit kan even duren...
        /// </summary>
        internal static string BRB0374 {
            get {
                return ResourceManager.GetString("BRB0374", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er wordt een herberekening uitgevoerd. Dit kan even duren...
        /// </summary>
        internal static string BRB0375 {
            get {
                return ResourceManager.GetString("BRB0375", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand {0} kan niet worden geïmporteerd..
        /// </summary>
        internal static string BRB0376 {
            get {
                return ResourceManager.GetString("BRB0376", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Het bestand kan niet worden geimporteerd..
        /// </summary>
        internal static string BRB0377 {
            get {
                return ResourceManager.GetString("BRB0377", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0378 {
            get {
                return ResourceManager.GetString("BRB0378", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0379 {
            get {
                return ResourceManager.GetString("BRB0379", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Er werd geen index in de (gegevens-)klasse gevonden..
        /// </summary>
        internal static string BRB0380 {
            get {
                return ResourceManager.GetString("BRB0380", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE WAARSCHUWING.
        /// </summary>
        internal static string BRB0381 {
            get {
                return ResourceManager.GetString("BRB0381", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Bericht is geheugenvaardig gemaakt..
        /// </summary>
        internal static string BRB0382 {
            get {
                return ResourceManager.GetString("BRB0382", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Bericht is in geheugenvaardig gemaakt..
        /// </summary>
        internal static string BRB0383 {
            get {
                return ResourceManager.GetString("BRB0383", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Uitvoerbestanden zijn groter dan toegestaan voor de meegeleverde programma-versie. 
        ///
        ///Toepassing wordt afgesloten..
        /// </summary>
        internal static string BRB0384 {
            get {
                return ResourceManager.GetString("BRB0384", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Oorspronkelijke bestelling is verwijderd..
        /// </summary>
        internal static string BRB0385 {
            get {
                return ResourceManager.GetString("BRB0385", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Deze bestelling bestaat al. Druk op Verzenden terug voor nieuw ordernummer..
        /// </summary>
        internal static string BRB0386 {
            get {
                return ResourceManager.GetString("BRB0386", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0387 {
            get {
                return ResourceManager.GetString("BRB0387", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Prijsgroep van geselecteerde artikelen is gewijzigd; divergentiecodes zijn gewist..
        /// </summary>
        internal static string BRB0388 {
            get {
                return ResourceManager.GetString("BRB0388", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0389 {
            get {
                return ResourceManager.GetString("BRB0389", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Fout! Er werd geen index in de (gegevens-)klasse gevonden..
        /// </summary>
        internal static string BRB0390 {
            get {
                return ResourceManager.GetString("BRB0390", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Component niet gevonden. Neem contact op met de systeembeheerder. Opstarten wordt afgesloten..
        /// </summary>
        internal static string BRB0391 {
            get {
                return ResourceManager.GetString("BRB0391", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Bestand niet gevonden.
        ///Neem contact op met de systeembeheerder. Opstarten wordt afgesloten..
        /// </summary>
        internal static string BRB0392 {
            get {
                return ResourceManager.GetString("BRB0392", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er is iets ernstigs fout gegaan tijdens het starten van PREFERENCES.
        ///Neem contact op met de systeembeheerder. Opstarten wordt afgesloten..
        /// </summary>
        internal static string BRB0393 {
            get {
                return ResourceManager.GetString("BRB0393", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0394 {
            get {
                return ResourceManager.GetString("BRB0394", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Er is geen (geldig) winnummer bekend in paswoorden-beheer..
        /// </summary>
        internal static string BRB0395 {
            get {
                return ResourceManager.GetString("BRB0395", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0396 {
            get {
                return ResourceManager.GetString("BRB0396", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Omwille van het Data Privacy Framework, stuurt Ixtavo geen adresinformatie door naar de USA..
        /// </summary>
        internal static string BRB0397 {
            get {
                return ResourceManager.GetString("BRB0397", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op ALGEMENE FOUTMELDING.
        /// </summary>
        internal static string BRB0398 {
            get {
                return ResourceManager.GetString("BRB0398", resourceCulture);
            }
        }
        
        internal static string BRB0399 {
            get {
                return ResourceManager.GetString("BRB0399", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Op zoek naar een gelokaliseerde tekenreeks die lijkt op Dit artikel is niet aanwezig omdat de specificatie minder dan eind-PMR heeft..
        /// </summary>
        internal static string BRB0400 {
            get {
                return ResourceManager.GetString("BRB0400", resourceCulture);
            }
        }
    }
}
