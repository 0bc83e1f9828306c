using Infragistics.Win;

namespace TalviNix.UI.Begroting.Dialogs
{
    /// <summary>
    /// One column of a price, element or time-norm book pane: the name it is looked up by, the
    /// title shown (the name when empty), alignment, relative width, and whether it is shown and
    /// offered as search field.
    /// </summary>
    internal class BPrijzenBoekKolom : IPrijzenBoekKolom
    {
        private string m_Titel;

        public string Naam { get; set; }

        public string Titel
        {
            get => string.IsNullOrEmpty(m_Titel) ? Naam : m_Titel;
            set => m_Titel = value;
        }

        public HAlign Align { get; set; } = HAlign.Left;

        public float BasisUnits { get; set; } = 1F;

        public bool Visible { get; set; } = true;

        public bool ZoekItem { get; set; }
    }
}
