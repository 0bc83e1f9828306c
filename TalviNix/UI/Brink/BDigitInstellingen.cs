using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Brink;

/// <summary>
/// De instellingen van de digitizer uit de configuratie (sectie Digit).
/// </summary>
public class BDigitInstellingen : IDigitInstellingen
{
    private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();

    /// <summary>
    /// Met een los menu wordt niet eerst op het tablet geschaald: de bewaarde X- en Y-schaal
    /// gelden; zonder bewaarde schaal blijft de lopende schaal staan.
    /// </summary>
    public void LeesLosMenu(BDigitizerForm digitizerForm)
    {
        var digit = _lanraVan.Digit;
        if (digit.XSchaal.Value is double xSchaal && xSchaal > 0)
        {
            BaseTerm._sXScale = xSchaal;
        }

        if (digit.YSchaal.Value is double ySchaal && ySchaal > 0)
        {
            BaseTerm._sYScale = ySchaal;
        }

        BaseTerm._sXSchaalGelijk = BaseTerm._sXScale == BaseTerm._sYScale;
        digitizerForm.Reset(0);
    }

    public System.IO.Ports.SerialPort? MaakPoort()
    {
        var naam = _lanraVan.Digit.Poort.Value;
        return string.IsNullOrEmpty(naam) ? null : new System.IO.Ports.SerialPort(naam);
    }
}
