using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Ixtavo.ErpIntegration;
using TalviNix.UI.Brink;

namespace TalviNix.UI.ErpIntegration
{
    /// <summary>
    /// Het paneel "Naar ERP" van het achtermenu: een knop per ERP-koppeling van de klant; een klik
    /// verzendt de actieve begroting naar die koppeling.
    /// </summary>
    public class NaarErpVerzendenControl : BUserControl
    {
        private readonly Func<Guid, Task> m_Verzenden;

        public NaarErpVerzendenControl(IReadOnlyList<ErpVendorConnection> vendorConnections, Func<Guid, Task> verzenden)
        {
            m_Verzenden = verzenden;
            AnyVendors = vendorConnections.Count > 0;

            var knoppen = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            foreach (var koppeling in vendorConnections)
            {
                var knop = new Button
                {
                    Text = $"{koppeling.OphalenErpLeverancierNaam()} - {koppeling.Name}",
                    AutoSize = true,
                    MinimumSize = new System.Drawing.Size(300, 36),
                    TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                    Tag = koppeling.Id,
                };
                knop.Click += async (sender, e) => await m_Verzenden((Guid)((Button)sender).Tag);
                knoppen.Controls.Add(knop);
            }

            Controls.Add(knoppen);
        }

        /// <summary>
        /// Heeft de klant ERP-koppelingen? Zonder koppelingen blijft het paneel verborgen.
        /// </summary>
        public bool AnyVendors { get; }
    }
}
