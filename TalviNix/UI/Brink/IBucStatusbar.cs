namespace TalviNix.UI.Brink;

/// <summary>
/// De statusbalk van het hoofdvenster: meldingen per paneel, de voortgang en de statusplaatjes.
/// </summary>
public interface IBucStatusbar
{
    /// <summary>Zolang de statusbalk niet actief is, worden meldingen en voortgang niet getoond.</summary>
    bool IsActief { get; set; }

    void StatusbarMsg(string msg);

    void StatusbarMsg(string msg, int panel);

    string Msg(string msgText);

    string Msg(string msgText, int panel);

    void UpdateValue(double perc);

    void UpdateValue(int gedaan, int totaal);

    void UpdateValue(int perc);

    void VoortgangPerc(int perc);

    void UpdatePanelVisibility(int panel, bool isVisible);

    void ToonImage(int panelIndex, int imageIndex, bool aan);

    void SetPanelInfo(int index, int breed, string tooltip);
}
