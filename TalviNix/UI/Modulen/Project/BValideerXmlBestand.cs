using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace TalviNix.UI.Modulen.Project;

/// <summary>
/// Controleert of een XML-bestand aan een schema (xsd) voldoet.
/// </summary>
public class BValideerXmlBestand
{
    private readonly List<string> m_Meldingen = new();

    /// <summary>
    /// True wanneer het laatst gecontroleerde bestand aan zijn schema voldeed.
    /// </summary>
    public bool IsValid { get; private set; }

    /// <summary>
    /// De fouten en waarschuwingen van de laatste controle.
    /// </summary>
    public IReadOnlyList<string> Meldingen => m_Meldingen;

    /// <summary>
    /// Leest het bestand helemaal door en controleert het tegen het schema; een bestand of schema
    /// dat niet te lezen is, voldoet niet.
    /// </summary>
    public void Valideer(string xmlBestand, string xsdBestand)
    {
        m_Meldingen.Clear();
        IsValid = true;
        try
        {
            var instellingen = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            instellingen.Schemas.Add(null, xsdBestand);
            instellingen.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            instellingen.ValidationEventHandler += (sender, e) =>
            {
                m_Meldingen.Add(e.Message);
                if (e.Severity == XmlSeverityType.Error)
                {
                    IsValid = false;
                }
            };
            using var lezer = XmlReader.Create(xmlBestand, instellingen);
            while (lezer.Read())
            {
            }
        }
        catch (System.Exception ex) when (ex is XmlException or XmlSchemaException or System.IO.IOException or System.UnauthorizedAccessException)
        {
            m_Meldingen.Add(ex.Message);
            IsValid = false;
        }
    }
}
