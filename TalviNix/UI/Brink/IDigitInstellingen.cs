namespace TalviNix.UI.Brink;

/// <summary>
/// De instellingen van de digitizer.
/// </summary>
public interface IDigitInstellingen
{
    /// <summary>
    /// Leest bij een los (papieren) menu de bewaarde schaal van de tekening in voor het venster.
    /// </summary>
    void LeesLosMenu(BDigitizerForm digitizerForm);

    /// <summary>
    /// De seriële poort van het tablet die de instellingen noemen (Digit.Poort); null zonder tablet.
    /// </summary>
    System.IO.Ports.SerialPort? MaakPoort();
}
