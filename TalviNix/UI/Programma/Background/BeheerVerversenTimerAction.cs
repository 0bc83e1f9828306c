namespace TalviNix.UI.Programma.Background;

/// <summary>
/// Ververst elke periode een onderdeel van het bestandenbeheer, zodat bestanden die anderen
/// toevoegen of vergrendelen zichtbaar worden; niet zolang een bestand opgeslagen, geopend of
/// gekopieerd wordt (BClient.s_PeriodiekVerversen_IsAan).
/// </summary>
public class BeheerVerversenTimerAction : ITimerAction
{
    public void Execute(int periode)
    {
        if (!BClient.s_PeriodiekVerversen_IsAan)
        {
            return;
        }

        (BClient._Instance as TradClient)?.m_WeergaveBestanden?.PeriodiekVerversen(periode);
    }
}
