/*
 * Opens Word documents and manages Word templates (.dotx) kept in the configured template folder:
 * it can create a new template, let the user pick an existing one, and refresh a template's
 * properties. NieuwSjabloon and SjabloonWijzigen both build the general property list from
 * BegrotingEigenschap and write it into the document through IxtavoWordDocument. They then pass
 * the path to OpenWordBestand, which starts Word with "/t" so the file is opened as a template. A
 * failure to start Word is only logged and is never rethrown.
 */
using TalviNix.BL;
using TalviNix.BL.Office;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TalviNix.UI.Programma.Services
{
    public class WordIntegratieService : IWordIntegratieService
    {
        private readonly ITradClient _client = IoC.Resolve<ITradClient>();
        private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
        private readonly ILogger<WordIntegratieService> _logger = IoC.ResolveLogger<WordIntegratieService>();

        public void OpenWordBestand(string pad, bool alsSjabloon)
        {
            string MaakArguments()
            {
                // For example, pad C:\a b.dotx with alsSjabloon true gives /t "C:\a b.dotx"; the
                // quotes keep a path with spaces as one argument.
                return (alsSjabloon ? "/t " : string.Empty) + "\"" + pad + "\"";
            }

            try
            {
                using var myProcess = new Process();
                myProcess.StartInfo.FileName = "winword.exe";
                myProcess.StartInfo.Arguments = MaakArguments();
                // With shell execution the process is started through the Windows shell rather
                // than directly.
                myProcess.StartInfo.UseShellExecute = true;
                myProcess.Start();
            }
            catch (Exception exception)
            {
                // Any start failure, such as Word being absent, ends here, so the caller gets no
                // signal.
                _logger.LogExceptionWithMessage(exception);
            }
        }

        public void NieuwSjabloon()
        {
            string extensie = ".dotx";
            var filter = $"{ProjectResources.WordSjabloon} (*{extensie})|*{extensie}";
            using var saveFileDialogEreg = new SaveFileDialog
            {
                DefaultExt = extensie[1..],
                Filter = filter,
                InitialDirectory = _lanraVan.GetLocation(ApplicationLocation.WordSjablonen),
                Title = ProjectResources.OpslaanAlsWordSjabloon,
            };

            if (saveFileDialogEreg.ShowDialog(_client.Form) is not DialogResult.OK)
            {
                return;
            }

            var padDoc = saveFileDialogEreg.FileName;
            var attribus = BegrotingEigenschap.MaakAlgemeneLijst();

            using var iwd = new IxtavoWordDocument(padDoc);
            // The general property list is written into the new file before Word opens it.
            iwd.MaakDocument(null, true, attribus, null);
            OpenWordBestand(padDoc, true);
        }

        public string? OpvragenWordSjabloon()
        {
            string extensie = ".dotx";
            var filter = $"{ProjectResources.WordSjabloon} (*{extensie})|*{extensie}";
            using var openFileDialog = new OpenFileDialog
            {
                DefaultExt = extensie[1..],
                Filter = filter,
                InitialDirectory = _lanraVan.GetLocation(ApplicationLocation.WordSjablonen),
                Title = ProjectResources.OpenenWordSjabloon,
            };

            if (openFileDialog.ShowDialog(_client.Form) is not DialogResult.OK)
            {
                return null;
            }

            var padDoc = openFileDialog.FileName;
            using var iwd = new IxtavoWordDocument(padDoc);

            // Null is returned both on cancel and when the chosen file is not recognised as a Word
            // document, so callers cannot tell these apart.
            return !iwd.IsWordDocument() ? null : padDoc;
        }

        public void SjabloonWijzigen()
        {
            var padSjabloon = OpvragenWordSjabloon();

            if (string.IsNullOrEmpty(padSjabloon))
            {
                return;
            }

            var attribs = BegrotingEigenschap.MaakAlgemeneLijst();
            using (var iwd = new IxtavoWordDocument(padSjabloon))
            {
                iwd.VerversEigenschappen(attribs);
                // This runs inside the using block, so iwd is disposed only after Word has been
                // started.
                OpenWordBestand(padSjabloon, true);
            }
        }
    }
}
