using System.Reflection;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using TalviNix.UI.Identity;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using Xunit;

namespace TalviNix.Tests;

/// <summary>
/// The digitizer form sends its commands to the estimate window as keys: Ctrl+Shift+F9 the
/// overview, Ctrl+Shift+F11 the scale. While that form is open, the estimate grid hands them to the
/// window's handlers, which open their dialogs (kept and closed by the program's start helper).
/// </summary>
public class DigitizerTests
{
    [Fact]
    public void DeToetsenVanHetDigitizerformulierOpenenHunVensterVanuitHetBegrotingsvenster()
    {
        using var servers = new StartupTests.Servers();
        using var programma = new StartupTests.Programma(Path.Combine(Path.GetTempPath(), "TalviNixDigit_" + Guid.NewGuid().ToString("N")));
        var hoofdvenster = programma.Hoofdvenster;
        hoofdvenster.Form.Show();
        var begroting = BegrotingVensterTests.NieuweBegroting(hoofdvenster);
        var grid = Assert.IsType<BTucBegrotingGrid>(begroting._ActieveGrid);
        // Without the digitizer form the keys open nothing.
        grid.DoBGrid_KeyDown(new KeyEventArgs(Keys.F9 | Keys.Control | Keys.Shift));
        // The digitizer form the main window opens (its command needs the digitizer module).
        using var digitizer = new BDigitizerForm();
        typeof(BClient).GetField("m_DigitizerForm", BindingFlags.Instance | BindingFlags.NonPublic)!.SetValue(hoofdvenster.Form, digitizer);

        grid.DoBGrid_KeyDown(new KeyEventArgs(Keys.F9 | Keys.Control | Keys.Shift));
        grid.DoBGrid_KeyDown(new KeyEventArgs(Keys.F11 | Keys.Control | Keys.Shift));

        using var overzicht = new BDigitizerOverzicht();
        using var schaal = new BDigitSchaalDlg(digitizer);
        Assert.Equal(new[] { overzicht.Text, schaal.Text }, programma.Meldingen);
    }

    /// <summary>
    /// Measuring from the tablet (its lines as the port hands them to the terminal) into the active
    /// budget line (quantity 2) at the default scale, 100: a scale is the real length times 10000 over the
    /// tablet distance, so 1000 tablet units are 10 m. A triangle with legs of 1000 and 500 units,
    /// closed with the menu field "Sltn", adds 10 x 5 / 2 = 25; a running length over 1000 and then
    /// 500 units adds 10 and 5, and "Sltn" ends it.
    /// </summary>
    [Fact]
    public void TabletmetingenKomenOpSchaalInDeBegrotingsregel()
    {
        using var servers = new StartupTests.Servers();
        var map = Path.Combine(Path.GetTempPath(), "TalviNixDigit_" + Guid.NewGuid().ToString("N"));
        using var programma = new StartupTests.Programma(map);
        var hoofdvenster = programma.Hoofdvenster;
        hoofdvenster.Form.Show();
        var begroting = new BBegroting("Digit", BBegroting.GeefStdBasisValuta(), new BegrotingMaxIdBepaler());
        begroting.MaakKostenpostRegel(0, true);
        begroting.WijzigDoubleBgrRegel(1, BBegrotingsRegel.EGegeven.Hoeveelheid, 2);
        var db = IoC.Resolve<IBegrotingDbFactory>(BrinkDatabaseType.FileBased).MaakBegroting(begroting, map);
        db.OpslaanAls(true);
        db.Sluiten();
        IoC.Resolve<IOpenBestandService>().OpenTradBegroting(db.GeefLocatie(), false);
        var venster = hoofdvenster.Form.MdiChildren.OfType<BTradBegrChild>().Single();
        venster._ActieveGrid.BSetActiveRowIndex(0);
        // The signed-in user's licence holds the digitizer module.
        var licentie = B2CLicentie.GeefInstance();
        var scopes = (List<string>)typeof(B2CLicentie).GetField("_Scopes", BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(licentie);
        var digit = typeof(B2CLicentie).GetMethod("BepaalApplicationName", BindingFlags.Instance | BindingFlags.NonPublic)!.Invoke(licentie, null) + "-digit";
        scopes.Add(digit);
        try
        {
            ((BClient)hoofdvenster.Form).CmBldDigitizerClick(this);
            using var digitizer = hoofdvenster._DigitizerForm;
            double Hoeveelheid() => venster._BegrotingUi._Begroting._Stu[1]._Regel!.GeefDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, out _);
            void Tablet(params (int X, int Y)[] persingen)
            {
                foreach (var (x, y) in persingen)
                    digitizer._BaseTerm.VerwerkVirtualDigitizerMenuItem($" {x}-{y}");
            }
            (int, int) menu = (3575, 369), veelhoek = (3425, 229), lopendeLengte = (3575, 229), sltn = (4025, 229);

            Tablet(menu, veelhoek, (100, 100), (1100, 100), (100, 600), sltn);
            Assert.Equal(2 + 25, Hoeveelheid(), 6);

            Tablet(lopendeLengte, (100, 100), (1100, 100), (1100, 600), sltn);
            Assert.Equal(2 + 25 + 10 + 5, Hoeveelheid(), 6);
            Assert.Empty(programma.Meldingen);
        }
        finally
        {
            scopes.Remove(digit);
        }
    }
}
