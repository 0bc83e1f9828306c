/*
 * Builds a developer test menu of digitizer cells: a fixed list of named cells, each with a row
 * and a column, becomes buttons in two popup menus on the main toolbar. Each button keeps its cell
 * in its Tag. A click turns that cell back into a coordinate text and hands it to the terminal's
 * virtual digitizer handler. FocusNaarAnderScherm tells the caller whether such a click should
 * move focus elsewhere. VirtualDigitizerMenuMaakMenu must run before any click can be handled,
 * since it creates the buttons and refills the shared item list.
 */
using System.Collections;

using TalviNix.BL;
using TalviNix.BL.Brink;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;


namespace TalviNix.UI
{
    internal static class DeveloperDebugDigitizerForm
    {
        internal static bool ShowVirtualMenu = false;
        /// <summary>
        /// Rebuilt from scratch on every call of VirtualDigitizerMenuMaakMenu; it holds all 63
        /// cells, including the first nine, which get no button.
        /// </summary>
        private static ArrayList m_VirtualDigitizerMenuItems;
        internal static void VirtualDigitizerMenuMaakMenu(UltraToolbarsManager toolbarsManager)
        {
            // Each entry is (row, column, name): row is 0 or 1 and column runs from 0 to 33 with
            // gaps. The names are distinct because they become tool keys.
            ArrayList InitVirtualMenuItems()
            {
                return new ArrayList()
                {
                    new VirtualDigitizerMenuItem(0, 00, "Inhd" ),
                    new VirtualDigitizerMenuItem(1, 00, "Aant" ),
                    new VirtualDigitizerMenuItem(0, 01, "OpRh" ),
                    new VirtualDigitizerMenuItem(1, 01, "OmRh" ),
                    new VirtualDigitizerMenuItem(0, 02, "OpCi" ),
                    new VirtualDigitizerMenuItem(1, 02, "OmCi" ),
                    new VirtualDigitizerMenuItem(0, 03, "OpVh" ),
                    new VirtualDigitizerMenuItem(1, 03, "CuLn" ),
                    new VirtualDigitizerMenuItem(0, 04, "Lngt" ),
                    new VirtualDigitizerMenuItem(1, 04, "Menu" ),
                    new VirtualDigitizerMenuItem(0, 05, "-0+"  ),
                    new VirtualDigitizerMenuItem(1, 05, "Fnct" ),
                    new VirtualDigitizerMenuItem(0, 06, "Schl" ),
                    new VirtualDigitizerMenuItem(1, 06, "Spac" ),
                    new VirtualDigitizerMenuItem(0, 07, "Sltn" ),
                    new VirtualDigitizerMenuItem(0, 08, "Retn" ),
                    new VirtualDigitizerMenuItem(0, 09, "PgDn" ),
                    new VirtualDigitizerMenuItem(1, 09, "PgUp" ),
                    new VirtualDigitizerMenuItem(0, 10, "VgRb" ),
                    new VirtualDigitizerMenuItem(1, 10, "Undo" ),
                    new VirtualDigitizerMenuItem(0, 11, "Rgl+" ),
                    new VirtualDigitizerMenuItem(1, 11, "Rgl-" ),
                    new VirtualDigitizerMenuItem(0, 12, "Begn" ),
                    new VirtualDigitizerMenuItem(1, 12, "Eind" ),
                    new VirtualDigitizerMenuItem(0, 13, "Let-" ),
                    new VirtualDigitizerMenuItem(1, 13, "Let+" ),
                    new VirtualDigitizerMenuItem(0, 14, "Metn" ),
                    new VirtualDigitizerMenuItem(1, 14, "Ovrz" ),
                    new VirtualDigitizerMenuItem(0, 15, "Sel"  ),
                    new VirtualDigitizerMenuItem(1, 15, "Retr" ),
                    new VirtualDigitizerMenuItem(0, 16, "AutR" ),
                    new VirtualDigitizerMenuItem(1, 16, "CpyR" ),
                    new VirtualDigitizerMenuItem(0, 17, "Ind1" ),
                    new VirtualDigitizerMenuItem(0, 18, "Ind2" ),
                    new VirtualDigitizerMenuItem(0, 19, "Ind3" ),
                    new VirtualDigitizerMenuItem(0, 20, "Ind4" ),
                    new VirtualDigitizerMenuItem(0, 21, "Ind5" ),

                    new VirtualDigitizerMenuItem(1, 17, "Ind6" ),
                    new VirtualDigitizerMenuItem(1, 18, "Ind7" ),
                    new VirtualDigitizerMenuItem(1, 19, "Ind8" ),
                    new VirtualDigitizerMenuItem(1, 20, "Ind9" ),
                    new VirtualDigitizerMenuItem(1, 21, "Ind0" ),
                    new VirtualDigitizerMenuItem(0, 24, "Vlgn" ),
                    new VirtualDigitizerMenuItem(1, 24, "Vorg" ),
                    new VirtualDigitizerMenuItem(0, 25, "."    ),
                    new VirtualDigitizerMenuItem(1, 25, "-"    ),
                    new VirtualDigitizerMenuItem(0, 26, "0"    ),
                    new VirtualDigitizerMenuItem(1, 26, "5"    ),
                    new VirtualDigitizerMenuItem(0, 27, "1"    ),
                    new VirtualDigitizerMenuItem(1, 27, "6"    ),
                    new VirtualDigitizerMenuItem(0, 28, "2"    ),
                    new VirtualDigitizerMenuItem(1, 28, "7"    ),
                    new VirtualDigitizerMenuItem(0, 29, "3"    ),
                    new VirtualDigitizerMenuItem(1, 29, "8"    ),
                    new VirtualDigitizerMenuItem(0, 30, "4"    ),
                    new VirtualDigitizerMenuItem(1, 30, "9"    ),
                    new VirtualDigitizerMenuItem(0, 31, "RubL" ),
                    new VirtualDigitizerMenuItem(1, 31, "<"    ),
                    new VirtualDigitizerMenuItem(0, 32, "Op"   ),
                    new VirtualDigitizerMenuItem(1, 32, "Neer" ),
                    new VirtualDigitizerMenuItem(0, 33, "RubR" ),
                    new VirtualDigitizerMenuItem(1, 33, ">"    ),
                };
            }

            m_VirtualDigitizerMenuItems = InitVirtualMenuItems();

            // The main toolbar must already carry the key UltraToolbarMenu; both popups are
            // registered with the manager first and then placed on that toolbar.
            UltraToolbar tMenu = toolbarsManager.Toolbars["UltraToolbarMenu"];
            PopupMenuTool tvdm1 = new PopupMenuTool("vdm1")
            {
                SharedProps =
                {
                    Caption = ProjectResources.BRB0132
                }
            }; // Digitizer 1e hulprijtje
            toolbarsManager.Tools.Add(tvdm1);
            PopupMenuTool tvdm2 = new PopupMenuTool("vdm2")
            {
                SharedProps =
                {
                    Caption = ProjectResources.BRB0133
                }
            }; // Digitizer 2e hulprijtje
            toolbarsManager.Tools.Add(tvdm2);
            tMenu.Tools.Add(tvdm1);
            tMenu.Tools.Add(tvdm2);
            // Indexes 0 to 8 (Inhd through Lngt) get no button. Indexes 9 to 31 (Menu through
            // CpyR) go to the first popup, and index 32 onward (Ind1 through the last entry) go to
            // the second. Reordering the list therefore moves buttons between the popups.
            for (int i = 0; i < m_VirtualDigitizerMenuItems.Count; i++)
            {
                if (i > 8)
                {
                    VirtualDigitizerMenuItem vdmi = m_VirtualDigitizerMenuItems[i] as VirtualDigitizerMenuItem;
                    // The cell's name serves as both tool key and caption, and the cell itself
                    // rides in Tag so the click handler can recover it.
                    ButtonTool bt = new ButtonTool(vdmi.Naam)
                    {
                        SharedProps =
                        {
                            Caption = vdmi.Naam,
                            Tag = vdmi
                        }
                    };

                    // Each button is added to the manager's tool collection before it is placed in
                    // a popup.
                    toolbarsManager.Tools.Add(bt);
                    if (i < 32)
                    {
                        tvdm1.Tools.Add(bt);
                    }
                    else
                    {
                        tvdm2.Tools.Add(bt);
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing unless the tool is a button carrying a cell in its Tag, so other toolbar
        /// buttons pass through untouched.
        /// </summary>
        internal static void VirtualDigitizerMenuItem_OnClick(ToolBase tool, BaseTerm baseTerm)
        {
            if (tool is ButtonTool bt)
            {
                VirtualDigitizerMenuItem vdmi = bt.SharedProps.Tag as VirtualDigitizerMenuItem;
                if (vdmi != null)
                {
                    // The added half puts the value midway through the cell's step. For example,
                    // column 5 and row 1 give 2900 + 5.5 × 150 = 3725 and 159 + 1.5 × 140 = 369.
                    // These are formatted after a leading space as two right-aligned five-wide
                    // fields, "  3725-  369", followed by CR LF.
                    int kol = (int)(2900.0 + (vdmi.Kolom + .5) * 150.0);
                    int rij = (int)(159.0 + (vdmi.Rij + .5) * 140.0);
                    string s = string.Format(" {0,5:D}-{1,5:D}\r\n", kol, rij);
                    baseTerm.VerwerkVirtualDigitizerMenuItem(s);
                }
            }
        }
        /// <summary>
        /// True for every cell button except the one named Sel; false for other tools and for
        /// buttons without a cell in Tag.
        /// </summary>
        internal static bool FocusNaarAnderScherm(ToolBase tool)
        {
            if (tool is ButtonTool bt)
            {
                VirtualDigitizerMenuItem vdmi = bt.SharedProps.Tag as VirtualDigitizerMenuItem;
                return vdmi != null && vdmi.Naam != "Sel";
            }
            return false;
        }

        /// <summary>
        /// Immutable cell of the list: row, column and name are set once in the constructor, whose
        /// arguments come in the order row, column, name.
        /// </summary>
        private class VirtualDigitizerMenuItem
        {
            private readonly int _Rij;
            private readonly int _Kol;
            private readonly string _Naam;

            public int Rij => _Rij;
            public int Kolom => _Kol;
            public string Naam => _Naam;

            public VirtualDigitizerMenuItem(int rij, int kol, string naam)
            {
                this._Rij = rij;
                this._Kol = kol;
                this._Naam = naam;
            }
        }

    }
}
