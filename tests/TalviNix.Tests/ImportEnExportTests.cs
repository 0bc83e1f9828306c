/*
 * Runs an estimate round trip through the program's UI. The test starts the servers and the
 * program, saves a built estimate to a file and opens it in a window. It then exports XML from
 * that window and imports it through the open service. Each file dialog is answered by
 * KiesBestand, which is queued just before the call that shows the dialog. Finally, the new
 * window's line types, net total and one quantity are compared with the source.
 */
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The program's own XML budget files, exported from an estimate window and imported from the
/// main window's import, with each file dialog answered as a user does.
/// </summary>
public class ImportEnExportTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each run gets its own folder.
    /// </summary>
    private readonly string m_Map = Path.Combine(Path.GetTempPath(), "TalviNixImport_" + Guid.NewGuid().ToString("N"));

    [Fact]
    public void TradXmlVanDeExportWordtAlsBegrotingGeimporteerd()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(m_Map);
        var hoofdvenster = programma.Hoofdvenster.Form;
        hoofdvenster.Show();
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(BegrotingTests.MaakBegroting(), Path.Combine(m_Map, "Begrotingen"));
        // The file is saved and closed before OpenTradBegroting opens it again.
        db.OpslaanAls(true);
        db.Sluiten();
        var openen = IoC.Resolve<IOpenBestandService>();
        Assert.True(openen.OpenTradBegroting(db.GeefLocatie(), false).geopend);
        var bron = hoofdvenster.MdiChildren.OfType<BTradBegrChild>().Single();
        string xml = Path.Combine(m_Map, "Export.xml");

        // The answer is queued before the modal call, and the dialog's message loop then runs it.
        KiesBestand(hoofdvenster, xml);
        bron.TradXmlExportClick(this, false, m_Map);
        KiesBestand(hoofdvenster, xml);
        openen.OpenTradXmlBegroting();

        Assert.Empty(programma.Meldingen);
        // The imported estimate is the child window that is not the source window.
        var begroting = hoofdvenster.MdiChildren.OfType<BTradBegrChild>().Single(c => c != bron)._BegrotingUi._Begroting;
        var bronBegroting = bron._BegrotingUi._Begroting;
        // Line types are compared position by position, so order and count must both match.
        Assert.Equal(Enumerable.Range(0, bronBegroting._Stu._Aantal).Select(i => bronBegroting._Stu[i]._Tpe),
            Enumerable.Range(0, begroting._Stu._Aantal).Select(i => begroting._Stu[i]._Tpe));
        Assert.Equal(330.0, begroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde, 6);
        Assert.Equal(4.0, begroting._Stu[3]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _), 6);
    }

    /// <summary>
    /// Answers the next file dialog: the path typed as its file name, then its Open or Save button.
    /// </summary>
    private static void KiesBestand(Form hoofdvenster, string pad)
    {
        // If no visible modal form exists yet, the method queues itself again and keeps retrying
        // until the dialog shows.
        hoofdvenster.BeginInvoke((Action)(() =>
        {
            var dialoog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible);
            if (dialoog == null)
            {
                KiesBestand(hoofdvenster, pad);
                return;
            }

            var besturing = Besturing(dialoog).ToList();
            // The one combo box in DropDown style is taken as the file name box; Single throws if
            // there are none or more than one.
            besturing.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = pad;
            // The button is found by its English caption, either "Open" or "Save".
            besturing.OfType<Button>().First(b => b.Text is "Open" or "Save").PerformClick();
        }));
    }

    /// <summary>
    /// Walks the controls depth first, giving each control before its children.
    /// </summary>
    private static IEnumerable<Control> Besturing(Control besturing) =>
        besturing.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Besturing(c)));
}
