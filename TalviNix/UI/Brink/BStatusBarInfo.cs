
/*
 * Holds the display settings of one status bar panel: menu key, panel index, visibility, width,
 * tooltip, image and whether it can be switched off.
 */
namespace TalviNix.UI.Brink
{
    public class BStatusBarInfo
    {
        public string Menukey { get; set; }
        public int StatusbarItem { get; set; }

        public bool Zichtbaar { get; set; }
        public int Breedte { get; set; }
        public string ToolTip { get; set; }

        public int StatusbarPanelIndex { get { return this.StatusbarItem; } }
        public int ImageIndex { get; set; }
        public bool Uitschakelbaar { get; set; }
        
        public BStatusBarInfo(string menuKey, int item, bool zichtbaar, string tooltip, int korteBreedte, int langeBreedte, bool uitschakelbaar = true)
        {
            Menukey = menuKey;
            StatusbarItem = item;
            this.Zichtbaar = zichtbaar;
            this.ToolTip = tooltip;
            // Width follows the static BucStatusbar._FormatLang setting: the long width when it is
            // set, the short one otherwise.
            this.Breedte = BucStatusbar._FormatLang ? langeBreedte : korteBreedte;
            this.Uitschakelbaar = uitschakelbaar;
        }

        public BStatusBarInfo(string menuKey, int item, bool zichtbaar, string tooltip, int breedte, int imageIndex)
        {
            Menukey = menuKey;
            StatusbarItem = item;
            this.Zichtbaar = zichtbaar;
            this.ToolTip = tooltip;
            this.Breedte = breedte;
            this.ImageIndex = imageIndex;
            // Panels made with an explicit width and image cannot be switched off.
            this.Uitschakelbaar = false;
        }
    }
}
