using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// Roept na een Raw-import het hulpprogramma Rsx2Pdf aan (naast het programma geïnstalleerd)
    /// met het geïmporteerde bestand; ontbreekt het, dan hoort de gebruiker dat.
    /// </summary>
    public class BCallRsx2PdfTool
    {
        private const string c_Hulpprogramma = "Rsx2Pdf.exe";
        private readonly string m_Bestand;

        public BCallRsx2PdfTool(string bestand)
        {
            m_Bestand = bestand;
        }

        public void Uitvoeren()
        {
            var hulpprogramma = Path.Combine(Application.StartupPath, c_Hulpprogramma);
            if (!File.Exists(hulpprogramma))
            {
                IoC.Resolve<ITradClient>().ToonMelding($"{c_Hulpprogramma} is niet geïnstalleerd in {Application.StartupPath}.");
                return;
            }

            using var proces = Process.Start(new ProcessStartInfo(hulpprogramma, "\"" + m_Bestand + "\"") { UseShellExecute = false });
        }
    }
}
