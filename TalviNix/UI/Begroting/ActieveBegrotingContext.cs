/*
 * Holds the budget UI and child window that are currently active; Registreer sets both from one
 * child and Wissen clears both together.
 */
using TalviNix.UI.Programma;

namespace TalviNix.UI.Begroting;

public class ActieveBegrotingContext : IActieveBegrotingContext
{
    public BBegrotingUi BegrotingUi { get; private set; }
    public BTradRefChild TradRefChild { get; private set; }

    public void Registreer(BTradRefChild tradRefChild)
    {
        BegrotingUi = tradRefChild._BegrotingUi;
        TradRefChild = tradRefChild;
    }

    public void Wissen()
    {
        BegrotingUi = null;
        TradRefChild = null;
    }
}
