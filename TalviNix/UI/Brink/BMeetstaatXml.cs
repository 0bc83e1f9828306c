/*
 * Reads and writes Meetstaat model specifications as an XML file. SchrijfXml writes the selected
 * models under a versioned root element, adds a stylesheet instruction chosen by the UI language,
 * and copies that stylesheet next to the file. LeesXml walks the file with a forward-only reader,
 * checks the root version, and hands each parsed model to the collection to be stored. It stops at
 * the first version or storage failure. m_Titel is shared state: each entry method sets it first,
 * and it is then used as a message caption and as the grouping label.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI;
using TalviNix.UI.Programma;

namespace TalviNix.UI.Brink;

/// <summary>
/// Business methods to store and retrieve Meetstaat model specifications in Xml
/// </summary>
public class BMeetstaatXml
{
    #region Constanten
    /// <summary>
    /// Written as the root "versie" attribute, and on reading the first root attribute must equal
    /// it exactly. It also seeds the meta-model info used to parse each model.
    /// </summary>
    private const string c_XmlVersie = "1.0";

    // elements
    private const string c_elMeetstaatmodellen = "MEETSTAATMODELLEN";

    // attributen
    private const string c_atVersie = "versie";

    /// <summary>
    /// Only used by the single-argument constructor, which places it in the configured work-files
    /// folder.
    /// </summary>
    private const string c_KladXmlBestand = "meetstaatmodellen.xml";

    #endregion Constanten

    #region Private declarations

    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();                     
    
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();

    private readonly IIxtavoEncoding _ixtavoEncoding = IoC.Resolve<IIxtavoEncoding>();
    private readonly System.Windows.Forms.IWin32Window m_Owner;
    /// <summary>
    /// Set at the start of LeesXml or SchrijfXml, so the version warning caption and the grouping
    /// label reflect the current operation.
    /// </summary>
    private String m_Titel;
    private readonly String m_XmlBestand;

    /// <summary>
    /// Null when built by the first two constructors; SchrijfXml then exports every BMeetstaatModel
    /// item.
    /// </summary>
    private readonly IMoetExporterenHandler? _moetExporterenHandler;

    #endregion Private declarations

    #region Constructors

    /// <summary>
    /// Stellen een BMeetstaatXml instantie samen.
    /// </summary>
    /// <param name="owner">IWin32Window owner</param>
    public BMeetstaatXml(IWin32Window owner) {
        m_Owner = owner;
        // When no work-files location is configured, Path.Combine with an empty string yields just
        // the file name, which resolves against the current directory.
        m_XmlBestand = Path.Combine(_lanraVan.GetLocation(ApplicationLocation.Werkbestanden) ?? String.Empty, c_KladXmlBestand);
    }


    /// <summary>
    /// Stellen een BMeetstaatXml instantie samen.
    /// </summary>
    /// <param name="owner">Eigenaar</param>
    /// <param name="xmlBestand">Naam van Xml bestand</param>
    public BMeetstaatXml(IWin32Window owner, String xmlBestand) {
        m_Owner = owner;
        m_XmlBestand = xmlBestand;
    }

    /// <summary>
    /// Stellen een BMeetstaatXml instantie samen.
    /// </summary>
    /// <param name="owner">Eigenaar</param>
    /// <param name="xmlBestand">Naam van Xml bestand</param>
    /// <param name="moetExporterenHandler">De eventhandler die moet worden aangeroepen wanneer controle moet worden uitgevoerd op export</param>
    public BMeetstaatXml(IWin32Window owner, String xmlBestand, IMoetExporterenHandler moetExporterenHandler) {
        m_Owner = owner;
        m_XmlBestand = xmlBestand;
        _moetExporterenHandler = moetExporterenHandler;
    }

    #endregion Constructors

    #region Private methods
 
    /// <summary>
    /// Checks only the first attribute, whatever its name. A missing attribute or any other value
    /// shows a warning and returns false, which makes LeesXml stop reading.
    /// </summary>
    private bool LeesMeetstaatmodellenAttributen(XmlTextReader xmlTextReader) {
        if (xmlTextReader.MoveToFirstAttribute()) {
            if (xmlTextReader.Value == c_XmlVersie) {
                return true;
            }
        }
        MessageBox.Show(m_Owner, ProjectResources.BRB0717, m_Titel);
        return false;
    }

    #endregion Private methods

    #region Public properties

    public String _XmlBestand {
        get { return m_XmlBestand; }
    }
    #endregion Public properties

    #region Public methods

    /// <summary>
    /// Inlezen van de Meetstaat model specificaties van het Gedefinieerde Xml bestand
    /// (<see cref="BMeetstaatXml"/>) en deze schrijft hij weg als onder beheer zijnde
    /// modellen voor import op verschillende Calculatie presentaties.
    /// </summary>
    /// <param name="meetstaatModelVzl">Verzameling waarin de modellen worden weggeschreven</param>
    public void LeesXml(IMeetstaatModelVzl meetstaatModelVzl) {
        m_Titel = ProjectResources.BRB0718;

        XmlTextReader xmlTextReader = new XmlTextReader(m_XmlBestand) { DtdProcessing = DtdProcessing.Ignore };
        BTabelModel.MetaModelInfo metaModelInfo = new BTabelModel.MetaModelInfo(c_XmlVersie);
        IMeetstaatDocument meetstaatDocument = meetstaatModelVzl._MeetstaatDocument;
        // Paired with the titled call in the finally block, so grouping is closed even if parsing
        // throws.
        meetstaatDocument?.GroepeerOpdrachten();

        try {
            while (xmlTextReader.Read()) {
                bool lezen = true;
                if (xmlTextReader.Name != null) {
                    if (xmlTextReader.NodeType == XmlNodeType.Element) {
                        // The root constant is upper-case, so upper-casing the name makes the root
                        // element match regardless of case.
                        switch(xmlTextReader.Name.ToUpper()) {
                            case c_elMeetstaatmodellen:
                                lezen = LeesMeetstaatmodellenAttributen(xmlTextReader);
                                break;
                            case BMeetstaatModel.c_elMeetstaatModel:
                                BMeetstaatModel meetstaatModel = BMeetstaatModel.LeesMeetstaatModelXml(xmlTextReader, metaModelInfo);
                                if (meetstaatModel != null) {
                                    // A non-empty message shows a warning and aborts the rest of
                                    // the file. Models stored before that point stay stored.
                                    String foutmelding = meetstaatModelVzl.SchrijfMeetstaatModel(meetstaatModel, EnumConverter.VanBooleans(true, false, true), -1, false);
                                    if (!String.IsNullOrEmpty(foutmelding)) {
                                        foutmelding = $"{foutmelding}{Environment.NewLine}{ProjectResources.BRB0779}";
                                        _client.ToonMelding(foutmelding, EMessageBoxIcon.Warning);
                                        lezen = false;
                                    }
                                }
                                break;
                        }
                    }
                    else if (xmlTextReader.NodeType == XmlNodeType.EndElement) {
                        // Closing the root ends reading. Other end tags are passed over.
                        if (String.Compare(xmlTextReader.Name, c_elMeetstaatmodellen, true) == 0)
                            return;
                    }
                }
                if (!lezen) {
                    return;
                }
            }
        }
        finally {
            meetstaatDocument?.GroepeerOpdrachten(m_Titel);
            xmlTextReader.Close();
        }
    }

    public void SchrijfXml(IList<IMeetstaatModelListItem> vzl) {
        // With nothing to export, no file is created and an existing file is left untouched.
        if (vzl == null || vzl.Count == 0) {
            return;
        }

        m_Titel = ProjectResources.BRB0719;

        // The writer creates or overwrites the target file, encoded as Windows-1252.
        XmlTextWriter xmlWriter = new(m_XmlBestand, _ixtavoEncoding.Windows1252) {
            Formatting = Formatting.Indented
        };
        xmlWriter.WriteStartDocument();

        string bestandsnaam = BepaalStylesheet();
        // The href is a bare file name, so a browser looks for the stylesheet beside the XML;
        // KopieerStylesheet puts it there.
        xmlWriter.WriteProcessingInstruction("xml-stylesheet", "type='text/xsl' href='" + bestandsnaam + "'");

        xmlWriter.WriteStartElement(c_elMeetstaatmodellen);
        xmlWriter.WriteAttributeString(c_atVersie, c_XmlVersie);

        foreach (IMeetstaatModelListItem item in vzl) {
            bool moetExporteren = true;
            // Items that are not BMeetstaatModel are silently skipped.
            if (item is BMeetstaatModel model)
            {
                if (_moetExporterenHandler is not null)
                {
                    // The handler decides per model and is also passed on into the model's own
                    // SchrijfXml.
                    moetExporteren = _moetExporterenHandler.OnMoetExporteren(model);
                }

                if (moetExporteren)
                {
                    model.SchrijfXml(xmlWriter, _moetExporterenHandler);
                }
            }
        }

        xmlWriter.WriteEndElement();
        xmlWriter.WriteEndDocument();

        xmlWriter.Flush();
        xmlWriter.Close();

        // Runs only after the XML is closed.
        KopieerStylesheet(bestandsnaam);
    }

    /// <summary>
    /// Wijs een XSL-stylesheet toe op basis van de ingestelde taal
    /// </summary>
    private string BepaalStylesheet()
    {
        // For example, "fr" selects meetstaatmodel_fr.xsl, while any code outside the three listed
        // falls back to c_XSLBestand.
        var taalCode = _lanraVan.Language.Value;
        var stylesheetNaam = taalCode switch
        {
            "de" => "meetstaatmodel_de.xsl",
            "en" => "meetstaatmodel_en.xsl",
            "fr" => "meetstaatmodel_fr.xsl",
            _ => c_XSLBestand
        };
        return stylesheetNaam;
    }

    /// <summary>
    /// Voorkom de foutmelding "Map toegang geweigerd" in Edge... De meeste browsers kunnen lezen in Xml, maar niet in Xsl.
    /// Desnoods kopieer je de XSL naar dezelfde locatie als de XML.
    /// </summary>
    private void KopieerStylesheet(string bestandsnaam)
    {
        string xslaan = Path.Combine(Path.GetDirectoryName(m_XmlBestand), bestandsnaam);
        // An existing stylesheet in the target folder is kept as is. If the source is also absent,
        // nothing is copied and the XML refers to a file that does not exist.
        if (!File.Exists(xslaan))
        {
            // The source is the Stylesheets subfolder of the application base directory;
            // GetDirectoryName strips its trailing separator.
            string xslvan = Path.Combine(Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory), "Stylesheets", bestandsnaam);
            if (File.Exists(xslvan))
            {
                File.Copy(xslvan, xslaan);
            }
        }
    }

    #endregion Public methods

    #region Constanten
    private const string c_XSLBestand = "meetstaatmodel.xsl";
    #endregion Constanten
}
