namespace TalviNix.UI.Brink;

/// <summary>
/// De statusbalk van het hoofdvenster: meldingen per paneel, de voortgang en de statusplaatjes.
/// </summary>
public interface IBucStatusbar
{
    /// <summary>Zolang de statusbalk niet actief is, worden meldingen en voortgang niet getoond.</summary>
    bool IsActief { get; set; }

    bool HasProgress { get; }

    ImageList _ImageList { get; }

    void StatusbarMsg(string msg);

    void StatusbarMsg(string msg, int panel);

    void DigitizerMess(string msg, int panel);

    string Msg(string msgText);

    string Msg(string msgText, int panel);

    void Msg(int msgText, int panel);

    void UpdateValue(double perc);

    void UpdateValue(int gedaan, int totaal);

    void UpdateValue(int perc);

    void VoortgangPerc(int perc);

    void UpdatePanelVisibility(int panel, bool isVisible);

    void MaakPanel(int index);

    void MaakPanel(int index, int width);

    void ToonImage(int panelIndex, int imageIndex, bool aan);

    void SetPanelInfo(int index, int breed, string tooltip);

    void SetPanelLengte(int index, int breed);

    void LeesStatus(List<BStatusBarInfo> statusBarInfo, string applicatieVersie);

    void SchrijfStatus(List<BStatusBarInfo> statusBarInfo, string applicatieVersie);
}
