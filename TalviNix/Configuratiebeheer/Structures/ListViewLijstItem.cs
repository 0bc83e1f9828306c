using System.Drawing;

namespace TalviNix.Configuratiebeheer.Structures
{
    /// <summary>
    /// The structure that is used to fill the ListView.
    /// </summary>
    public struct ListViewLijstItem
    {
        /// <summary>
        /// Stores the key of the listviewitem.
        /// </summary>
        public string Key;

        /// <summary>
        /// The name of the ListViewItem
        /// </summary>
        public string Naam;

        /// <summary>
        /// Stores the resource of an image
        /// </summary>
        public Image ImageResource;

    }
}
