/*
 * Serialises the budget held by IBegrotingHelper as XML into a MemoryStream and hands that stream
 * to the ERP integration for export.
 */
using TalviNix.BL;
using TalviNix.DependencyConfiguration;
using Ixtavo.ErpIntegration.Interfaces;
using System.IO;
using System.Xml;

namespace TalviNix.UI.ErpIntegration
{
    internal sealed class ErpTradXmlExporter : IExportStreamProvider
    {
        private readonly IBegrotingHelper _begrotingHelper = IoC.Resolve<IBegrotingHelper>();

        public Stream CreateExportStream()
        {
            var begroting = _begrotingHelper.Begroting;

            var stream = new MemoryStream();
            // Disposing the writer flushes its buffered output into the stream. XmlWriter.Create
            // leaves the stream open by default, so it can still be rewound and returned.
            using (var xmlWriter = XmlWriter.Create(stream))
            {
                // When no budget is loaded, SchrijfXml is skipped and the returned stream holds
                // only what the writer itself emits.
                begroting?.SchrijfXml(
                    xmlWriter,
                    EBgrXmlMode.BewaarTussenstand,
                    17,
                    true,
                    true);
            }
            stream.Position = 0;
            return stream;
        }
    }
}
