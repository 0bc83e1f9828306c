using System.Xml.Serialization;

namespace xmlparsing;

/// <summary>
/// The root element of the application management data (IxtavoConfiguratiebeheer) as read from an
/// embedded XML resource.
/// </summary>
[XmlRoot("IxtavoConfiguratiebeheer")]
public class IxtavoConfiguratiebeheer
{
}
