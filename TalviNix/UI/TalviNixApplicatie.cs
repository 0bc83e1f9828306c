namespace TalviNix.UI
{
    /// <summary>
    /// Het programma als geheel, zoals het logboek het noemt bij het starten en het afsluiten.
    /// </summary>
    internal sealed class TalviNixApplicatie
    {
        private TalviNixApplicatie()
        {
        }
    }
}
