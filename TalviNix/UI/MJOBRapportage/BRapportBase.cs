namespace TalviNix.UI.MJOBRapportage
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;
    using TalviNix.BL;
    using TalviNix.DependencyConfiguration;
    using TalviNix.Interfaces;
    using TalviNix.UI.Brink;

    /// <summary>
    /// Base of the maintenance report forms (MJOB, capitalisation, net present value): the report
    /// definition file, the stored report data and the scenario table of the estimate they are made
    /// for, and the percentage boxes their parameters are typed in.
    /// </summary>
    internal class BRapportBase : BForm
    {
        private readonly IRapportService _rapportService = IoC.Resolve<IRapportService>();

        protected readonly string m_Klantnaam;
        /// <summary>Path of the report definition (.rdlc).</summary>
        protected readonly string m_RapportNaam;
        protected readonly Guid m_RapportId;
        protected readonly string m_ProjectNaam;
        /// <summary>
        /// The estimate's scenario per maintenance line (bgrregelnr, ondcode, hndcode, cyclus and
        /// the line's direct total), as the estimate made it when the report was asked for.
        /// </summary>
        protected readonly DataTable m_ScenarioTabel;

        /// <summary>The report rows, read by <see cref="LeesRapportData"/>.</summary>
        protected DataTable m_RapportData;

        protected int m_Opleveringsjaar;
        protected int m_Peiljaar;
        protected double m_IndexPerc;

        protected BRapportBase(string klantnaam, string rapportNaam, Guid rapportid, string projectNaam, DataTable scenarioTable)
        {
            m_Klantnaam = klantnaam ?? string.Empty;
            m_RapportNaam = rapportNaam ?? string.Empty;
            m_RapportId = rapportid;
            m_ProjectNaam = projectNaam ?? string.Empty;
            m_ScenarioTabel = scenarioTable;
        }

        /// <summary>
        /// Reads the report rows stored under the report id and takes the estimate's own cycle of
        /// each action and direct total of each line from the scenario table over them.
        /// </summary>
        protected void LeesRapportData()
        {
            m_RapportData = _rapportService.RapportDataLezen(m_RapportId);
            if (m_RapportData == null || m_ScenarioTabel == null)
                return;

            // The estimate names its direct-total column after the line datum it holds
            // (BBegrotingsRegel.EGegeven), the other columns are the keys and the cycle.
            string drktotKolom = null;
            foreach (DataColumn kolom in m_ScenarioTabel.Columns)
            {
                if (Enum.IsDefined(typeof(BBegrotingsRegel.EGegeven), kolom.ColumnName))
                    drktotKolom = kolom.ColumnName;
            }

            foreach (DataRow rij in m_RapportData.Rows)
            {
                var bgrregelnr = Convert.ToInt32(rij["bgrregelnr"], CultureInfo.InvariantCulture);
                var hndcode = rij["hndcode"].ToString();
                foreach (DataRow scenario in m_ScenarioTabel.Rows)
                {
                    if (Convert.ToInt32(scenario["bgrregelnr"], CultureInfo.InvariantCulture) != bgrregelnr)
                        continue;

                    if (drktotKolom != null)
                        rij["drktot"] = Convert.ToDouble(scenario[drktotKolom], CultureInfo.InvariantCulture);
                    var scenarioHndcode = scenario["hndcode"].ToString();
                    if (!string.IsNullOrEmpty(scenarioHndcode) && scenarioHndcode == hndcode)
                    {
                        rij["cyclus"] = Convert.ToInt64(scenario["cyclus"], CultureInfo.InvariantCulture);
                    }
                }
            }
            m_RapportData.AcceptChanges();
        }

        /// <summary>
        /// The boxes show a percentage; what is typed is shown again as one when the box is left.
        /// </summary>
        protected void MaakPercentageTextBoxes(TextBox[] textBoxes)
        {
            foreach (var textBox in textBoxes)
            {
                textBox.TextAlign = HorizontalAlignment.Right;
                textBox.Validated += (sender, e) =>
                {
                    var box = (TextBox)sender;
                    box.Text = Double2Percentage(Percentage2Double(box.Text));
                };
            }
        }

        /// <summary>A percentage (2.5 for 2.5%) as the boxes show it.</summary>
        internal static string Double2Percentage(double percentage)
        {
            return percentage.ToString("0.##", CultureInfo.CurrentCulture) + " %";
        }

        /// <summary>
        /// The percentage a box's text shows (2.5 for "2,5 %"); 0 when the text holds no number.
        /// </summary>
        internal static double Percentage2Double(string tekst)
        {
            var getal = (tekst ?? string.Empty).Replace("%", string.Empty).Trim();
            if (double.TryParse(getal, NumberStyles.Float, CultureInfo.CurrentCulture, out var waarde))
                return waarde;
            if (double.TryParse(getal, NumberStyles.Float, CultureInfo.InvariantCulture, out waarde))
                return waarde;
            return 0.0;
        }

        /// <summary>A box's percentage as a report parameter value (invariant number).</summary>
        internal static string Percentage2ParameterValue(TextBox textBox)
        {
            return Percentage2Double(textBox.Text).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A box's percentage as text for the report.</summary>
        internal static string Percentage2Text(TextBox textBox)
        {
            return Double2Percentage(Percentage2Double(textBox.Text));
        }
    }
}
