/*
 * Creates the main window's ribbon, application menu, tab item toolbar and context menus from the
 * static tables in this class. MaakToolbars walks the tables in a fixed order. MaakTool creates
 * each key only once as a tool in the manager, so a key listed in several menus or groups is one
 * shared tool with an instance in each place. Which table holds a key decides the tool type.
 * Captions come from the project resources when s_Opschriften names one, and otherwise from the
 * key made readable by StandaardOpschrift.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Brink;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Het lint, het achtermenu, de werkbalk van de tabbladen en de snelmenu's van het hoofdvenster:
    /// elke tool die de ToolClick-afhandeling van het hoofdvenster, het achtermenu en de vensters
    /// kennen, in het tabblad, de groep of het menu waar hun naam en de code ze plaatsen.
    /// </summary>
    public class BTradToolbarManagerBeheer : BToolbarManagerBeheer
    {
        #region Indeling

        /// <summary>
        /// Het achtermenu, van boven naar beneden.
        /// </summary>
        private static readonly string[] s_Achtermenu =
        {
            "ApplicationMenuNieuw", "ApplicationMenuOpenen", "ApplicationMenuOpslaan", "ApplicationMenuOpslaanAls",
            "ApplicationMenuImporteren", "ApplicationMenuExporteren", "ApplicationMenuAfdrukken", "ApplicationMenuEigenschappen",
            "ApplicationMenuBegrotingsbeheer", "ApplicationMenuInstellingen", "ApplicationMenuLogboek", "ApplicationMenuHelp",
            "ApplicationMenuSluiten", "ApplicationMenuAfsluiten",
        };

        /// <summary>
        /// De knoppen naast de tabbladen; het account-menu komt er na het aanmelden bij.
        /// </summary>
        private static readonly string[] s_TabItemToolbar =
        {
            Defines.BtnBackstageNew, Defines.BtnBackstageBeheer, Defines.BtnBackstageHelp, Defines.BtnNaarMenuGaan,
        };

        /// <summary>
        /// De menu's (in het achtermenu, in het lint en als snelmenu) met hun tools.
        /// </summary>
        private static readonly Dictionary<string, string[]> s_Menus = new()
        {
            // Achtermenu
            ["ApplicationMenuNieuw"] = new[] { "Nieuw begroting", "Project" },
            ["ApplicationMenuOpenen"] = new[] { "Open begroting", "Open referentie", "Als Project", Defines.BtnOpenenNieuweBegroting, Defines.ZoekReferentiebestand, Defines.Onderhoudenregels, "Bestand MRUList" },
            ["ApplicationMenuOpslaanAls"] = new[] { "Opslaan als nieuwe begroting", "Opslaan als werkbegroting", "Opslaan als brutobegroting", "Opslaan zonder productiefactor", "Opslaan zonder valuta", "Opslaan als ASCII", "Opslaan als ZSX", "Opslaan als SQLite" },
            ["ApplicationMenuImporteren"] = new[] { "Pricat", "Raw bestek", "Stabu bestek", "Tekst bestand", "Cuf Xml", "Ixtavo Trad Xml", "Import XTB-bestand", "Uneto-VNI Calculatietijdnormen", Defines.ImporterenVanuitExcel, Defines.MenuPasteFromClipboard, Defines.VervangenImporteren },
            ["ApplicationMenuExporteren"] = new[] { "Bestand Exporteren TRADXML", "Opslaan als CUFXML", "Opslaan als MAIN", "Opslaan als TRAD-XTB", Defines.NaarExcel, Defines.NaarOrbis, Defines.NaarErpImporteren, "NaarErpContainer" },
            ["ApplicationMenuAfdrukken"] = new[] { "AfdrukkenBegroting", "AfdrukkenMiddelstaat", "AfdrukkenMeetstaat", "AfdrukkenMjob", "AfdrukkenRaw", "AfdrukkenOfferteoverzicht", "AfdrukkenOffertespiegel", "AfdrukkenBegrotingOverzicht", "AfdrukkenReferentieOverzicht", "AfdrukkenBasisbegrotingOverzicht", "AfdrukkenLogboek", "Pagina-instelling" },
            ["AfdrukkenBegroting"] = new[] { "AfdrukkenBgrAfdrukken", "Begroting afdrukvoorbeeld" },
            ["AfdrukkenMiddelstaat"] = new[] { "AfdrukkenMidAfdrukken", "Middelstaat afdrukvoorbeeld" },
            ["AfdrukkenMeetstaat"] = new[] { "AfdrukkenMstAfdrukken", "Meetstaten afdrukvoorbeeld" },
            ["AfdrukkenMjob"] = new[] { "AfdrukkenMjobAfdrukken", "Begroting afdrukvoorbeeld MJOB" },
            ["AfdrukkenRaw"] = new[] { "AfdrukkenRawAfdrukken", "Begroting afdrukvoorbeeld RAW" },
            ["AfdrukkenOfferteoverzicht"] = new[] { "AfdrukkenOfferteoverzichtAfdrukken", "Offerteoverzicht afdrukvoorbeeld" },
            ["AfdrukkenOffertespiegel"] = new[] { "AfdrukkenOffertespiegelAfdrukken", "Offertespiegel afdrukvoorbeeld" },
            ["ApplicationMenuEigenschappen"] = new[] { "Eigenschappen Algemene gegevens", "Eigenschappen Uurlonen", "Eigenschappen Valuta", "Eigenschappen Meetstaten", "Eigenschappen Meetstaatmodellen" },
            ["ApplicationMenuBegrotingsbeheer"] = new[] { "Beheer Begrotingen", "Beheer Referentiebegrotingen", "Beheer Basisbegrotingen", "Beheer Projecten" },
            ["ApplicationMenuInstellingen"] = new[] { "Instellingen programma", "CmValutaBestand", "CmBegrotingsmodellen", "Meetstaatmodellen", "CmKopteksEnVoettekst", "CmCodelijstBestanden", "CmReservekopie", "CmAutorisatie" },
            ["ApplicationMenuHelp"] = new[] { "HelpNieuws", "HelpHelp", "Help info", "E-Mail ons", "HelpCheckUpdates", Defines.NieuwsBladen, Defines.Updatenapbeschikbaar, Defines.UpdateCheckenVoorToepassingSwb, Defines.UpdateLocatie, Defines.StilstaandeOpbouw, Defines.TaakTypesTePlannen, Defines.FactuurEnKlantGegevens },

            // Lint
            ["Regel kenmerk"] = new[] { "Regel actief", "Regel afdrukken", "Regel vet afdrukken", "Geen hoeveelheid afdrukken", "Geen prijs afdrukken", "Onderbouwing afdrukken", "Regel vastprijs", "Pagina-einde" },
            ["Admicode"] = new[] { "Admicodebestand comprimeren", "Admicodebestand sorteren", "Admicodebestand splitsen bestandniveau", "Admicodebestand splitsen paragraafniveau", "Admicodebestand splitsen en coderen" },
            ["Doorreken indicatie"] = new[] { "Doorrekenindicatie toevoegen", "Doorrekenindicatie verwijderen" },
            ["Meerjarenonderhoud"] = new[] { "MJOB doorrekenen" },
            ["Calculators"] = new[] { "Formulecalculator", "Minutencalculator" },
            ["ZoomX"] = new[] { "ZoomX200", "ZoomX150", "ZoomX125", "ZoomX100", "ZoomX75", "ZoomX50" },
            ["Andere vensters"] = new[] { "Venster MDIWindowList" },
            ["Snelonderdelen kopvoet"] = new[] { "Datum kopvoet", "Tijd kopvoet", "Klantnaam kopvoet", "Naam kopvoet", "Document kopvoet", "Pagina kopvoet", "Aantal paginas kopvoet" },
            ["Strepen kopvoet"] = new[] { "Streep kopvoet", "Dubbele streep kopvoet" },
            ["Begrotingseigenschappen kopvoet"] = new[] { "Omschrijving kopvoet", "Uurloon kopvoet", "Totaal kopvoet", "Uren kopvoet", "Oppervlakte kopvoet", "Inhoud kopvoet", "Totaal MJOB kopvoet", "MJOB periode kopvoet", "Totaal CW kopvoet", "Jaar CW kopvoet", "Totaal investering kopvoet", "Opleverjaar kopvoet" },
            ["Offertespiegel Regelkenmerk"] = new[] { "Offertespiegel Prijs inclusief", "Offertespiegel Zelf ingevoerd", "Offertespiegel Regel niet afdrukken", "Offertespiegel Hoeveelheid niet afdrukken", "Offertespiegel Prijs niet afdrukken" },

            // Snelmenu's
            ["Begroting popup menu"] = new[] { "Selectie knippen", "Selectie kopiëren", "Selectie plakken", "Nieuwe regel erboven", "Nieuwe regel eronder", "Regel verwijderen", "Kies code", "Kies uurloon", "Langtekstvenster", "IBArtikelen", "Regel kenmerk", "ButtonKop", "ButtonBgrRegelNormaal", "ButtonVoorlopig", "Post tbv vast totaal", "Commentaar", "ButtonOspPct", "ButtonOspTtot", "ButtonOspEltTtot", "ButtonOspTtotOps", "ButtonOspEtotOps", "ButtonVzpG", "ButtonVzpS", "ButtonVzpV", "ButtonVzpBto", "ButtonVzpNto" },
            ["ButtonKop"] = Enumerable.Range(1, 10).Select(niveau => "ButtonKop" + niveau).ToArray(),
            ["Meetstaat popup menu"] = new[] { "Selectie knippen", "Selectie kopiëren", "Selectie plakken", "MetenKoppel", "MetenNietZichtbareKolom", "MetenGekoppeldeRegels", "MetenWijzigVariabelen", "MetenToelichting", "Meetstaatkoppeling verbreken" },
            ["Staart popup menu"] = new[] { "PopupLabel", "pu_ops", "pu_alg", "pu_tot", "pu_btw", "Regel afdrukken", "Regel vet afdrukken", "Pagina-einde" },
            ["pu_ops"] = new[] { "ops", "opset", "opsvb", "opsvp" },
            ["pu_alg"] = new[] { "algc", "alge" },
            ["pu_tot"] = new[] { "tott", "tots", "tot" },
            ["pu_btw"] = new[] { "btwgg", "btwgh", "btwgl", "btwbt", "btwh", "btwl" },
            ["Filter popup menu"] = new[] { "Filter Sorteer als 1e kolom", "Filter Sorteer als 2e kolom", "Filter Sorteer normale volgorde" },
            ["Middelen popup menu"] = new[] { "Filter Sorteer als 1e kolom", "Filter Sorteer als 2e kolom", "Middelen Sorteer normale volgorde" },
            ["Structuur popup menu"] = new[] { "Structuur Map nieuw", "Structuur Map Hernoemen", "Structuur Map Kopieren", "Structuur Map Plakken", "Structuur Map Samenvouwen", "Structuur Map Uitvouwen", "Structuur Map verwijderen", "Structuur Element verwijderen", "Structuur Verbergen" },
            ["Structuur Popup Document Invoegen"] = new[] { "InvoegenLeegDocument", "InvoegenDocumentObvSjabloon" },
            ["Structuur Document Acties"] = new[] { "Structuur Document Openen", "Structuur Document Naam wijzigen", "Structuur Document Verwijderen" },
            ["Wijzigen Codebeheer Popupmenu"] = new[] { "Selectie knippen", "Selectie kopiëren", "Selectie plakken", "Vervangen", "Werkbalk zoek" },
            [BSjabloonDlg.CMNU_POPUPMENU_SJABLOON] = new[] { BSjabloonDlg.MNU_SJABLOON_VERWIJDEREN, BSjabloonDlg.MNU_SJABLOON_PASSIEF, BSjabloonDlg.MNU_SJABLOON_EIGENSCHAPPEN_SECTIE, BSjabloonDlg.MNU_SJABLOON_EIGENSCHAPPEN_ALGEMEEN },
            ["Wijzigen Kopvoet Popupmenu"] = new[] { "Snelonderdelen kopvoet", "Strepen kopvoet", "Begrotingseigenschappen kopvoet", "Afbeelding kopvoet", "Algemeen kopvoet", "Kolom kopvoet", "Rij kopvoet", "Veld kopvoet" },
            ["Offertespiegel Popup Menu"] = new[] { "Selectie knippen", "Selectie kopiëren", "Selectie plakken", "Nieuwe regel erboven", "Nieuwe regel eronder", "Regel verwijderen", "Offertespiegel Normaal", "ButtonKop1", "ButtonKop2", "ButtonKop3", "Commentaar", "Offertespiegel Regelkenmerk" },
            ["Statusbalk Popup Menu"] = new[] { "Statusbalk Gebruikersnaam", "Statusbalk Database", "Statusbalk Actief Bestand", "Statusbalk Valuta", "Statusbalk Uurloon", "Statusbalk Totaal oud", "Statusbalk Totaal actueel", "Statusbalk Subtotaal", "Statusbalk Uren", "Statusbalk Middelenbestand", "Statusbalk Functietoetsen", "Statusbalk Aantal regels", "Statusbalk Aantal geselecteerde regels", "Statusbalk Kolomnaam", "Statusbalk Positie", "Statusbalk Opmaaknaam", "Statusbalk Algemene meldingen" },
        };

        /// <summary>
        /// Het lint: tabbladen (met hun contextgroep) en hun groepen.
        /// </summary>
        private static readonly (string Key, string Caption, string Contextgroep, (string Key, string Caption, string[] Tools)[] Groepen)[] s_Tabbladen =
        {
            ("RibbonTabStart", "Start", null, new[]
            {
                ("RibbonGroupBestand", "Bestand", new[] { Defines.Openen, Defines.Begrotingsbeheer, Defines.BtnOpslaan, Defines.BtnOpslaanAls, Defines.AfsluitenBegr, Defines.MenuAfsluiten }),
                ("RibbonGroupKlembord", "Klembord", new[] { "Selectie plakken", "Selectie knippen", "Selectie kopiëren", "Alles selecteren", "Kopieer naar begroting", "Kopieer naar nieuwe begroting", "Overnemen in andere begroting", "Overnemen in nieuwe begroting" }),
                ("RibbonGroupRegels", "Regels", new[] { "Nieuwe regel eronder", "Nieuwe regel erboven", "Nieuwe regel speciaal", "Regel kopiëren", "Regel verwijderen", "Regel automatisch toevoegen", "Verplaats omhoog", "Verplaats omlaag", "Regel types", "Regel kenmerk" }),
                ("RibbonGroupOngedaanMaken", "Ongedaan maken", new[] { "Ongedaanmaken", "Ongedaanmaken lijst", "Opnieuw uitvoeren", "Opnieuwuitvoeren lijst" }),
                ("RibbonGroupStructuur", "Structuur", new[] { "ElementInUitKlappen", "StartAllesInklappen", "StartAllesUitklappen", "StartElementniveauTonen", "Selecteer element" }),
                ("RibbonGroupOpmaak", "Opmaak", new[] { "Kies opmaak", "Opmaak wijzigen" }),
                ("RibbonGroupZoeken", "Zoeken", new[] { "Ga naar", "Vervangen", "Werkbalk zoek", Defines.BegrotingOpenen, "Selectie wizard" }),
            }),
            ("RibbonTabInvoegen", "Invoegen", null, new[]
            {
                ("RibbonGroupInvoegen", "Invoegen", new[] { "Kies code", "Kies uurloon", "Overnemen", "Plakken", "Invoegen 2BA", "Actualiseren2ba", "IBArtikelen", "Ib Prijs Actualiseren" }),
                ("RibbonGroupDocumenten", "Documenten", new[] { "InvoegenLeegDocument", "InvoegenDocumentObvSjabloon", "Structuur Document Openen", "Structuur Document Naam wijzigen", "Structuur Document Verwijderen", "NieuwWordSjabloon", "WordSjabloonWijzigen" }),
                ("RibbonGroupKoppelingen", "Koppelingen", new[] { "Link tonen", "Links wijzigen" }),
            }),
            ("RibbonTabBewerken", "Bewerken", null, new[]
            {
                ("RibbonGroupKolom", "Kolom", new[] { "Kolom formule", "Kolom initialiseren", "Kolom kopiëren", "Kolom uitlijnen", "Kolom vast", "Kolom uren wijzigbaar" }),
                ("RibbonGroupVeld", "Veld", new[] { "Veld hoofdletters", "Veld kleine letters", "Hoofdlettergebruik", "Veld kopiëren" }),
                ("RibbonGroupBegroting", "Begroting", new[] { "Begroting doorrekenen", "Begrotingsposten doorrekenen", "Begroting actualiseren", "Begroting comprimeren", "Begroting indexeren", "Begroting samenvoegen", "Begroting sorteren", "Nieuwe begroting code weergave", "Onderbouwing genereren", "Element naar traditioneel", "Traditioneel naar element" }),
                ("RibbonGroupExtra", "Extra", new[] { "Admicode", "Doorreken indicatie", "Meerjarenonderhoud", "Calculators", "Middel vorig", "Middel volgend", "Kortingsgroepen", "Klantmateriaalprijskorting" }),
            }),
            ("RibbonTabControleren", "Controleren", null, new[]
            {
                ("RibbonGroupControleren", "Controleren", new[] { "Spelling", "Controleer dubbele codes", "Verschillen prijzenboek", "Scenario wijzigen" }),
                ("RibbonGroupLogboek", "Logboek", new[] { "Logboek", "Logboek leegmaken" }),
            }),
            ("RibbonTabBeeld", "Beeld", null, new[]
            {
                ("RibbonGroupWeergave", "Weergave", new[] { "Klassiek", "Begrotingsblad", "Middelen" }),
                ("RibbonGroupVensters", "Vensters", new[] { "Boomstructuur", "Regeltotalen", "Regelvenster", "Langtekstvenster", "Beeld synchroniseren" }),
                ("RibbonGroupZoekbomen", "Zoekbomen", new[] { "Zoekboom element", "Zoekboom middelen", "Zoekboom prijzen", "Zoekboom kostendatabase", "Leverancier prijzenboek", "BIM-meetstaten", "Digitizer overzicht" }),
                ("RibbonGroupZoom", "Zoom", new[] { "ZoomX" }),
                ("RibbonGroupFilter", "Filter", new[] { "Selecteer filter", "Filter actief", "Filter Sorteer als 1e kolom", "Filter Sorteer als 2e kolom", "Filter Sorteer normale volgorde", "Middelen Sorteer normale volgorde" }),
                ("RibbonGroupVenster", "Venster", new[] { "Venster tabbladen", "Vensters naast elkaar", "Vensters onder elkaar", "Andere vensters", Defines.HorVert, Defines.SchikkenOebo, Defines.NieuwVenster, Defines.NieuwVensterModellenBasienAanroep }),
            }),
            ("RibbonTabInstallatie", "Installatie", null, new[]
            {
                ("RibbonGroupUneto", "Techniek Nederland", new[] { "Uneto Vrij", "Uneto-BB", "Uneto-BL", "Uneto-NE", "Uneto-NR" }),
            }),
            (Constanten.RibbontabGereedschap, "Gereedschap", null, new[]
            {
                ("RibbonGroupStandaardposten", "Standaardposten", new[] { Defines.BtnLooneignaarhuren, Defines.BtnVpbArbeid, Defines.BtnVpbLoon, Defines.BtnVpbLoonWw, Defines.BtnVpbMateriaal, Defines.BtnVpbMateriaalWw, Defines.BtnVpbMateriaalFossiel, Defines.BtnVpbMaterieel, Defines.BtnVpbMaterieelWw, Defines.BtnVpbMaterieelFossiel }),
                ("RibbonGroupBegrotingsposten", "Begrotingsposten", new[] { Defines.BegrotingspostActiveren, Defines.BegrotingspostInActiveren, Defines.BegrotingspostWelAfdrukken, Defines.BegrotingspostNietAfdrukken, Defines.BtnAchtermenuItems }),
                ("RibbonGroupModules", "Modules", new[] { Defines.Omrekenen, Defines.BtnOmrekenen, Defines.PlusOmrekenenOpslaanDigit, Defines.OmrekOpslaDigit, Defines.DigitSwitchActiveer, Defines.DigitSwitchDeactiveer, Defines.DigitModuleSoortAfmetingBerekend, Constanten.VoortgangBalkKeyName }),
            }),
            ("RibbonTabMeten", "Meten", "ContextualTabGroupMeten", new[]
            {
                ("RibbonGroupHoeveelheden", "Hoeveelheden", new[] { "MetenDigitStart", "MetenDigitComplementair", "DigitaalMeten" }),
                ("RibbonGroupMeetstaat", "Meetstaat", new[] { "Kies meetstaat", "Kies meetstaatmodel", "VorigeMeetstaat", "VolgendeMeetstaat", "MetenAndereMeetstaat", "MetenKoppel", "MetenNietZichtbareKolom", "MetenGekoppeldeRegels" }),
                ("RibbonGroupMeetstaatBewerken", "Bewerken", new[] { "Meetstaat gelijktrekken", "MetenGelijktrekken", "Meetstaatkoppeling herstellen", "Meetstaatkoppeling verbreken", "MetenHernoemen", "MetenWijzigVariabelen", "MetenSorteren", "MetenTitelBegrOvernemen", "MetenToelichting" }),
            }),
            ("RibbonTabStaart", "Staart", "ContextualTabGroupStaart", new[]
            {
                ("RibbonGroupRegels", "Regels", new[] { "Nieuwe regel", "Staart vast eindtotaal", "Kopieer begrotingsblad EXCEL" }),
            }),
            ("RibbonTabKopvoet", "Kop/voet", null, new[]
            {
                ("RibbonGroupKopvoetSecties", "Secties", new[] { "Voorblad", "Kop pagina 1", "Kop alle", "Voet pagina 1", "Voet alle" }),
                ("RibbonGroupKopvoetInvoegen", "Invoegen", new[] { "Snelonderdelen kopvoet", "Strepen kopvoet", "Begrotingseigenschappen kopvoet", "Afbeelding kopvoet" }),
                ("RibbonGroupKopvoetGrid", "Grid", new[] { "Algemeen kopvoet", "Kolom kopvoet", "Rij kopvoet", "Veld kopvoet" }),
            }),
            ("RibbonTabCodelijst", "Codelijst", null, new[]
            {
                ("RibbonGroupCodelijst", "Codelijst", new[] { "Selectie knippen", "Selectie kopiëren", "Selectie plakken", "Vervangen", "Werkbalk zoek" }),
            }),
            ("RibbonTabProject", "Project", null, new[]
            {
                ("RibbonGroupProject", "Project", new[] { "Project Begrotingen", "Project Begroting openen", "Project Samenvoegen", "Project Sorteren", "Project Actualiseren", "Project Offertes", "Project Offertespiegel", "Project Instellingen" }),
                ("RibbonGroupOfferteXml", "Offerte-XML", new[] { "Offerte-XML", "Opslaan als Offerte-XML" }),
            }),
            ("RibbonTabOffertespiegel", "Offertespiegel", null, new[]
            {
                ("RibbonGroupOffertespiegel", "Offertespiegel", new[] { "Offertespiegel Normaal", "Offertespiegel Offerte toevoegen", "Offertespiegel Offerte verwijderen", "Offertespiegel Offerte voorkeur", "Offertespiegel Opstellernaam", "Offertespiegel eigenschappen", "Offertespiegel sluiten" }),
                ("RibbonGroupOffertespiegelBegroting", "Begroting", new[] { "Offertespiegel Selectie kopieren voor begroting", "Offertespiegel Terugschrijven naar begroting" }),
                ("RibbonGroupOffertespiegelRegels", "Regels", new[] { "Offertespiegel Regelkenmerk", "Commentaar" }),
            }),
        };

        /// <summary>
        /// De tabbladen die zonder geopend document zichtbaar zijn; de andere toont het hoofdvenster
        /// bij het venster dat ze nodig heeft.
        /// </summary>
        private static readonly string[] s_ZichtbaarZonderDocument =
        {
            "RibbonTabStart", "RibbonTabInvoegen", "RibbonTabBewerken", "RibbonTabControleren", "RibbonTabBeeld", Constanten.RibbontabGereedschap,
        };

        /// <summary>
        /// Keys that become StateButtonTools, tools with a checked state; membership only counts
        /// when the key is in neither s_Menus nor s_Panelen, which MaakTool checks first. The
        /// status bar items are not listed, because MaakTool recognises them by their "Statusbalk "
        /// prefix. The six ZoomX keys appear in the ZoomX menu as state buttons.
        /// </summary>
        private static readonly HashSet<string> s_StateButtons = new()
        {
            "Boomstructuur", "Regeltotalen", "Regelvenster", "Klassiek", "Begrotingsblad", "Middelen", "DigitaalMeten", "Invoegen 2BA",
            "Zoekboom kostendatabase", "Zoekboom element", "Zoekboom middelen", "Zoekboom prijzen", "Leverancier prijzenboek", "Logboek",
            "Langtekstvenster", "Werkbalk zoek", "Kolom vast", "Kolom uren wijzigbaar", "Venster tabbladen", "Verschillen prijzenboek",
            "Filter actief", "Regel automatisch toevoegen", "Regel actief", "Regel afdrukken", "Regel vet afdrukken", "Geen hoeveelheid afdrukken",
            "Geen prijs afdrukken", "Onderbouwing afdrukken", "Regel vastprijs", "Pagina-einde",
            "ZoomX200", "ZoomX150", "ZoomX125", "ZoomX100", "ZoomX75", "ZoomX50",
            "Offertespiegel Prijs inclusief", "Offertespiegel Zelf ingevoerd", "Offertespiegel Regel niet afdrukken", "Offertespiegel Hoeveelheid niet afdrukken", "Offertespiegel Prijs niet afdrukken",
        };

        /// <summary>
        /// De panelen: in het achtermenu per onderdeel, in het lint de keuze van regeltypes en opmaak.
        /// </summary>
        private static readonly HashSet<string> s_Panelen = new()
        {
            "Nieuw begroting", "NaarErpContainer", "Eigenschappen Uurlonen", "Eigenschappen Valuta", "Eigenschappen Meetstaten", "Eigenschappen Meetstaatmodellen",
            "Beheer Begrotingen", "Beheer Referentiebegrotingen", "Beheer Basisbegrotingen", "Beheer Projecten",
            "CmValutaBestand", "CmBegrotingsmodellen", "Meetstaatmodellen", "CmKopteksEnVoettekst", "CmCodelijstBestanden", "CmReservekopie", "CmAutorisatie",
            "ApplicationMenuLogboek", "HelpNieuws", "Regel types", "Kies opmaak",
        };

        /// <summary>
        /// Het woord waaraan het hoofdvenster een paneel van het achtermenu herkent.
        /// </summary>
        private static readonly Dictionary<string, string> s_Onderdelen = new()
        {
            ["ApplicationMenuNieuw"] = "Nieuw",
            ["ApplicationMenuEigenschappen"] = "Eigenschappen",
            ["ApplicationMenuBegrotingsbeheer"] = "Beheren",
            ["ApplicationMenuInstellingen"] = "Instellingen",
            ["ApplicationMenuHelp"] = "Help",
            ["ApplicationMenuExporteren"] = "Exporteren",
        };

        /// <summary>
        /// De opschriften die de projectteksten geven.
        /// </summary>
        private static readonly Dictionary<string, string> s_Opschriften = new()
        {
            ["RibbonTabInvoegen"] = nameof(ProjectResources.Invoegen),
            ["RibbonTabBeeld"] = nameof(ProjectResources.TRBeeld),
            ["RibbonTabInstallatie"] = nameof(ProjectResources.Installatie),
            ["RibbonTabCodelijst"] = nameof(ProjectResources.TRCodelijst),
            ["RibbonTabProject"] = nameof(ProjectResources.TRProject),
            ["ApplicationMenuOpenen"] = nameof(ProjectResources.Openen),
            ["ApplicationMenuImporteren"] = nameof(ProjectResources.Importeren),
            ["ApplicationMenuLogboek"] = nameof(ProjectResources.TRLOGBOEK),
            ["Logboek"] = nameof(ProjectResources.TRLOGBOEK),
            ["NaarErpContainer"] = nameof(ProjectResources.CaptionNaarErp),
            ["InvoegenLeegDocument"] = nameof(ProjectResources.InvoegenLeegDocument),
            ["InvoegenDocumentObvSjabloon"] = nameof(ProjectResources.InvoegenDocumentObvSjabloon),
            ["Structuur Popup Document Invoegen"] = nameof(ProjectResources.StructuurDocumentInvoegenPopup),
            ["Structuur Document Openen"] = nameof(ProjectResources.StructuurDocumentOpenen),
            ["Structuur Document Naam wijzigen"] = nameof(ProjectResources.StructuurDocumentNaamWijzigen),
            ["Structuur Document Verwijderen"] = nameof(ProjectResources.StructuurDocumentVerwijderen),
            ["NieuwWordSjabloon"] = nameof(ProjectResources.NieuwWordSjabloon),
            ["WordSjabloonWijzigen"] = nameof(ProjectResources.WordSjabloonWijzigen),
            ["Structuur Map nieuw"] = nameof(ProjectResources.TRAmp_Nieuw),
            ["Structuur Map Hernoemen"] = nameof(ProjectResources.TRAmp_Hernoemen),
            ["Structuur Map Kopieren"] = nameof(ProjectResources.TRAmp_Kopieren),
            ["Structuur Map Plakken"] = nameof(ProjectResources.TRAmp_Plakken),
            ["Structuur Map Samenvouwen"] = nameof(ProjectResources.TRAmp_Samenvouwen),
            ["Structuur Map Uitvouwen"] = nameof(ProjectResources.TRAmp_Uitvouwen),
            ["Structuur Map verwijderen"] = nameof(ProjectResources.TRAmp_Map_verwijderen),
            ["Structuur Element verwijderen"] = nameof(ProjectResources.TRAmp_Element_verwijderen),
            ["Structuur Verbergen"] = nameof(ProjectResources.TRAmp_Verbergen),
            ["Ib Prijs Actualiseren"] = nameof(ProjectResources.TRMNU_BEWERKEN_IB_ACTUALISEREN),
            ["StartElementniveauTonen"] = nameof(ProjectResources.MNU_START_ELEMENTNIVEAU_TONEN),
            ["Overnemen in andere begroting"] = nameof(ProjectResources.MNU_START_OVERNEMENINANDEREBGR),
            ["Overnemen in nieuwe begroting"] = nameof(ProjectResources.MNU_START_OVERNEMENINNIEUWEBGR),
            ["IBArtikelen"] = nameof(ProjectResources.TRIBArtikelenCaption),
            ["Uneto-VNI Calculatietijdnormen"] = nameof(ProjectResources.TechniekNederlandCalculatietijdnormen),
            ["Import XTB-bestand"] = nameof(ProjectResources.Importeren_XTB),
            ["Opslaan als TRAD-XTB"] = nameof(ProjectResources.Exporteren_XTB),
            ["Kies meetstaat"] = nameof(ProjectResources.KiesMeetstaat),
            ["MetenToelichting"] = nameof(ProjectResources.Toelichting),
        };

        /// <summary>
        /// De afbeeldingen die het programma bij zich heeft, voor de tools waar ze bij horen.
        /// </summary>
        private static readonly Dictionary<string, (Image Klein, Image Groot)> s_Afbeeldingen = new()
        {
            ["Selectie knippen"] = (Properties.Resources.Knippen_16x16, Properties.Resources.Knippen_32x32),
            ["Selectie kopiëren"] = (Properties.Resources.Kopieren_16x16, Properties.Resources.Kopieren_32x32),
            ["Selectie plakken"] = (Properties.Resources.Plakken_16x16, Properties.Resources.Plakken_32x32),
            ["Plakken"] = (Properties.Resources.Plakken_16x16, Properties.Resources.Plakken_32x32),
            ["Open begroting"] = (Properties.Resources.Openen_16x16, Properties.Resources.Openen_32x32),
            [Defines.Openen] = (Properties.Resources.Openen_16x16, Properties.Resources.Openen_32x32),
            ["Nieuw begroting"] = (Properties.Resources.Nieuw_bestand_16x16, Properties.Resources.Nieuw_bestand_32x32),
            [Defines.BtnBackstageNew] = (Properties.Resources.Nieuw_16x16, Properties.Resources.Nieuw_32x32),
            ["Nieuwe regel eronder"] = (Properties.Resources.Regel_16x16, Properties.Resources.Regel_32x32),
            ["Regel verwijderen"] = (Properties.Resources.Regel_verwijderen_16x16, Properties.Resources.Regel_verwijderen_32x32),
            ["Structuur Element verwijderen"] = (Properties.Resources.Verwijderen_16x16, Properties.Resources.Verwijderen_32x32),
            ["Logboek leegmaken"] = (Properties.Resources.Logboek_Leegmaken_16x16, Properties.Resources.Logboek_Leegmaken_16x16),
            ["StartAllesInklappen"] = (Properties.Resources.Alles_inklappen_16x16, Properties.Resources.Alles_inklappen_16x16),
            ["StartAllesUitklappen"] = (Properties.Resources.Alles_uitklappen_16x16, Properties.Resources.Alles_uitklappen_16x16),
            ["Ga naar"] = (Properties.Resources.ga_naar_16x16, Properties.Resources.ga_naar_32x32),
            [Defines.BtnBackstageBeheer] = (Properties.Resources.Archiefkast_16x16, Properties.Resources.Archiefkast_32x32),
            ["Leverancier prijzenboek"] = (Properties.Resources.Prijzenboek_16x16, Properties.Resources.Prijzenboek_16x16),
            ["BIM-meetstaten"] = (Properties.Resources.BIM_meetstaten_16x16, Properties.Resources.BIM_meetstaten_16x16),
            ["Invoegen 2BA"] = (Properties.Resources._2ba_16x16, Properties.Resources._2ba_16x16),
        };

        #endregion Indeling

        /// <summary>
        /// Resolved once when the object is made.
        /// </summary>
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();

        /// <summary>
        /// Every access goes to the client, so the manager in use is the one the client holds at
        /// that moment.
        /// </summary>
        protected override UltraToolbarsManager ToolbarsManager => _client.ToolbarsManager;

        /// <summary>
        /// nameof gives the text "TradClient".
        /// </summary>
        protected override string ToolbarsFileIdentifier => nameof(TradClient);

        /// <summary>
        /// Bouwt eerst alle menu's (met hun tools), dan het achtermenu, het lint en de werkbalk van
        /// de tabbladen; elke tool bestaat één keer en staat als exemplaar op elke plaats.
        /// </summary>
        protected override void MaakToolbars()
        {
            // The order is fixed. Menus come first, so their tools exist before anything refers to
            // them. Then come the application menu, the ribbon tabs with their groups, the first
            // tab as selection, and finally the toolbar beside the tabs. Every step checks Exists
            // before adding, so the ribbon may already hold tabs, groups or tools, and a second
            // run adds nothing twice.
            var manager = ToolbarsManager;
            manager.Ribbon.Visible = true;
            manager.Ribbon.Caption = "Bestand";

            // Each menu is made with all its contents; a menu that another menu already created,
            // such as AfdrukkenBegroting inside ApplicationMenuAfdrukken, is found existing and
            // skipped.
            foreach (var menu in s_Menus.Keys)
            {
                MaakTool(manager, menu, null);
            }

            var navigatie = manager.Ribbon.ApplicationMenu2010.NavigationMenu;
            // Each key is checked just before it is added, so a key already in the navigation menu
            // is skipped. The loop runs over s_Achtermenu, not over the tool collection, so adding
            // inside the loop is allowed.
            foreach (var key in s_Achtermenu.Where(key => !navigatie.Tools.Exists(key)))
            {
                // For menu keys this returns at once, because the loop above already made them.
                MaakTool(manager, key, null);
                navigatie.Tools.AddTool(key);
            }

            foreach (var (tabKey, tabCaption, contextgroep, groepen) in s_Tabbladen)
            {
                // An existing tab is reused with its caption unchanged; only a new tab gets its
                // caption through Opschrift, e.g. RibbonTabBeeld takes the TRBeeld resource when
                // that has a text.
                var tab = manager.Ribbon.Tabs.Exists(tabKey) ? manager.Ribbon.Tabs[tabKey] : manager.Ribbon.Tabs.Add(tabKey, Opschrift(tabKey, tabCaption));
                tab.Visible = s_ZichtbaarZonderDocument.Contains(tabKey);
                if (contextgroep != null)
                {
                    // A contextual group is reused by key if it exists; its caption is set to the
                    // tab caption on every run, and it starts hidden.
                    var groep = manager.Ribbon.ContextualTabGroups.Exists(contextgroep) ? manager.Ribbon.ContextualTabGroups[contextgroep] : manager.Ribbon.ContextualTabGroups.Add(contextgroep);
                    groep.Caption = tabCaption;
                    groep.Visible = false;
                    tab.ContextualTabGroup = groep;
                    // This overrides the visibility set above for contextual tabs: the tab itself
                    // stays visible, and whether Meten or Staart shows is left to its group's
                    // Visible.
                    tab.Visible = true;
                }

                // Group keys are only unique within a tab; RibbonGroupRegels exists in both Start
                // and Staart, with different tools.
                foreach (var (groepKey, groepCaption, tools) in groepen)
                {
                    // An existing group keeps its caption; a new group gets groepCaption directly,
                    // without a resource lookup.
                    var ribbonGroep = tab.Groups.Exists(groepKey) ? tab.Groups[groepKey] : tab.Groups.Add(groepKey, groepCaption);
                    foreach (var key in tools.Where(key => !ribbonGroep.Tools.Exists(key)))
                    {
                        // The tab caption is passed as onderdeel; MaakTool only uses it for a
                        // panel created here for the first time, such as Regel types in Start.
                        MaakTool(manager, key, tabCaption);
                        // Places an instance of the shared tool in this group; the same tool may
                        // also sit elsewhere, e.g. Selectie plakken is in Klembord, in the
                        // Codelijst tab and in several popup menus.
                        ribbonGroep.Tools.AddTool(key);
                    }
                }
            }

            // Tabs[0] is the first tab in the collection; when the ribbon started empty, that is
            // RibbonTabStart, the first entry of s_Tabbladen.
            manager.Ribbon.SelectedTab = manager.Ribbon.Tabs[0];

            var tabItemToolbar = manager.Ribbon.TabItemToolbar;
            // As with the navigation menu, an instance already on this toolbar is not added twice.
            foreach (var key in s_TabItemToolbar.Where(key => !tabItemToolbar.Tools.Exists(key)))
            {
                MaakTool(manager, key, null);
                tabItemToolbar.Tools.AddTool(key);
            }
        }

        /// <summary>
        /// Maakt de tool met deze sleutel (één keer) en, voor een menu, de tools erin.
        /// </summary>
        private void MaakTool(UltraToolbarsManager manager, string key, string onderdeel)
        {
            // Once a key exists, the first creation stands: its type, caption and images are not
            // revisited, and the caller only adds another instance.
            if (manager.Tools.Exists(key))
            {
                return;
            }

            ToolBase tool;
            // The order of the checks decides the type: a key in s_Menus is a menu even if it is
            // listed elsewhere, so Regel kenmerk in the ribbon group Regels is a popup menu there
            // too.
            if (s_Menus.TryGetValue(key, out var inhoud))
            {
                // Its contents are added below, after the tool itself is in the manager.
                tool = new PopupMenuTool(key);
            }
            else if (s_Panelen.Contains(key))
            {
                tool = new PopupControlContainerTool(key);
            }
            else if (s_StateButtons.Contains(key) || key.StartsWith("Statusbalk ") && !key.EndsWith("Popup Menu"))
            {
                // && binds tighter than ||, so a key becomes a state button when it is in
                // s_StateButtons, or when it starts with "Statusbalk " and does not end with
                // "Popup Menu". For example, "Statusbalk Uren" is a state button, while
                // "Statusbalk Popup Menu" has already been made a menu above.
                tool = new StateButtonTool(key);
            }
            else
            {
                // The few keys that need another tool type; every other key becomes a plain
                // ButtonTool.
                tool = key switch
                {
                    "Bestand MRUList" => new ListTool(key),
                    "Selecteer filter" => new ComboBoxTool(key),
                    "Venster MDIWindowList" => new MdiWindowListTool(key),
                    "PopupLabel" => new LabelTool(key),
                    _ => new ButtonTool(key),
                };
            }

            // The caption comes from the resources first, else from the key: "CmReservekopie"
            // becomes "Reservekopie", and a key with a space stays as it is.
            tool.SharedProps.Caption = Opschrift(key, StandaardOpschrift(key));
            if (tool is PopupControlContainerTool)
            {
                // Het hoofdvenster herkent een paneel van het achtermenu aan het tweede woord van
                // deze naam; een paneel in het lint heeft de naam van zijn tabblad ervoor.
                var woord = Onderdeel(key);
                // For example, "Eigenschappen Uurlonen" lies in ApplicationMenuEigenschappen, so
                // it reads "Achtermenu Eigenschappen: Eigenschappen Uurlonen". "Regel types" is in
                // no application menu and is made from tab Start, so it reads "Start Regel types".
                // Without a tab, the prefix falls back to "Lint".
                var voorvoegsel = woord != null ? "Achtermenu " + woord + ":" : onderdeel ?? "Lint";
                tool.SharedProps.CustomizerCaption = voorvoegsel + " " + tool.SharedProps.Caption;
            }

            // Tools without an entry get no image here; for some entries, the small picture also
            // serves as the large one.
            if (s_Afbeeldingen.TryGetValue(key, out var afbeelding))
            {
                tool.SharedProps.AppearancesSmall.Appearance.Image = afbeelding.Klein;
                tool.SharedProps.AppearancesLarge.Appearance.Image = afbeelding.Groot;
            }

            // The tool is added to the manager before its contents are made, so a menu reached
            // again through its own contents stops at the Exists check.
            manager.Tools.Add(tool);

            // inhoud is only non-null when the key was found in s_Menus.
            if (inhoud != null)
            {
                var menu = (PopupMenuTool)tool;
                foreach (var sub in inhoud)
                {
                    // Submenus recurse: ApplicationMenuAfdrukken creates AfdrukkenBegroting, which
                    // in turn creates its two tools; sub-tools get no onderdeel.
                    MaakTool(manager, sub, null);
                    // Adds an instance of the sub-tool to this menu; a sub-tool shared by several
                    // menus, like Selectie knippen in several popup menus, is made once and added
                    // to each.
                    menu.Tools.AddTool(sub);
                }
            }
        }

        /// <summary>
        /// Het onderdeel van het achtermenu waarin een tool staat.
        /// </summary>
        private static string Onderdeel(string key)
        {
            // A menu key of the application menu gives its own word directly, e.g.
            // ApplicationMenuHelp gives "Help".
            if (s_Onderdelen.TryGetValue(key, out var woord))
            {
                return woord;
            }

            // Otherwise, the first s_Onderdelen menu whose direct contents list the key gives its
            // word; for example, HelpNieuws gives "Help" through ApplicationMenuHelp. Tools in
            // deeper submenus are not found.
            foreach (var paar in s_Onderdelen)
            {
                if (s_Menus.TryGetValue(paar.Key, out var inhoud) && inhoud.Contains(key))
                {
                    return paar.Value;
                }
            }

            // ApplicationMenuLogboek is a panel of its own without a menu, so its word is given
            // here; any other key gives null, which MaakTool treats as a ribbon tool.
            return key == "ApplicationMenuLogboek" ? "Logboek" : null;
        }

        /// <summary>
        /// Het opschrift uit de projectteksten, als die er een voor de tool heeft.
        /// </summary>
        private static string Opschrift(string key, string standaard)
        {
            // A key without an entry keeps the given default, and the resources are not asked.
            if (!s_Opschriften.TryGetValue(key, out var resourceKey))
            {
                return standaard;
            }

            // The lookup uses ProjectResources.Culture; the value from s_Opschriften is the
            // resource property name that nameof produced.
            var tekst = ProjectResources.ResourceManager.GetString(resourceKey, ProjectResources.Culture);
            // A missing or empty text, or one equal to the resource name itself, falls back to the
            // default, so the resource name is never shown as a caption.
            return string.IsNullOrEmpty(tekst) || tekst == resourceKey ? standaard : tekst;
        }

        /// <summary>
        /// Zonder projecttekst: de sleutel zelf, leesbaar gemaakt (ApplicationMenuOpslaanAls wordt
        /// "Opslaan als", ZoomX125 "125%", BtnVpbLoonWw "Vpb loon ww").
        /// </summary>
        private static string StandaardOpschrift(string key)
        {
            // The length check keeps the bare menu key ZoomX out of this case; it then goes
            // through the word split below and becomes "Zoom x".
            if (key.StartsWith("ZoomX") && key.Length > 5)
            {
                // Everything after "ZoomX" plus a percent sign, e.g. ZoomX75 gives "75%".
                return key.Substring(5) + "%";
            }

            // Keys with a space or hyphen are already readable, e.g. "Pagina-einde" or "Regel
            // actief", and are returned unchanged.
            if (key.Contains(' ') || key.Contains('-'))
            {
                return key;
            }

            var naam = key;
            foreach (var voorvoegsel in new[] { "ApplicationMenu", "Btn", "Cm" })
            {
                // Only one prefix is removed, and only when a capital follows it, so
                // CmReservekopie loses "Cm" whereas a key like "Cmxyz" would keep it.
                if (naam.StartsWith(voorvoegsel) && naam.Length > voorvoegsel.Length && char.IsUpper(naam[voorvoegsel.Length]))
                {
                    // ApplicationMenuOpslaanAls leaves "OpslaanAls" here, which the loop below
                    // turns into "Opslaan als".
                    naam = naam.Substring(voorvoegsel.Length);
                    break;
                }
            }

            var opschrift = new StringBuilder();
            // A space goes before each capital that follows a non-capital, and that capital is
            // lowered, while runs of capitals stay together. So "HelpCheckUpdates" becomes "Help
            // check updates", and "ElementInUitKlappen" becomes "Element in uit klappen".
            for (int i = 0; i < naam.Length; i++)
            {
                if (i > 0 && char.IsUpper(naam[i]) && !char.IsUpper(naam[i - 1]))
                {
                    opschrift.Append(' ');
                    // Digits get no space, so ButtonKop10 gives "Button kop10".
                    opschrift.Append(char.ToLowerInvariant(naam[i]));
                }
                else
                {
                    // Characters that start no new word are copied as they are, so the first
                    // letter keeps its case.
                    opschrift.Append(naam[i]);
                }
            }

            return opschrift.ToString();
        }
    }
}
