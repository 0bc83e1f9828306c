using System.Reflection;
using System.Windows.Forms;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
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
}
