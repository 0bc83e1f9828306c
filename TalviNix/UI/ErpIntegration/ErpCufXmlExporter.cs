/*
 * Builds an in-memory export stream by having TradNaarCufXml write the budget held by
 * IBegrotingHelper section by section, then copying the result into a fresh stream for the caller.
 */
using TalviNix.BL;
using TalviNix.DependencyConfiguration;
using Ixtavo.ErpIntegration.Interfaces;
using System.IO;

namespace TalviNix.UI.ErpIntegration
{
    internal sealed class ErpCufXmlExporter : IExportStreamProvider
    {
        private readonly IBegrotingHelper _begrotingHelper = IoC.Resolve<IBegrotingHelper>();
        public Stream CreateExportStream()
        {
            var exportStream = new MemoryStream();
            // With no budget loaded, the caller gets an empty stream at position 0 rather than
            // null.
            if (_begrotingHelper.Begroting == null)
            {
                return exportStream;
            }

            using (var cufExporter = new TradNaarCufXml(_begrotingHelper.Begroting))
            {
                var cufStream = new MemoryStream();
                // The target stream is handed to the exporter before any section is written. The
                // Schrijf calls then emit header, project, sort codes, totals, budget lines and
                // trailer in that order.
                cufExporter.WriteToStream(cufStream);
                cufExporter.SchrijfKop();
                cufExporter.SchrijfProject();
                cufExporter.SchrijfSorteerCodes();
                cufExporter.SchrijfBegrotingTotalen();
                cufExporter.SchrijfBegroting();
                cufExporter.SchrijfStaartRegel();

                // The copy runs inside the using block, before the exporter is disposed, and needs
                // cufStream rewound first. Otherwise CopyTo would start at the end and copy
                // nothing.
                cufStream.Position = 0;
                cufStream.CopyTo(exportStream);
            }

            // Rewound so the caller, who owns the returned stream, reads from the start.
            exportStream.Position = 0;
            return exportStream;
        }
    }
}
