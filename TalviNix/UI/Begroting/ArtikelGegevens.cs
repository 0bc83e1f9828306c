using TweeBA;

namespace TalviNix.UI.Begroting;

/// <summary>A selected 2BA article with its quantity and net price, to become an estimate line.</summary>
public class ArtikelGegevens
{
    public double Hvh { get; set; }

    public double PricePerOrderUnit { get; set; }

    public TradeItemDetailsResultA TradeItemDetailsResultA { get; set; } = null!;
}
