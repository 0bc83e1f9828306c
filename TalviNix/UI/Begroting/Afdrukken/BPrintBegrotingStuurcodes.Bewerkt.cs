/*
 * Shows an eleven-by-ten grid of toggle buttons, one row per column object and one column per
 * control code, and stores the marked cells for each user as a string of 110 'T' or 'F'
 * characters. On Load the dialog creates its settings object, builds the grid from the positions
 * of the designer header buttons, and paints it from the stored string through Reset. Clicks on
 * cells, on row or column headers and on the select-all check box change button colors only.
 * VerwerkResultaten, called from btOk or m_Bewaar, reads those colors back in grid order into the
 * settings object and writes them out. The nested settings class converts its eleven column
 * objects to and from the string, and through WaardeAfdrukken reports, for a control code and a
 * column number, whether that code's flag is set. The grid index, the read order and the string
 * order are kept in step by hand across MaakButton, Reset, VerwerkResultaten and the two string
 * helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TalviNix.BL.Brink.Extensions;
using LanraVan;

namespace TalviNix.UI.Begroting.Afdrukken
{
    /// <summary>
    /// Dialoog waarin de instellingen van de de stuurkarakters om uit te sluiten kunnen worden gemaakt.
    /// </summary>
    public class BPrintBegrotingStuurcodesDlg : Brink.BDialog
    {
        /// <summary>
        /// Stays null until the Load handler creates it, so VerwerkResultaten and Reset both throw
        /// a NullReferenceException if they are called before the form has loaded. Each Load makes
        /// a fresh object, which receives the stored string through Reset.
        /// </summary>
        private BPrintBegrotingStuurcodeInstellingen m_AfdrukStuurcodeInstellingen;
        private Label tekstlabel;
        /// <summary>
        /// These two, like m_Bewaar and m_Herstel, are matched by name in the check box and header
        /// handlers, which leave them out of recoloring.
        /// </summary>
        private Button btAnnuleren;
        private Button btOk;
        /// <summary>
        /// Checking or unchecking it recolors every button on the form except the four command
        /// buttons, header buttons included.
        /// </summary>
        private CheckBox m_ChkAllesAan;
        /// <summary>
        /// The ten column headers, from Ster to Gu. Ster and Hek fix the grid's first column and
        /// column spacing in MaakButton, and each header's click handler stores a column X in its
        /// Tag.
        /// </summary>
        private Button m_BtnGu;
        private Button m_BtnAz;
        private Button m_BtnApostrof;
        private Button m_BtnPunt;
        private Button m_BtnVraag;
        private Button m_BtnUitroep;
        private Button m_BtnSpatie;
        private Button m_BtnPlus;
        private Button m_BtnHek;
        private Button m_BtnSter;
        /// <summary>
        /// The eleven row headers. Calccode and Bestekcode fix the grid's first row and row
        /// spacing, and each header's click handler stores a row Y in its Tag.
        /// </summary>
        private Button m_BtnCalccode;
        private Button m_BtnBestekcode;
        private Button m_BtnAltcode;
        private Button m_BtnAdmiarbeid;
        private Button m_BtnAdmimateriaal;
        private Button m_BtnAdmimaterieel;
        private Button m_BtnAdmionderaan;
        private Button m_BtnEancode;
        private Button m_BtnStuurcode;
        private Button m_BtnPlancode;
        private Button m_BtnLoccode;
        /// <summary>
        /// Herstel reloads the stored settings and Bewaar saves them without closing the dialog.
        /// </summary>
        private Button m_Herstel;
        private Button m_Bewaar;
        /// <summary>
        /// Gives callers the settings object once the dialog is done. It is null before Load.
        /// Otherwise it holds the flags from the last Reset or the last save, because nothing
        /// copies the grid into it when the dialog is cancelled.
        /// </summary>
        public BPrintBegrotingStuurcodeInstellingen _AfdrukStuurcodeInstellingen => m_AfdrukStuurcodeInstellingen;

        /// <summary>
        /// Only the designer controls exist after construction. The 110 grid buttons and the
        /// settings object are created in the Load handler, so m_AButton is empty until the form is
        /// shown.
        /// </summary>
        public BPrintBegrotingStuurcodesDlg()
        {
            InitializeComponent();
        }

        #region Algemeen

        /// <summary>
        /// Builds the 110 grid buttons at run time: 11 rows of 10 columns. Positions are taken from
        /// the designer buttons, with m_BtnSter as the first column header and m_BtnCalccode as the
        /// first row header. Buttons are added row by row, so the button for row r and column c
        /// sits at m_AButton[r * 10 + c]. VerwerkResultaten, Reset and the header click handlers
        /// all rely on this indexing.
        /// </summary>
        private void MaakButton()
        {
            // Incremented before use, so the buttons are named m_Btn1 to m_Btn110 and get TabIndex
            // 1 to 110, while their list index runs from 0 to 109.
            var nr = 0;
            // The column spacing is the gap between the first two column headers. For example,
            // Ster at X = 100 and Hek at X = 140 give deltaX = 40, so the columns sit at X = 100,
            // 140, ..., 460.
            var deltaX = m_BtnHek.Location.X - m_BtnSter.Location.X;
            // The row spacing is the gap between the first two row headers. The grid rows line up
            // with the row header buttons only if those headers are evenly spaced in the designer.
            var deltaY = m_BtnBestekcode.Top - m_BtnCalccode.Top;
            // Every cell copies the height of the first row header and the width of the first
            // column header, so resizing those two designer buttons resizes the whole grid.
            var hoogte = m_BtnCalccode.Height;
            var breed = m_BtnSter.Width;
            // The top-left cell sits at the Ster header's X and the Calccode header's Y, which
            // puts each column under its header and the first row beside its header.
            var startX = m_BtnSter.Location.X;
            var startY = m_BtnCalccode.Top;

            // The bound is inclusive: offsets 0 through deltaY * 10 give 11 rows. If deltaY were
            // 0, the loop would never end.
            for (var offsetY = 0; offsetY <= deltaY * 10; offsetY += deltaY)
            {
                // Offsets 0 through deltaX * 9 give 10 columns, one for each control code.
                for (var offsetX = 0; offsetX <= deltaX * 9; offsetX += deltaX)
                {
                    nr++;
                    // Each cell starts unmarked. Reset, which Load calls right after MaakButton,
                    // then paints the stored state over it.
                    var button = new Button
                    {
                        Location = new System.Drawing.Point(startX + offsetX, startY + offsetY),
                        Name = "m_Btn" + nr.ToString(),
                        Size = new Size(breed, hoogte),
                        TabIndex = nr,
                        UseVisualStyleBackColor = true,
                        BackColor = m_DefaultColor
                    };
                    // All 110 cells share one click handler, which finds the clicked cell through
                    // sender rather than through its index.
                    button.Click += new EventHandler(VerwerkSenderButton);
                    // Adding the cell to the form's Controls is what lets the check box handler
                    // and the header handler reach it, because both walk Controls rather than
                    // m_AButton.
                    Controls.Add(button);
                    // This list, not Controls, defines the cell order. Controls also holds the
                    // designer buttons, in a different order.
                    m_AButton.Add(button);
                }
            }
        }

        /// <summary>
        /// Grid state is kept only in BackColor. m_Color means the code is marked, m_DefaultColor
        /// means it is not. Any other color assigned to a grid button is read as not marked.
        /// </summary>
        private readonly Color m_DefaultColor = DefaultBackColor;
        /// <summary>
        /// A cell counts as marked only when its BackColor equals this value exactly.
        /// </summary>
        private readonly Color m_Color = Color.DarkGray;
        /// <summary>
        /// Filled once by MaakButton and after that only read and written by index.
        /// </summary>
        private readonly IList<Button> m_AButton = new List<Button>();

        /// <summary>
        /// Copies the grid state into the settings and stores it. The assignment order must follow
        /// the grid indexing: rows Calccode, Bestekcode, Altcode, Admiarbeid, Admimateriaal,
        /// Admimaterieel, Admionderaan, Eancode, Stuurcode, Loccode, Plancode, and in each row the
        /// columns Ster, Hek, Plus, Uitroep, Spatie, Vraag, Punt, Apostrof, Az, Gu.
        /// </summary>
        public void VerwerkResultaten()
        {
            // Advanced by ButtonVerwerk after each read. It ends at 110 when all buttons have been
            // read.
            var i = 0;
            // Each ButtonVerwerk call below reads one cell and moves i on by one, so the blocks
            // must stay in the grid's row order from Calccode down to Plancode.
            var inst = m_AfdrukStuurcodeInstellingen;
            inst.m_Calccode._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Calccode._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 10 here. The Bestekcode row starts at m_AButton[10], the same cell
            // m_BtnBestekcode_Click takes its Top from.
            inst.m_Bestekcode._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Bestekcode._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 20: the Altcode row.
            inst.m_Altcode._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Altcode._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 30: the Admiarbeid row.
            inst.m_Admiarbeid._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Admiarbeid._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 40: the Admimateriaal row.
            inst.m_Admimateriaal._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Admimateriaal._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 50: the Admimaterieel row.
            inst.m_Admimaterieel._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Admimaterieel._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 60: the Admionderaan row.
            inst.m_Admionderaan._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Admionderaan._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 70: the Eancode row.
            inst.m_Eancode._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Eancode._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 80: the Stuurcode row.
            inst.m_Stuurcode._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Stuurcode._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 90: the Loccode row, which comes before Plancode in the grid but after it in
            // the stored string.
            inst.m_Loccode._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Loccode._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // i is 100: the Plancode row, the last one in the grid.
            inst.m_Plancode._Stuurcodes._Ster = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Hek = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Plus = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Uitroep = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Spatie = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Vraag = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Punt = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Apostrof = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Az = ButtonVerwerk(ref i);
            inst.m_Plancode._Stuurcodes._Gu = ButtonVerwerk(ref i);

            // Runs only after all 110 flags have been copied, with i at 110, so the stored string
            // always comes from one complete pass over the grid.
            inst.SchrijfAfdrukInstellingen();
        }

        /// <summary>
        /// Reloads the stored settings and repaints the whole grid, which drops any changes not yet
        /// saved. The row and column order here must match VerwerkResultaten, so that saving right
        /// after a reset stores the same values again.
        /// </summary>
        private void Reset(object sender, System.EventArgs e)
        {
            // This is the same object that VerwerkResultaten fills, so reading into it also
            // overwrites any flags that were copied there but not yet written.
            var p = m_AfdrukStuurcodeInstellingen;
            // Must run before the painting below, which reads the flags this call sets.
            p.LeesAfdrukInstellingen();

            var nr = 0;
            // Index 0 is the first row (Calccode), first column (Ster). Each later line moves one
            // cell to the right, and after ten cells the next row begins.
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Calccode._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            // nr is 10: the Bestekcode row begins.
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Bestekcode._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            // nr is 20: the Altcode row.
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Altcode._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            // nr is 30: the Admiarbeid row.
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admiarbeid._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimateriaal._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            // nr is 50: the Admimaterieel row.
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admimaterieel._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Admionderaan._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            // nr is 70: the Eancode row.
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Eancode._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Stuurcode._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            // nr is 90: the Loccode row, matching the cell m_BtnLoccode_Click reads.
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Az ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Loccode._Stuurcodes._Gu ? m_Color : m_DefaultColor;

            // nr is 100: the Plancode row, the last ten cells.
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Ster ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Hek ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Plus ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Uitroep ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Spatie ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Vraag ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Punt ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Apostrof ? m_Color : m_DefaultColor;
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Az ? m_Color : m_DefaultColor;
            // nr ends at 110, one past the last cell, after the same number of steps ButtonVerwerk
            // takes when saving.
            m_AButton[nr++].BackColor = p.m_Plancode._Stuurcodes._Gu ? m_Color : m_DefaultColor;
        }


        /// <summary>
        /// The settings object must exist and the buttons must be built before Reset. Reset loads
        /// the stored values and indexes into m_AButton.
        /// </summary>
        private void BTradAfdrukBegrotingStuurcodes_Load(object sender, System.EventArgs e)
        {
            // A new object on every Load. Its constructor only creates empty column objects, and
            // the stored values arrive through Reset.
            m_AfdrukStuurcodeInstellingen = new BPrintBegrotingStuurcodeInstellingen();

            // Must come before Reset, whose indexed writes into m_AButton throw
            // ArgumentOutOfRangeException while the list is still empty.
            MaakButton();
            // Passing Load's sender and arguments on does no harm, because Reset does not look at
            // them.
            Reset(sender, e);
        }

        private void btOk_Click(object sender, System.EventArgs e)
        {
            // Runs before the dialog closes. The designer gives btOk DialogResult.OK, so a dialog
            // shown with ShowDialog closes after this handler. btAnnuleren has no click handler,
            // so nothing is written on Cancel.
            VerwerkResultaten();
        }

        private void VerwerkSenderButton(object sender, System.EventArgs e)
        {
            // Flips one grid cell between marked and unmarked.
            var button = (Button)sender as Control;
            // m_DefaultColor becomes m_Color, and any other color, m_Color included, becomes
            // m_DefaultColor. For example, an unmarked cell turns DarkGray on its first click and
            // back on its second.
            button.BackColor = button.BackColor == m_DefaultColor ? m_Color : m_DefaultColor;
        }

        /// <summary>
        /// Sets every button on the form to the check box state. Only the four dialog command
        /// buttons are left out. The row and column headers are included and change color too.
        /// </summary>
        private void m_ChkAllesAan_CheckedChanged(object sender, System.EventArgs e)
        {
            // The designer wires only m_ChkAllesAan to this handler.
            var chkBox = (CheckBox)sender;
            // Walks every control on the form, which includes the generated grid cells, the header
            // buttons, the label and the check box itself.
            foreach (Control c in Controls)
            {
                // An exact type test, so controls of a Button subclass are passed over. The label
                // and the check box fail it too.
                if (c.GetType() == typeof(Button))
                {
                    var b = (Button)(object)c as Button;
                    // These four buttons are matched by name. A renamed command button would be
                    // recolored along with the grid.
                    if (b.Name != "btAnnuleren" &&
                        b.Name != "btOk" &&
                        b.Name != "m_Bewaar" &&
                        b.Name != "m_Herstel")
                    {
                        // Checked marks and the other check states clear. Headers lose their
                        // Transparent start color here, which changes what their next click does
                        // in CheckedChanged: a header left at m_DefaultColor flips to m_Color.
                        b.BackColor = chkBox.CheckState == CheckState.Checked ? m_Color : m_DefaultColor;
                    }
                }
            }
        }

        /// <summary>
        /// Handles a click on a row or column header. The header flips its own color, then every
        /// grid button whose Left or Top equals the header's Tag takes that new state. The caller
        /// must set Tag to an int before calling, or the (int) cast throws.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            // Only the header click handlers call this, each after putting an int into its own
            // Tag.
            var sb = (Button)sender;
            // The designer gives each header Color.Transparent, which differs from m_Color, so a
            // header's first click always yields m_Color and marks its line.
            sb.BackColor = sb.BackColor == m_Color ? m_DefaultColor : m_Color;
            Button b;
            foreach (Control c in Controls)
            {
                if (c.GetType() == typeof(Button))
                {
                    // Buttons on the header row line, which includes the column headers
                    // themselves, are skipped. Only the column headers follow the clicked header's
                    // state through the color flip above.
                    if (((Button)(object)c as Button).Top != m_BtnSter.Top)
                    {
                        b = (Button)(object)c as Button;
                        if (b.Name != "btAnnuleren" &&
                            b.Name != "btOk" &&
                            b.Name != "m_Bewaar" &&
                            b.Name != "m_Herstel")
                        {
                            // The clicked header's new color decides the direction. A marked
                            // header marks its whole line, and an unmarked header clears it.
                            if (sb.BackColor != m_DefaultColor)
                            {
                                // For a column header, Tag holds the X of its grid column, so the
                                // cells of that column match through Left. For a row header, Tag
                                // holds a row's Y, so that row's cells match through Top, along
                                // with any row header that lines up with the row.
                                if (b.Left == (int)sb.Tag ||
                                    b.Top == (int)sb.Tag)
                                {
                                    b.BackColor = m_Color;
                                }
                            }

                            // After the flip sb holds exactly one of the two colors, so exactly
                            // one of these two blocks runs. For example, a header at m_Color is
                            // clicked and turns m_DefaultColor, the first block is skipped, and
                            // this one clears its line.
                            if (sb.BackColor != m_Color)
                            {
                                if (b.Left == (int)sb.Tag ||
                                    b.Top == (int)sb.Tag)
                                {
                                    b.BackColor = m_DefaultColor;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the cell at index i as a flag and moves i to the next cell. The result is true
        /// only when the cell shows m_Color.
        /// </summary>
        private bool ButtonVerwerk(ref int i)
        {
            // An index of 110 or more throws ArgumentOutOfRangeException, so callers must stop
            // after 110 reads.
            var temp = m_AButton[i].BackColor == m_Color ? true : false;
            i++;
            return temp;
        }

        /// <summary>
        /// A column header stores the X position of its grid column, taken from the first row
        /// (indices 0 to 9).
        /// </summary>
        private void m_BtnSter_Click(object sender, EventArgs e)
        {
            // Tag is set again on every click, just before CheckedChanged reads it, so it always
            // follows where MaakButton placed the cells.
            m_BtnSter.Tag = m_AButton[0].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnHek_Click(object sender, EventArgs e)
        {
            m_BtnHek.Tag = m_BtnSter.Tag = m_AButton[1].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnPlus_Click(object sender, EventArgs e)
        {
            // Index 2 is the third cell of the first row, which is the Plus column in grid order.
            m_BtnPlus.Tag = m_AButton[2].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnUitroep_Click(object sender, EventArgs e)
        {
            // Index 3 is the Uitroep column in grid order, the fourth cell of row 0. In the stored
            // string Uitroep is the eighth character.
            m_BtnUitroep.Tag = m_AButton[3].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnSpatie_Click(object sender, EventArgs e)
        {
            // Index 4 is the Spatie column, the fifth cell of row 0.
            m_BtnSpatie.Tag = m_AButton[4].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnVraag_Click(object sender, EventArgs e)
        {
            m_BtnVraag.Tag = m_AButton[5].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnPunt_Click(object sender, EventArgs e)
        {
            m_BtnPunt.Tag = m_AButton[6].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnApostrof_Click(object sender, EventArgs e)
        {
            m_BtnApostrof.Tag = m_AButton[7].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnAz_Click(object sender, EventArgs e)
        {
            // Index 8 is the Az column, the ninth cell of row 0.
            m_BtnAz.Tag = m_AButton[8].Left;
            CheckedChanged(sender, e);
        }

        private void m_BtnGu_Click(object sender, EventArgs e)
        {
            // Index 9 is the last cell of row 0, the Gu column.
            m_BtnGu.Tag = m_AButton[9].Left;
            CheckedChanged(sender, e);
        }

        /// <summary>
        /// A row header stores the Y position of its grid row, taken from the first button of that
        /// row (index row * 10).
        /// </summary>
        private void m_BtnCalccode_Click(object sender, EventArgs e)
        {
            // m_AButton[0].Top equals the Calccode header's own Top, because MaakButton starts the
            // grid there.
            m_BtnCalccode.Tag = m_AButton[0].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnBestekcode_Click(object sender, EventArgs e)
        {
            // Index 10 is the first cell of the second row, one deltaY below Calccode.
            m_BtnBestekcode.Tag = m_AButton[10].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnAltcode_Click(object sender, EventArgs e)
        {
            m_BtnAltcode.Tag = m_AButton[20].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnAdmiarbeid_Click(object sender, EventArgs e)
        {
            // Index 30 is the first cell of the fourth row.
            m_BtnAdmiarbeid.Tag = m_AButton[30].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnAdmimateriaal_Click(object sender, EventArgs e)
        {
            m_BtnAdmimateriaal.Tag = m_AButton[40].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnAdmimaterieel_Click(object sender, EventArgs e)
        {
            m_BtnAdmimaterieel.Tag = m_AButton[50].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnAdmionderaan_Click(object sender, EventArgs e)
        {
            m_BtnAdmionderaan.Tag = m_AButton[60].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnEancode_Click(object sender, EventArgs e)
        {
            m_BtnEancode.Tag = m_AButton[70].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnStuurcode_Click(object sender, EventArgs e)
        {
            // Index 80 is the first cell of the ninth row.
            m_BtnStuurcode.Tag = m_AButton[80].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnPlancode_Click(object sender, EventArgs e)
        {
            // Index 100 is the eleventh and last row (Plancode in VerwerkResultaten).
            m_BtnPlancode.Tag = m_AButton[100].Top;
            CheckedChanged(sender, e);
        }

        private void m_BtnLoccode_Click(object sender, EventArgs e)
        {
            // Index 90 is the tenth row (Loccode in VerwerkResultaten).
            m_BtnLoccode.Tag = m_AButton[90].Top;
            CheckedChanged(sender, e);
        }

        /// <summary>
        /// Drops unsaved changes and shows the stored settings again.
        /// </summary>
        private void m_Herstel_Click(object sender, EventArgs e)
        {
            // Reset reads the stored string again, so any edits made since the last OK or Bewaar
            // are lost. Header colors and the check box stay as they were.
            Reset(sender, e);
        }

        /// <summary>
        /// Stores the choices without closing the dialog. btOk stores them and then closes with
        /// DialogResult.OK.
        /// </summary>
        private void m_Bewaar_Click(object sender, EventArgs e)
        {
            // The grid is left as it is, so the user can go on editing and save again.
            VerwerkResultaten();
        }

        #endregion // Algemeen

        #region Dispose
        ///<summary>
        /// Clean up any resources being used.
        ///</summary>
        protected override void Dispose(bool disposing)
        {
            // Only the base cleanup runs. The form's child controls, the generated grid cells
            // among them, are disposed through it along with the form.
            base.Dispose(disposing);
        }
        #endregion Dispose

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(BPrintBegrotingStuurcodesDlg));
            tekstlabel = new Label();
            btAnnuleren = new Button();
            btOk = new Button();
            m_ChkAllesAan = new CheckBox();
            m_BtnGu = new Button();
            m_BtnAz = new Button();
            m_BtnApostrof = new Button();
            m_BtnPunt = new Button();
            m_BtnVraag = new Button();
            m_BtnUitroep = new Button();
            m_BtnSpatie = new Button();
            m_BtnPlus = new Button();
            m_BtnHek = new Button();
            m_BtnSter = new Button();
            m_BtnCalccode = new Button();
            m_BtnBestekcode = new Button();
            m_BtnAltcode = new Button();
            m_BtnAdmiarbeid = new Button();
            m_BtnAdmimateriaal = new Button();
            m_BtnAdmimaterieel = new Button();
            m_BtnAdmionderaan = new Button();
            m_BtnEancode = new Button();
            m_BtnStuurcode = new Button();
            m_BtnPlancode = new Button();
            m_BtnLoccode = new Button();
            m_Herstel = new Button();
            m_Bewaar = new Button();
            SuspendLayout();
            // 
            // tekstlabel
            // 
            resources.ApplyResources(tekstlabel, "tekstlabel");
            tekstlabel.Name = "tekstlabel";
            // 
            // btAnnuleren
            // 
            btAnnuleren.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(btAnnuleren, "btAnnuleren");
            btAnnuleren.Name = "btAnnuleren";
            // 
            // btOk
            // 
            btOk.DialogResult = DialogResult.OK;
            resources.ApplyResources(btOk, "btOk");
            btOk.Name = "btOk";
            btOk.TabStop = false;
            btOk.Click += new EventHandler(btOk_Click);
            // 
            // m_ChkAllesAan
            // 
            resources.ApplyResources(m_ChkAllesAan, "m_ChkAllesAan");
            m_ChkAllesAan.Name = "m_ChkAllesAan";
            m_ChkAllesAan.UseVisualStyleBackColor = true;
            m_ChkAllesAan.CheckedChanged += new EventHandler(m_ChkAllesAan_CheckedChanged);
            // 
            // m_BtnGu
            // 
            resources.ApplyResources(m_BtnGu, "m_BtnGu");
            m_BtnGu.Name = "m_BtnGu";
            m_BtnGu.UseVisualStyleBackColor = true;
            m_BtnGu.Click += new EventHandler(m_BtnGu_Click);
            // 
            // m_BtnAz
            // 
            resources.ApplyResources(m_BtnAz, "m_BtnAz");
            m_BtnAz.Name = "m_BtnAz";
            m_BtnAz.UseVisualStyleBackColor = true;
            m_BtnAz.Click += new EventHandler(m_BtnAz_Click);
            // 
            // m_BtnApostrof
            // 
            resources.ApplyResources(m_BtnApostrof, "m_BtnApostrof");
            m_BtnApostrof.Name = "m_BtnApostrof";
            m_BtnApostrof.UseVisualStyleBackColor = true;
            m_BtnApostrof.Click += new EventHandler(m_BtnApostrof_Click);
            // 
            // m_BtnPunt
            // 
            resources.ApplyResources(m_BtnPunt, "m_BtnPunt");
            m_BtnPunt.Name = "m_BtnPunt";
            m_BtnPunt.UseVisualStyleBackColor = true;
            m_BtnPunt.Click += new EventHandler(m_BtnPunt_Click);
            // 
            // m_BtnVraag
            // 
            resources.ApplyResources(m_BtnVraag, "m_BtnVraag");
            m_BtnVraag.Name = "m_BtnVraag";
            m_BtnVraag.UseVisualStyleBackColor = true;
            m_BtnVraag.Click += new EventHandler(m_BtnVraag_Click);
            // 
            // m_BtnUitroep
            // 
            resources.ApplyResources(m_BtnUitroep, "m_BtnUitroep");
            m_BtnUitroep.Name = "m_BtnUitroep";
            m_BtnUitroep.UseVisualStyleBackColor = true;
            m_BtnUitroep.Click += new EventHandler(m_BtnUitroep_Click);
            // 
            // m_BtnSpatie
            // 
            resources.ApplyResources(m_BtnSpatie, "m_BtnSpatie");
            m_BtnSpatie.Name = "m_BtnSpatie";
            m_BtnSpatie.UseVisualStyleBackColor = true;
            m_BtnSpatie.Click += new EventHandler(m_BtnSpatie_Click);
            // 
            // m_BtnPlus
            // 
            resources.ApplyResources(m_BtnPlus, "m_BtnPlus");
            m_BtnPlus.Name = "m_BtnPlus";
            m_BtnPlus.UseVisualStyleBackColor = true;
            m_BtnPlus.Click += new EventHandler(m_BtnPlus_Click);
            // 
            // m_BtnHek
            // 
            resources.ApplyResources(m_BtnHek, "m_BtnHek");
            m_BtnHek.Name = "m_BtnHek";
            m_BtnHek.UseVisualStyleBackColor = true;
            m_BtnHek.Click += new EventHandler(m_BtnHek_Click);
            // 
            // m_BtnSter
            // 
            m_BtnSter.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnSter, "m_BtnSter");
            m_BtnSter.Name = "m_BtnSter";
            m_BtnSter.UseVisualStyleBackColor = false;
            m_BtnSter.Click += new EventHandler(m_BtnSter_Click);
            // 
            // m_BtnCalccode
            // 
            m_BtnCalccode.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnCalccode, "m_BtnCalccode");
            m_BtnCalccode.Name = "m_BtnCalccode";
            m_BtnCalccode.UseVisualStyleBackColor = false;
            m_BtnCalccode.Click += new EventHandler(m_BtnCalccode_Click);
            // 
            // m_BtnBestekcode
            // 
            m_BtnBestekcode.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnBestekcode, "m_BtnBestekcode");
            m_BtnBestekcode.Name = "m_BtnBestekcode";
            m_BtnBestekcode.UseVisualStyleBackColor = false;
            m_BtnBestekcode.Click += new EventHandler(m_BtnBestekcode_Click);
            // 
            // m_BtnAltcode
            // 
            m_BtnAltcode.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnAltcode, "m_BtnAltcode");
            m_BtnAltcode.Name = "m_BtnAltcode";
            m_BtnAltcode.UseVisualStyleBackColor = false;
            m_BtnAltcode.Click += new EventHandler(m_BtnAltcode_Click);
            // 
            // m_BtnAdmiarbeid
            // 
            m_BtnAdmiarbeid.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnAdmiarbeid, "m_BtnAdmiarbeid");
            m_BtnAdmiarbeid.Name = "m_BtnAdmiarbeid";
            m_BtnAdmiarbeid.UseVisualStyleBackColor = false;
            m_BtnAdmiarbeid.Click += new EventHandler(m_BtnAdmiarbeid_Click);
            // 
            // m_BtnAdmimateriaal
            // 
            m_BtnAdmimateriaal.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnAdmimateriaal, "m_BtnAdmimateriaal");
            m_BtnAdmimateriaal.Name = "m_BtnAdmimateriaal";
            m_BtnAdmimateriaal.UseVisualStyleBackColor = false;
            m_BtnAdmimateriaal.Click += new EventHandler(m_BtnAdmimateriaal_Click);
            // 
            // m_BtnAdmimaterieel
            // 
            m_BtnAdmimaterieel.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnAdmimaterieel, "m_BtnAdmimaterieel");
            m_BtnAdmimaterieel.Name = "m_BtnAdmimaterieel";
            m_BtnAdmimaterieel.UseVisualStyleBackColor = false;
            m_BtnAdmimaterieel.Click += new EventHandler(m_BtnAdmimaterieel_Click);
            // 
            // m_BtnAdmionderaan
            // 
            m_BtnAdmionderaan.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnAdmionderaan, "m_BtnAdmionderaan");
            m_BtnAdmionderaan.Name = "m_BtnAdmionderaan";
            m_BtnAdmionderaan.UseVisualStyleBackColor = false;
            m_BtnAdmionderaan.Click += new EventHandler(m_BtnAdmionderaan_Click);
            // 
            // m_BtnEancode
            // 
            m_BtnEancode.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnEancode, "m_BtnEancode");
            m_BtnEancode.Name = "m_BtnEancode";
            m_BtnEancode.UseVisualStyleBackColor = false;
            m_BtnEancode.Click += new EventHandler(m_BtnEancode_Click);
            // 
            // m_BtnStuurcode
            // 
            m_BtnStuurcode.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnStuurcode, "m_BtnStuurcode");
            m_BtnStuurcode.Name = "m_BtnStuurcode";
            m_BtnStuurcode.UseVisualStyleBackColor = false;
            m_BtnStuurcode.Click += new EventHandler(m_BtnStuurcode_Click);
            // 
            // m_BtnPlancode
            // 
            m_BtnPlancode.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnPlancode, "m_BtnPlancode");
            m_BtnPlancode.Name = "m_BtnPlancode";
            m_BtnPlancode.UseVisualStyleBackColor = false;
            m_BtnPlancode.Click += new EventHandler(m_BtnPlancode_Click);
            // 
            // m_BtnLoccode
            // 
            m_BtnLoccode.BackColor = Color.Transparent;
            resources.ApplyResources(m_BtnLoccode, "m_BtnLoccode");
            m_BtnLoccode.Name = "m_BtnLoccode";
            m_BtnLoccode.UseVisualStyleBackColor = false;
            m_BtnLoccode.Click += new EventHandler(m_BtnLoccode_Click);
            // 
            // m_Herstel
            // 
            m_Herstel.BackColor = Color.Transparent;
            resources.ApplyResources(m_Herstel, "m_Herstel");
            m_Herstel.Name = "m_Herstel";
            m_Herstel.UseVisualStyleBackColor = false;
            m_Herstel.Click += new EventHandler(m_Herstel_Click);
            // 
            // m_Bewaar
            // 
            m_Bewaar.BackColor = Color.Transparent;
            resources.ApplyResources(m_Bewaar, "m_Bewaar");
            m_Bewaar.Name = "m_Bewaar";
            m_Bewaar.UseVisualStyleBackColor = false;
            m_Bewaar.Click += new EventHandler(m_Bewaar_Click);
            // 
            // BPrintBegrotingStuurcodesDlg
            // 
            AcceptButton = btOk;
            resources.ApplyResources(this, "$this");
            CancelButton = btAnnuleren;
            Controls.Add(m_Bewaar);
            Controls.Add(m_Herstel);
            Controls.Add(m_BtnLoccode);
            Controls.Add(m_BtnPlancode);
            Controls.Add(m_BtnStuurcode);
            Controls.Add(m_BtnEancode);
            Controls.Add(m_BtnAdmionderaan);
            Controls.Add(m_BtnAdmimaterieel);
            Controls.Add(m_BtnAdmimateriaal);
            Controls.Add(m_BtnAdmiarbeid);
            Controls.Add(m_BtnAltcode);
            Controls.Add(m_BtnBestekcode);
            Controls.Add(m_BtnCalccode);
            Controls.Add(m_BtnGu);
            Controls.Add(m_BtnAz);
            Controls.Add(m_BtnApostrof);
            Controls.Add(m_BtnPunt);
            Controls.Add(m_BtnVraag);
            Controls.Add(m_BtnUitroep);
            Controls.Add(m_BtnSpatie);
            Controls.Add(m_BtnPlus);
            Controls.Add(m_BtnHek);
            Controls.Add(m_BtnSter);
            Controls.Add(m_ChkAllesAan);
            Controls.Add(btAnnuleren);
            Controls.Add(btOk);
            Controls.Add(tekstlabel);
            Name = "BPrintBegrotingStuurcodesDlg";
            Load += new EventHandler(BTradAfdrukBegrotingStuurcodes_Load);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion Windows Form Designer generated code

        #region Afdrukinstellingen (Veilig)(Common)

        /// <summary>
        /// Class met opgeslagen instellingen voor het afdrukken.
        /// </summary>
        public class BPrintBegrotingStuurcodeInstellingen
        {
            /// <summary>
            /// Does nothing itself. The field initializers below create the eleven column objects,
            /// each with every flag false until LeesAfdrukInstellingen fills them.
            /// </summary>
            public BPrintBegrotingStuurcodeInstellingen()
            {
            }

            #region Properties

            /// <summary>
            /// Each column gets its own BStuurcodes object, so setting a flag in one column does
            /// not change another.
            /// </summary>
            internal Calccode m_Calccode = new Calccode();
            internal Bestekcode m_Bestekcode = new Bestekcode();
            internal Altcode m_Altcode = new Altcode();
            internal Admiarbeid m_Admiarbeid = new Admiarbeid();
            internal Admimateriaal m_Admimateriaal = new Admimateriaal();
            internal Admimaterieel m_Admimaterieel = new Admimaterieel();
            internal Admionderaan m_Admionderaan = new Admionderaan();
            internal Eancode m_Eancode = new Eancode();
            internal Stuurcode m_Stuurcode = new Stuurcode();
            internal Loccode m_Loccode = new Loccode();
            internal Plancode m_Plancode = new Plancode();

            /// <summary>
            /// Haal de configuratie op.
            /// </summary>
            private readonly Configuratie.Interfaces.IPrintConfiguration _printConfiguration =
                DependencyConfiguration.IoC.Resolve<Configuratie.Interfaces.IPrintConfiguration>();

            /// <summary>
            /// Resolved from the container when the settings object is constructed, not when it is
            /// first used, the same as the print configuration above.
            /// </summary>
            private readonly BL.Brink.IBStatics _statics = DependencyConfiguration.IoC.Resolve<BL.Brink.IBStatics>();

            #endregion

            /// <summary>
            /// Schrijf de afdruk instellingen.
            /// </summary>
            public void SchrijfAfdrukInstellingen()
            {
                // Writes 11 columns of 10 characters each, 110 in all. LeesAfdrukInstellingen must
                // read the columns in this same order, with Plancode before Loccode. The grid
                // order used by the dialog does not matter here, because each flag is matched by
                // field name.
                var s =
                    GeefInstellingen(m_Calccode) +
                    GeefInstellingen(m_Bestekcode) +
                    GeefInstellingen(m_Altcode) +
                    GeefInstellingen(m_Admiarbeid) +
                    GeefInstellingen(m_Admimateriaal) +
                    GeefInstellingen(m_Admimaterieel) +
                    GeefInstellingen(m_Admionderaan) +
                    GeefInstellingen(m_Eancode) +
                    GeefInstellingen(m_Stuurcode) +
                    GeefInstellingen(m_Plancode) +
                    GeefInstellingen(m_Loccode);

                // Stored in the "User" scope, so each user keeps their own choices.
                _printConfiguration.AfdrukBgStuurCodes.SetValue<string>(s, "User");
            }

            /// <summary>
            /// Lees de afdruk instellingen.
            /// </summary>
            public void LeesAfdrukInstellingen()
            {
                // Eleven columns times ten control codes. When nothing is stored yet, every flag
                // starts as true, so every grid button starts dark gray.
                const int aantalKarakter = 110; //11*10; maal tien kolommen
                // The all-'T' default is built on every call but used only when the stored value
                // is null.
                var set =
                    new string('T', aantalKarakter);
                // Only null falls back to the default. A stored string of any other length is used
                // as it is.
                var s = _printConfiguration.AfdrukBgStuurCodes.Value ??
                        set;

                // Each call sets ten flags from the front of s and returns what is left. For
                // example, with 110 characters stored, s is 100 long after this call and 90 after
                // the next.
                s = SchrijfInstellingen(m_Calccode, s);
                s = SchrijfInstellingen(m_Bestekcode, s);
                s = SchrijfInstellingen(m_Altcode, s);
                s = SchrijfInstellingen(m_Admiarbeid, s);
                s = SchrijfInstellingen(m_Admimateriaal, s);
                s = SchrijfInstellingen(m_Admimaterieel, s);
                s = SchrijfInstellingen(m_Admionderaan, s);
                s = SchrijfInstellingen(m_Eancode, s);
                s = SchrijfInstellingen(m_Stuurcode, s);
                // Plancode comes before Loccode here to match SchrijfAfdrukInstellingen, even
                // though the grid shows Loccode first.
                s = SchrijfInstellingen(m_Plancode, s);
                // With exactly 110 characters stored, nothing is left after this call. Characters
                // beyond the 110th are never read.
                s = SchrijfInstellingen(m_Loccode, s);
            }

            #region Algemeen

            /// <summary>
            /// Hulpfunctie om te kijken of de stuurcode afgedrukt mag worden in het specifieke veld.
            /// </summary>
            public bool WaardeAfdrukken(string stuurCode, int tabelKolomNr)
            {
                // Stays true for any column number that none of the cases below names.
                var p = true;

                // Column numbers are compared with the int values of the EGegeven members, so a
                // caller must pass such a value, not a grid row index.
                switch (tabelKolomNr)
                {
                    case (int)BL.BBegrotingsRegel.EGegeven.Calcreferentie:
                        // Returns the flag for this code in the Calccode column. Each case below
                        // does the same for its own column object.
                        p = KenStuurcodeContstraintsToe(m_Calccode, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.BSTCde:
                        p = KenStuurcodeContstraintsToe(m_Bestekcode, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.AltCde:
                        p = KenStuurcodeContstraintsToe(m_Altcode, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.ArbeidOmschrijving:
                        p = KenStuurcodeContstraintsToe(m_Admiarbeid, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.MateriaalOmschrijving:
                        p = KenStuurcodeContstraintsToe(m_Admimateriaal, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.MaterieelOmschrijving:
                        p = KenStuurcodeContstraintsToe(m_Admimaterieel, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.OnderaanNotitie:
                        p = KenStuurcodeContstraintsToe(m_Admionderaan, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.EanCde:
                        p = KenStuurcodeContstraintsToe(m_Eancode, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.Stuurcode:
                        p = KenStuurcodeContstraintsToe(m_Stuurcode, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.PlnCde:
                        p = KenStuurcodeContstraintsToe(m_Plancode, stuurCode);
                        break;
                    case (int)BL.BBegrotingsRegel.EGegeven.LocCde:
                        p = KenStuurcodeContstraintsToe(m_Loccode, stuurCode);
                        break;
                }

                return p;
            }

            #endregion // Algemeen

            #region Interface

            /// <summary>
            /// The common shape of all eleven column classes, so one helper can read or write any
            /// of them.
            /// </summary>
            private interface IKolom
            {
                /// <summary>
                /// Both the read helper and the write helper go through this property, and each
                /// call touches only the flag object it returns.
                /// </summary>
                BStuurcodes _Stuurcodes { get; set; }
            }

            #endregion // interface

            #region Class

            /// <summary>
            /// Unlike the other ten column classes, this one creates its flag object in the
            /// constructor. The result is the same: each instance gets its own BStuurcodes.
            /// </summary>
            internal class Calccode : IKolom
            {
                private BStuurcodes m_Stuurcodes;
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                public Calccode()
                {
                    m_Stuurcodes = new BStuurcodes();
                }
            }

            internal class Bestekcode : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                /// <summary>
                /// Field initializers run before any constructor body, so this field is set even
                /// though it is declared after the property.
                /// </summary>
                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Altcode : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Admiarbeid : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Admimateriaal : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Admimaterieel : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Admionderaan : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Eancode : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Stuurcode : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Loccode : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            internal class Plancode : IKolom
            {
                public BStuurcodes _Stuurcodes
                {
                    get => m_Stuurcodes;
                    set => m_Stuurcodes = value;
                }

                private BStuurcodes m_Stuurcodes = new BStuurcodes();
            }

            /// <summary>
            /// One flag for each control code in a column. A flag is true when its grid button is
            /// marked. In the stored string it is written as 'T'.
            /// </summary>
            internal class BStuurcodes
            {
                /// <summary>
                /// All ten fields are written by SchrijfInstellingen and read by GeefInstellingen,
                /// by the dialog and by KenStuurcodeContstraintsToe. Adding a field means changing
                /// all four and the 110-character length.
                /// </summary>
                public bool _Ster;
                public bool _Hek;
                public bool _Plus;
                public bool _Spatie;
                public bool _Uitroep;
                public bool _Vraag;
                public bool _Punt;
                public bool _Apostrof;
                public bool _Az;
                public bool _Gu;
            }

            #region Priv

            /// <summary>
            /// Turns one column's ten flags into ten characters. bool.ToString() gives "True" or
            /// "False", so the first letter is always 'T' or 'F'. For example, Ster true and all
            /// others false gives "TFFFFFFFFF". The field order differs from the grid order, but it
            /// must stay the same as in SchrijfInstellingen.
            /// </summary>
            private string GeefInstellingen(IKolom kolomCode)
            {
                var code = kolomCode._Stuurcodes;

                // Substring(0, 1) cannot throw here, because bool.ToString() never returns an
                // empty string.
                var s = code._Ster.ToString().Substring(0, 1);
                s += code._Hek.ToString().Substring(0, 1);
                s += code._Plus.ToString().Substring(0, 1);
                s += code._Spatie.ToString().Substring(0, 1);
                s += code._Vraag.ToString().Substring(0, 1);
                s += code._Punt.ToString().Substring(0, 1);
                s += code._Apostrof.ToString().Substring(0, 1);
                s += code._Uitroep.ToString().Substring(0, 1);
                s += code._Az.ToString().Substring(0, 1);
                s += code._Gu.ToString().Substring(0, 1);

                // Always ten characters long, so the eleven columns give the 110 that
                // LeesAfdrukInstellingen reads.
                return s;
            }

            /// <summary>
            /// Reads one column's ten flags from the front of the settings string and returns the
            /// rest, so the next column can be read from the result. A character counts as true
            /// only if it is 'T'. The field order here must match GeefInstellingen character for
            /// character, or the flags shift between fields. The string must still hold at least
            /// ten characters. On an empty string Remove(0, 1) throws ArgumentOutOfRangeException,
            /// so a stored value shorter than 110 characters fails in LeesAfdrukInstellingen.
            /// </summary>
            private string SchrijfInstellingen(IKolom kolomCode, string instellingenKolom)
            {
                // The column's flag object is changed in place, so the caller sees the new values
                // through the same column field.
                var ster = kolomCode._Stuurcodes;
                // Only a leading "T" sets a flag. 'F' or any other character clears it.
                var set = "T";

                ster._Ster = instellingenKolom.StartsWith(set) ? true : false;
                // Remove returns a shortened copy, so the next test sees the following character.
                // For example, "TF…" sets Ster true, and then "F…" sets Hek false.
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Hek = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Plus = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Spatie = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Vraag = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Punt = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Apostrof = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Uitroep = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Az = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);
                ster._Gu = instellingenKolom.StartsWith(set) ? true : false;
                instellingenKolom = instellingenKolom.Remove(0, 1);

                // Ten characters shorter than the input. The caller passes it on to the next
                // column.
                return instellingenKolom;
            }

            /// <summary>
            /// Maps a control code to one flag of the column. An empty string maps to Spatie. A
            /// single character maps to one of the six punctuation flags. Letters map to Az or Gu,
            /// and a whole number maps to Uitroep. A null code, or a code that matches nothing,
            /// gives true.
            /// </summary>
            private bool KenStuurcodeContstraintsToe(IKolom kolomCode, string stuurCode)
            {
                // Receives the out value of TryToInt. Only whether the conversion succeeds matters
                // below.
                int i;

                // A null code skips both checks and ends at the default true.
                if (stuurCode != null)
                {
                    // Only lengths 0 and 1 get special handling. Longer codes go straight to the
                    // letter and number checks.
                    switch (stuurCode.Length)
                    {
                        case 0:
                            // For example, an empty code in the Bestekcode column returns that
                            // column's Spatie flag. A single space has length 1 and does not reach
                            // this case.
                            return kolomCode._Stuurcodes._Spatie;
                        case 1:
                            switch (stuurCode[0])
                            {
                                case '?':
                                    return kolomCode._Stuurcodes._Vraag;
                                case '.':
                                    return kolomCode._Stuurcodes._Punt;
                                case ',':
                                    return kolomCode._Stuurcodes._Apostrof;
                                case '*':
                                    return kolomCode._Stuurcodes._Ster;
                                case '#':
                                    return kolomCode._Stuurcodes._Hek;
                                case '+':
                                    return kolomCode._Stuurcodes._Plus;
                            }
                            // A single character that is not one of the six punctuation marks
                            // falls through to the letter and number checks below.
                            break;
                    }
                }

                // For example, "X" is in the first string and returns Az, "M" is in the second and
                // returns Gu, and "12" is in neither and reaches TryToInt. Together the two
                // strings hold each of the 26 capital letters once, so every single capital letter
                // maps to Az or Gu.
                if (!string.IsNullOrEmpty(stuurCode))
                {
                    // string.Contains tests for a substring. A code of several letters also
                    // matches when it appears in order within one of these letter strings, for
                    // example "BC". The first string is tested first.
                    if ("ABCDEFHIJKLPWXYZ".Contains(stuurCode))
                        return kolomCode._Stuurcodes._Az;
                    // Contains compares ordinally, so lowercase letters are found in neither
                    // string and go on to TryToInt.
                    if ("GMNOQRSTUV".Contains(stuurCode))
                        return kolomCode._Stuurcodes._Gu;
                    // TryToInt is only reached when neither letter string contains the code.
                    if(stuurCode.TryToInt(out i))
                        return kolomCode._Stuurcodes._Uitroep;
                }

                // Codes that match no flag are treated as true.
                return true;
            }

            #endregion // Priv

            #endregion // Class
        }

        #endregion // Afdrukinstellingen (Veilig)(Common)
    }
}
