namespace TalviNix.UI.ImportEnExport
{
    /// <summary>
    /// Hoe een Stabu-bestek omgezet wordt.
    /// </summary>
    public enum EStabuConversie
    {
        /// <summary>Meetstaten, regels en tarieven.</summary>
        MeetstaatRegelsTarief
    }
}
