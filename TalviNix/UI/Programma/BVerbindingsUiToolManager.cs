/*
 * Builds one account-menu button per connection from the IoC-resolved connection manager,
 * captioned with the connection's ToString and enabled only while it is active.
 */
using System.Collections.Generic;
using System.Linq;
using TalviNix.DependencyConfiguration;
using TalviNix.Verbindingen.Verbindingstatus;
using Infragistics.Win.UltraWinToolbars;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// De verbindingen van het programma (webdiensten, database) als regels in het account-menu,
    /// met hun status.
    /// </summary>
    public sealed class BVerbindingsUiToolManager
    {
        private readonly IVerbindingsManager _verbindingsManager = IoC.Resolve<IVerbindingsManager>();

        public IEnumerable<ButtonTool> GeefVerbindingTools()
        {
            // ToList builds the tools at once, so each call returns new tools that reflect the
            // connection status at that moment.
            return _verbindingsManager.GeefVerbindingen().Select((verbinding, index) =>
            {
                // The key comes from the position in the manager's sequence, so the first
                // connection gets VERBINDING_0, the second VERBINDING_1, and so on.
                var tool = new ButtonTool("VERBINDING_" + index);
                tool.SharedProps.Caption = verbinding.ToString();
                tool.SharedProps.Category = "Account";
                tool.SharedProps.ShowInCustomizer = false;
                tool.SharedProps.Enabled = verbinding.IsActive;
                return tool;
            }).ToList();
        }
    }
}
