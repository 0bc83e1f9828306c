using System.Globalization;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;

namespace TalviNix.Data.MSSQL;

/// <summary>
/// The records of an estimate as the server writes them in XML: under the root one element per
/// record, named after its table, with one child element per column (FOR XML AUTO, ELEMENTS, as
/// leesMidXml writes the mid records; a NULL column is left out).
/// </summary>
internal sealed class TradXmlRecords
{
    private readonly ILookup<string, XElement> m_Records;

    public TradXmlRecords(XmlReader lezer)
    {
        XElement root = XElement.Load(lezer);
        m_Records = root.Elements().ToLookup(e => e.Name.LocalName, StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The records of one table as model objects: each column goes to the property of the same
    /// name; a column that is not there leaves a string empty and anything else at its default.
    /// </summary>
    public List<T> Lees<T>(string tabel) where T : new()
    {
        PropertyInfo[] eigenschappen = typeof(T).GetProperties().Where(e => e.CanWrite).ToArray();
        var records = new List<T>();
        foreach (XElement record in m_Records[tabel])
        {
            var item = new T();
            foreach (PropertyInfo eigenschap in eigenschappen)
            {
                Type type = Nullable.GetUnderlyingType(eigenschap.PropertyType) ?? eigenschap.PropertyType;
                string? waarde = record.Elements().FirstOrDefault(k => string.Equals(k.Name.LocalName, eigenschap.Name, StringComparison.OrdinalIgnoreCase))?.Value;
                if (waarde == null)
                {
                    if (type == typeof(string))
                    {
                        eigenschap.SetValue(item, string.Empty);
                    }

                    continue;
                }

                if (type == typeof(string))
                {
                    eigenschap.SetValue(item, waarde);
                }
                else if (type == typeof(Guid))
                {
                    eigenschap.SetValue(item, Guid.TryParse(waarde, out Guid guid) ? guid : Guid.Empty);
                }
                else if (type == typeof(bool))
                {
                    eigenschap.SetValue(item, waarde == "1" || string.Equals(waarde, "true", StringComparison.OrdinalIgnoreCase));
                }
                else if (type == typeof(DateTime))
                {
                    eigenschap.SetValue(item, XmlConvert.ToDateTime(waarde, XmlDateTimeSerializationMode.RoundtripKind));
                }
                else if (type.IsPrimitive || type == typeof(decimal))
                {
                    eigenschap.SetValue(item, Convert.ChangeType(waarde, type, CultureInfo.InvariantCulture));
                }
            }

            records.Add(item);
        }

        return records;
    }
}
