namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Bepaal hoe de meetstaat UserControl getoond moet worden
    /// </summary>
    public enum EBucBegrMeetstaatStatus
    {
        /// <summary>
        /// AlleenLezen shows the sheet read-only; the Toon modes show it for editing, with or
        /// without linking.
        /// </summary>
        AlleenLezen,
        ToonMeetstaat,
		ToonMeetstaatMetKoppel,
        Default
    }
}
