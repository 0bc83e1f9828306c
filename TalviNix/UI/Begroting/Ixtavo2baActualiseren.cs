using System;
using System.Linq;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TweeBA;

namespace TalviNix.UI.Begroting;

/// <summary>
/// Background work that brings the 2BA articles of an estimate up to date: every resource with a
/// supplier GLN and supplier article code is looked up with the 2BA article data service, and its
/// gross price per use unit, price date and availability status are taken over, its net price
/// following with the resource's discount, and the estimate is recalculated. Each changed article,
/// and each the service does not find, is noted in the logbook (with the estimate's location).
/// </summary>
public class Ixtavo2baActualiseren : IAchtergrondwerk
{
    private readonly ITradeItem _tradeItem = IoC.Resolve<ITradeItem>();
    private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
    private readonly IBegroting m_Begroting;
    private readonly string m_Locatie;
    private Func<bool>? m_MoetAfbreken;
    private Action<int>? m_Voortgang;

    public Ixtavo2baActualiseren(IBegroting begroting, string locatie)
    {
        m_Begroting = begroting;
        m_Locatie = locatie;
    }

    /// <summary>At least one resource was changed.</summary>
    public bool _Wijzigingen { get; private set; }

    /// <summary>The user stopped the work before all resources were done.</summary>
    public bool _Afgebroken { get; private set; }

    public object _Argument => m_Begroting;

    public string _Melding => "2BA-artikelen worden geactualiseerd";

    public bool _KanAfbreken => true;

    public bool _MeldtVoortgang => true;

    public BAchtergrondwerkBureau.MeldWerkGereedDlgte? _WerkgereedMelder { get; set; }

    public void MoetAfbreken(Func<bool> moetAfbreken) => m_MoetAfbreken = moetAfbreken;

    public void VoortgangsMelder(Action<int> voortgangsMelder) => m_Voortgang = voortgangsMelder;

    public void Uitvoeren(object argument)
    {
        var middelen = m_Begroting._Mid._Lijst
            .Where(m => !string.IsNullOrEmpty(m._LevGlnCode) && !string.IsNullOrEmpty(m._LevArtCode))
            .ToList();
        for (int i = 0; i < middelen.Count; i++)
        {
            if (m_MoetAfbreken?.Invoke() == true)
            {
                _Afgebroken = true;
                break;
            }

            BMiddel middel = middelen[i];
            TradeItemDetailsResultA details = _tradeItem.DetailsByGLNAndTradeItemIdA(middel._LevGlnCode, middel._LevArtCode, true);
            if (details == null)
            {
                _logboek.Toevoegen(m_Begroting._Naam, $"{m_Locatie}: 2BA-artikel {middel._LevGlnCode}/{middel._LevArtCode} niet gevonden");
            }
            else
            {
                double aantalEenheden = (double)details.QuantityOfUseUnits;
                if (Math.Abs(aantalEenheden) < 0.001)
                {
                    aantalEenheden = 1;
                }
                double brutoPrijs = (double)(details.GrossPriceInOrderUnit ?? 0) / aantalEenheden;
                int status = details.StatusCode != string.Empty ? (int)Business.Models.AvailabilityStatusMapper2BA.MapCode(details.StatusCode) : middel._BeschikbaarheidsStatus;
                if (middel._LevBrutoMateriaalPrijs != brutoPrijs || middel._BeschikbaarheidsStatus != status ||
                    (details.PriceChangeDate != null && middel._LevArtPrijsDatum != details.PriceChangeDate))
                {
                    // The net (material) price follows the gross price with the resource's own discount.
                    double nettoPrijs = brutoPrijs * (1 - middel._LevKortingPercentage);
                    _logboek.Toevoegen(m_Begroting._Naam,
                        $"{m_Locatie}: 2BA-artikel {middel._LevGlnCode}/{middel._LevArtCode} {middel._Oms}: prijs {middel._PrsMta:N2} naar {nettoPrijs:N2}");
                    middel._LevBrutoMateriaalPrijs = brutoPrijs;
                    middel._PrsMta = nettoPrijs;
                    middel._BeschikbaarheidsStatus = status;
                    middel._LevArtPrijsDatum = details.PriceChangeDate ?? middel._LevArtPrijsDatum;
                    middel.Gewijzigd();
                    _Wijzigingen = true;
                }
            }
            m_Voortgang?.Invoke((i + 1) * 100 / middelen.Count);
        }

        if (_Wijzigingen)
        {
            m_Begroting.Rekenen(ERekendiepte.Alles);
        }
    }
}
