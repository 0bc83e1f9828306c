namespace TalviNix.UI.MJOBRapportage
{
    using System;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;
    using TalviNix.BL.Brink;
    using TalviNix.UI.Brink;

    /// <summary>
    /// Makes the maintenance report form that fits a report definition: the form whose data set
    /// (datasetMjob, datasetKapitalisatie, datasetNcw) the .rdlc file declares.
    /// </summary>
    internal static class BRapportFactory
    {
        private const string c_DataSetKapitalisatie = "datasetKapitalisatie";
        private const string c_DataSetNcw = "datasetNcw";

        /// <summary>
        /// A definition that cannot be read gets the multi-year maintenance form, which tells the
        /// user the report does not exist when it is shown.
        /// </summary>
        internal static BForm MaakRapportForm(string klantnaam, string rapportNaam, Guid rapportid, string refNaam,
            string projectNaam, BBrinkKostenbestandEigenschappen eigenschappen, DataTable scenarioTable)
        {
            var dataSets = GeefDataSets(rapportNaam);
            if (dataSets.Contains(c_DataSetKapitalisatie, StringComparer.OrdinalIgnoreCase))
                return new BRapportTradKapitalisatie(klantnaam, rapportNaam, rapportid, refNaam, projectNaam, eigenschappen, scenarioTable);
            if (dataSets.Contains(c_DataSetNcw, StringComparer.OrdinalIgnoreCase))
                return new BRapportTradNettoContanteWaarde(klantnaam, rapportNaam, rapportid, refNaam, projectNaam, eigenschappen, scenarioTable);
            return new BRapportTradMjob(klantnaam, rapportNaam, rapportid, refNaam, projectNaam, eigenschappen, scenarioTable);
        }

        private static string[] GeefDataSets(string rapportNaam)
        {
            if (string.IsNullOrEmpty(rapportNaam) || !File.Exists(rapportNaam))
                return [];

            try
            {
                return XDocument.Load(rapportNaam).Descendants()
                    .Where(e => e.Name.LocalName == "DataSet")
                    .Select(e => (string)e.Attribute("Name") ?? string.Empty)
                    .ToArray();
            }
            catch (System.Xml.XmlException)
            {
                return [];
            }
        }
    }
}
