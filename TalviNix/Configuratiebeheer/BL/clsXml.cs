/*
 * Reads and writes configuration XML. One method deserializes an embedded resource into an
 * xmlparsing.IxtavoConfiguratiebeheer object, one loads the root element of a file, and a static
 * method saves an element as the root of a new file. No state is kept between calls.
 */
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.Serialization;
using xmlparsing;

namespace TalviNix.Configuratiebeheer.BL
{
    class clsXml
    {
        public IxtavoConfiguratiebeheer LeesIxtavoConfiguratiebeheerData(string resourceName)
        {
            using (var resource = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
            {
                using (TextReader reader = new StreamReader(resource))
                {
                    // The resource must hold XML that fits the xmlparsing.IxtavoConfiguratiebeheer
                    // type; otherwise XmlSerializer throws InvalidOperationException.
                    var serializer = new XmlSerializer(typeof(xmlparsing.IxtavoConfiguratiebeheer));

                    return (xmlparsing.IxtavoConfiguratiebeheer)serializer.Deserialize(reader);
                }
            }
        }

        public XElement LeesConfigBestand(string configBestand)
        {
            // Stays null when the file does not exist, so callers must check the result before
            // use.
            XElement xElement = null;

            if (File.Exists(configBestand))
            {
                XDocument xdoc = XDocument.Load(configBestand);
                xElement = xdoc.Root;
            }

            return xElement;
        }

        /// <summary>
        /// Creates the folder when needed; any failure while saving is passed on to the
        /// caller.
        /// </summary>
        public static void OpslaanConfigBestand(string configPad, string configBestand, XElement instellingen)
        {
            string configLocatie = Path.Combine(configPad, configBestand);

            try
            {
                if (!Directory.Exists(configPad))
                {
                    Directory.CreateDirectory(configPad);
                }

                // The element becomes the root of a fresh document, so the file holds exactly this
                // element and replaces whatever was already at that path.
                var xDoc = new XDocument();
                xDoc.Add(instellingen);
                xDoc.Save(configLocatie);
            }
            catch
            {
                throw;
            }
        }
    }
}
