/*
 * Shows a read-only summary of one budget line in a fixed grid of five rows by eight columns,
 * docked below its owner. The grid holds four pairs of label and value columns: quantity, labour,
 * other costs and totals. The constructor restores height and visibility from the owner's saved
 * window state, builds the layout once in MaakRegelTotalenOpmaak, then locks and protects the
 * grid. VervangOpmaak and Tekenen are left empty, so the base class does not redraw or replace
 * that layout. TekenRegelTotalenRegel, called directly or through Verversen, reads fields from the
 * grid's table, derives the gross, material and combined sums, and shows missing or zero values as
 * empty cells.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Win.UltraWinEditors;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.Interfaces;
using TalviNix.Interfaces.Extensions;

namespace TalviNix.UI.Begroting.Grids
{
    public class BTucRegelTotalenGrid : BucGrid
    {
        public BTucRegelTotalenGrid(BTucBegroting tucbegroting, IROTabel tabel, BTabelOpmaak opmaak, bool tekenen)
            : base(tabel, opmaak, tekenen)
        {
            // 82 is the default height; LeesEnVerwerkVensterStatus may overwrite it through the
            // ref argument, and its result decides the initial visibility.
            Int32 schermHoogte = 82;
            Int32 onbSchermBreedte;
            Boolean visible = tucbegroting.LeesEnVerwerkVensterStatus("_REGELTOTALENGRID", ref schermHoogte, out onbSchermBreedte);
            // Set before MaakRegelTotalenOpmaak and before any event is wired, because
            // _BegrRegelFilter and the VisibleChanged handler reach the owner through this field.
            m_TucBegroting = tucbegroting;
            SuspendLayout();
            MaakRegelTotalenOpmaak();
            this.Enabled = false;
            this.Height = schermHoogte;
            this.Visible = visible;
            this.Name = "m_RegelGrid";
            this.TabIndex = 8;
            _Instellingen = EGridInstelling.MaxTabelRegels;
            BSetScrollBars(EGridScrollBars.None);
            BSetLock(0, -1, true);
            BSetLock(1, -1, true);
            BSetProtect(true);
            InitGrid();
            Dock = DockStyle.Bottom;
            ResumeLayout();
            // These handlers refuse row inserts, ignore row removal and do not handle keys, so the
            // summary cannot be edited through them.
            _BRegelBijDlgte = OnRegelTotalenRegelBij;
            _BRegelUitDlgte = OnRegelTotalenRegelUit;
            _BKeyDownDlgte = OnRegelTotalenGrid_KeyDown;
            VisibleChanged += RegelTotalenGrid_VisibleChanged;
        }

        /// <summary>
        /// Reads the owner's filter on every access, so Verversen always sees the owner's current
        /// selection.
        /// </summary>
        private BTucBegroting.BBegrRegelFilter _BegrRegelFilter
        {
            get
            {
                return m_TucBegroting._BegrRegelFilter;
            }
        }

        public override void VervangOpmaak(BTabelOpmaak nieuweOpmaak)
        {
            // Uitschakelen Base class functie om te voorkomen dat bij tabelwissel
            //              de opmaak en views niet worden vervangen
        }

        /// <summary>
        /// Columns 0, 2, 4 and 6 hold labels and columns 1, 3, 5 and 7 hold values. The row
        /// constants are per group, which is why RTK_OPSLAG and RTK_UURNORM share row 1 and
        /// RTK_BRUTO and RTK_UREN share row 2.
        /// </summary>
        public void MaakRegelTotalenOpmaak()
        {
            const int KOL_HOEVEELHEID = 0;
            const int KOL_ARBEID = 2;
            const int KOL_OVERIG = 4;
            const int KOL_TOTALEN = 6;

            const int RTK_NETTO = 0;
            const int RTK_OPSLAG = 1;
            const int RTK_UURNORM = 1;
            const int RTK_BRUTO = 2;
            const int RTK_UREN = 2;
            const int RTK_UURLOON = 3;

            const int RTK_RIJCOUNT = 5;
            const int RTK_KOLCOUNT = 8;

            const int COL_FLOAT1 = 5;
            const int COL_FLOAT2 = 7;

            // Passed as the row index for every group header, both in BAddCellSpan and BSetText.
            const int KOPREGEL = -1000;

            BSetOperationMode(EGridOperationMode.ReadOnly);
            BSetRowCount(RTK_RIJCOUNT);
            BSetColumnCount(RTK_KOLCOUNT);
            BSetRowHeadersShow(false);

            BNamedStyle lbl_style = StyleToevoegen("RegelTotalen");
            lbl_style.BackColor = this.BackColor;
            lbl_style.Font = new Font("Arial", 8);
            lbl_style.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;

            BNamedStyle kopregel_style = StyleToevoegen("Kopregel");
            kopregel_style.BackColor = this.BackColor;
            kopregel_style.Font = new Font("Arial", 8);
            kopregel_style.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            kopregel_style.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            ZetKolKopRijStyle("Kopregel");
            int rijHoogte = 14;
            int kolBreedte = 80;
            float kopRijHoogte = BGetColumnHeaderRowHeight(0);
            // _scaling is a field initializer, so it is already resolved when the constructor
            // calls this method. Example: the unscaled values are 14 for row height and 80 for
            // column width.
            if (_scaling.GebruikScaling)
            {
                rijHoogte = _scaling.ScaleHeight(rijHoogte);
                kolBreedte = _scaling.ScaleHeight(kolBreedte);
                kopRijHoogte = _scaling.ScaleHeight(kopRijHoogte);
            }
            BSetColumnHeaderRowHeight(0, (Int32)kopRijHoogte);

            // set sheetstyle
            ZetSheetStyle("RegelTotalen");

            for (int rij = 0; rij < RTK_RIJCOUNT; rij++)
                BSetRowHeight(rij, rijHoogte);

            for (int kol = 0; kol < BGetColumnCount(); kol++)
                BSetColWidth(kol, kolBreedte);

            // Each group header spans its label column and its value column, e.g. columns 0 and 1
            // for quantity.
            BAddCellSpan(KOL_HOEVEELHEID, KOPREGEL, 2, 1);
            BAddCellSpan(KOL_ARBEID, KOPREGEL, 2, 1);
            BAddCellSpan(KOL_OVERIG, KOPREGEL, 2, 1);
            BAddCellSpan(KOL_TOTALEN, KOPREGEL, 2, 1);

            // Aanmaken van Styles
            StyleToevoegen(c_Nummer, ECellType.Number);
            StyleToevoegen(c_Percentage, ECellType.Percent);

            BEditCurrencyCellType kol4_bedrag_type = (BEditCurrencyCellType)
                StyleToevoegen(c_Bedrag, ECellType.Currency).CellType;
            kol4_bedrag_type.ShowCurrencySymbol = false;
            kol4_bedrag_type.ShowSeparator = true;

            // Columns 1 and 3 default to plain numbers. Cell (1,1), the surcharge, is a
            // percentage, and cell (3,3), the labour total, is an amount. Columns 5 and 7 hold
            // only amounts.
            ZetKolomStyle(1, c_Nummer);
            ZetCellStyle(1, 1, c_Percentage);

            ZetKolomStyle(3, c_Nummer);
            ZetCellStyle(3, 3, c_Bedrag);

            ZetKolomStyle(COL_FLOAT1, c_Bedrag);
            ZetKolomStyle(COL_FLOAT2, c_Bedrag);

            BSetDecimals(1, 1, 2);
            BSetFixedPoint(1, 1, true);

            // geef de labels een naam
            BSetText(KOL_HOEVEELHEID, KOPREGEL, ProjectResources.TRHoeveelheid);
            BSetText(KOL_ARBEID, KOPREGEL, ProjectResources.TRArbeid);
            BSetText(KOL_OVERIG, KOPREGEL, ProjectResources.TROverig);
            BSetText(KOL_TOTALEN, KOPREGEL, ProjectResources.TRTotalen);
            BSetText(KOL_HOEVEELHEID, RTK_NETTO, ProjectResources.TRNetto + ":");
            BSetText(KOL_HOEVEELHEID, RTK_OPSLAG, ProjectResources.TROpslag + ":");
            BSetText(KOL_HOEVEELHEID, RTK_BRUTO, ProjectResources.TRBruto + ":");
            // Labels are placed by row index: column 2 reads Uurnorm, Uurloon, Uren and Arbeid on
            // rows 0 to 3, matching the fields TekenRegelTotalenRegel writes into column 3.
            BSetText(KOL_ARBEID, RTK_NETTO, ProjectResources.TRUurnorm + ":");
            BSetText(KOL_ARBEID, RTK_UURNORM, ProjectResources.TRUurloon + ":");
            BSetText(KOL_ARBEID, RTK_UREN, ProjectResources.TRUren + ":");
            BSetText(KOL_ARBEID, RTK_UURLOON, ProjectResources.TRArbeid + ":");
            BSetText(KOL_OVERIG, 0, ProjectResources.TRMateriaal + ":");
            BSetText(KOL_OVERIG, 1, ProjectResources.TRMaterieel + ":");
            BSetText(KOL_OVERIG, 2, ProjectResources.TROnderaann + ":");
            BSetText(KOL_OVERIG, 3, ProjectResources.TRTotaal + ":");
            BSetText(KOL_TOTALEN, RTK_NETTO, ProjectResources.TRArbeid + ":");
            BSetText(KOL_TOTALEN, RTK_OPSLAG, ProjectResources.TROverig + ":");
            BSetText(KOL_TOTALEN, RTK_BRUTO, ProjectResources.TRPrijs_Ehd + ":");
            BSetText(KOL_TOTALEN, 3, ProjectResources.TRTotaal + ":");
        }

        public override void Tekenen()
        {
        }

        /// <summary>
        /// Only the first entry of the owner's filter is used. An empty filter leaves the grid
        /// showing its previous values.
        /// </summary>
        public void Verversen()
        {
            if (_BegrRegelFilter.GeefFilter().Length > 0)
            {
                TekenRegelTotalenRegel(_BegrRegelFilter.GeefFilter()[0]);
            }
        }

        /// <summary>
        /// The value constants here count only value columns (1, 3, 5, 7), unlike the label
        /// constants in MaakRegelTotalenOpmaak.
        /// </summary>
        public void TekenRegelTotalenRegel(int nieuwerij)
        {
            try
            {
                const int RTK_NETTO = 0;
                const int RTK_TOTAAL = 3;

                const int RTK_OPSLAG = 1;
                const int RTK_UURNORM = 1;

                const int RTK_BRUTO = 2;
                const int RTK_UREN = 2;

                const int RTK_UURLOON = 3;

                const int COL_FLOAT1 = 1;
                const int COL_FLOAT2 = 3;
                const int COL_FLOAT3 = 5;
                const int COL_FLOAT4 = 7;

                // A negative row clears rows 0 to 3 of every value column by passing geenWaarde =
                // true. Rows 0 to 3 are also the only rows filled in the other branch.
                if (nieuwerij < 0)
                {
                    for (int kol = COL_FLOAT1; kol <= COL_FLOAT4; kol = kol + 2)
                    {
                        for (int rij = 0; rij <= RTK_TOTAAL; rij++)
                        {
                            RegelTotalenGridSetValue(kol, rij, 0, true);
                        }
                    }
                    return;
                }
                // All fields are read with 0 as the record argument, so nieuwerij only decides
                // between clearing and filling.
                IROTabel begrtab = _Tabel;

                //hoeveelheid
                Boolean netto;
                Boolean opslag;
                double nettowrd = RegelTotalenGridSetValue(COL_FLOAT1, RTK_NETTO, begrtab, BBegrotingsRegel.EGegeven.NettoTotaal, out netto);
                double opslagwrd = RegelTotalenGridSetValue(COL_FLOAT1, RTK_OPSLAG, begrtab, BBegrotingsRegel.EGegeven.BRopslagperc, out opslag);
                // Example: netto 200 with opslag 0.1 gives 200 + 20 = 220. An opslag of 0 keeps
                // bruto equal to netto. Bruto is blanked if either input had no value.
                double brutowrd = opslagwrd != 0.0 ? nettowrd + nettowrd * opslagwrd : nettowrd;

                RegelTotalenGridSetValue(COL_FLOAT1, RTK_BRUTO, brutowrd, netto | opslag);

                //arbeid
                RegelTotalenGridSetValue(COL_FLOAT2, RTK_NETTO, begrtab, BBegrotingsRegel.EGegeven.Uurnorm);
                RegelTotalenGridSetValue(COL_FLOAT2, RTK_UURNORM, begrtab, BBegrotingsRegel.EGegeven.Uurloon_Bedrag);
                RegelTotalenGridSetValue(COL_FLOAT2, RTK_UREN, begrtab, BBegrotingsRegel.EGegeven.Uren);
                Boolean arbeids;
                double arbloon = RegelTotalenGridSetValue(COL_FLOAT2, RTK_UURLOON, begrtab, BBegrotingsRegel.EGegeven.BRarbtot, out arbeids);

                double materiaaltsom;
                Boolean mat;
                // mat ends up true if any of the three material parts had no value, and then the
                // material total is shown empty. Example: 50 + 30 + 20 = 100 only when all three
                // are present.
                materiaaltsom = RegelTotalenGridSetValue(COL_FLOAT3, 0, begrtab, BBegrotingsRegel.EGegeven.BRmatprijs, out mat);

                Boolean overig;
                materiaaltsom += RegelTotalenGridSetValue(COL_FLOAT3, 1, begrtab, BBegrotingsRegel.EGegeven.BRmatmprs, out overig);
                if (overig)
                    mat = true;
                materiaaltsom += RegelTotalenGridSetValue(COL_FLOAT3, 2, begrtab, BBegrotingsRegel.EGegeven.BRmatmknpr, out overig);
                if (overig)
                    mat = true;
                RegelTotalenGridSetValue(COL_FLOAT3, RTK_TOTAAL, materiaaltsom, mat);

                // The totals column repeats the labour total and the other-costs total, then shows
                // the price. Its last row is their sum, blanked when either part is missing.
                RegelTotalenGridSetValue(COL_FLOAT4, RTK_NETTO, arbloon, arbeids);
                RegelTotalenGridSetValue(COL_FLOAT4, RTK_OPSLAG, materiaaltsom, mat);
                RegelTotalenGridSetValue(COL_FLOAT4, RTK_BRUTO, begrtab, BBegrotingsRegel.EGegeven.BRprijs);
                RegelTotalenGridSetValue(COL_FLOAT4, RTK_TOTAAL, arbloon + materiaaltsom, arbeids | mat);
                RegelTotalenGridSetValue(COL_FLOAT4, RTK_BRUTO, begrtab, BBegrotingsRegel.EGegeven.BRprijs);
            }
            catch (Exception ex)
            {
                // The exception is logged and a message is shown. Cells written before the failure
                // keep their new values.
                _logger.LogExceptionWithMessage(ex);
                MessageBox.Show(ProjectResources.TRA015045);
                return;
            }
        }

        /// <summary>
        /// Zero is treated like a missing value, so both leave the cell empty rather than showing
        /// 0.
        /// </summary>
        private void RegelTotalenGridSetValue(int kol, int rij, double val, Boolean geenWaarde)
        {
            if (geenWaarde || val == 0.0)
            {
                BSetValue(kol, rij, null);
            }
            else
            {
                BSetFloat(kol, rij, val);
            }
        }

        /// <summary>
        /// Returns the value read even when geenWaarde is set, so callers must combine the returned
        /// number with the flag.
        /// </summary>
        private double RegelTotalenGridSetValue(int kol, int rij, IROTabel tabel, BBegrotingsRegel.EGegeven gegeven, out Boolean geenWaarde)
        {
            double wrd = tabel.VeldDouble((Int32)gegeven, 0, out geenWaarde);
            if (true == geenWaarde || wrd == 0.0)
            {
                BSetValue(kol, rij, null);
            }
            else
            {
                BSetFloat(kol, rij, wrd);
            }
            return wrd;
        }

        /// <summary>
        /// Same as the overload above, but for fields whose value and missing-flag no caller needs.
        /// </summary>
        private void RegelTotalenGridSetValue(int kol, int rij, IROTabel tabel, BBegrotingsRegel.EGegeven gegeven)
        {
            Boolean geenWaarde;
            double wrd = tabel.VeldDouble((Int32)gegeven, 0, out geenWaarde);
            if (true == geenWaarde || wrd == 0.0)
            {
                BSetValue(kol, rij, null);
            }
            else
            {
                BSetFloat(kol, rij, wrd);
            }
        }

        /// <summary>
        /// Adds nothing to the base handling.
        /// </summary>
        protected override void OnConfigurationValueChanged(object sender, LanraVan.Interfaces.ConfigurationItemChangedEventArgs e)
        {
            base.OnConfigurationValueChanged(sender, e);
        }

        private void RegelTotalenGrid_VisibleChanged(Object sender, EventArgs e)
        {
            if (Visible)
            {
                Int32 actieveRegel = 0;
                // Only Navigatie and Filter modes supply an active row; any other mode passes row
                // 0.
                switch (m_TucBegroting._Mode)
                {
                    case BucTreeGrid.ETreeGridMode.Navigatie:
                        actieveRegel = m_TucBegroting._NavgrnGrid.BGetActiveRowIndex();
                        break;
                    case BucTreeGrid.ETreeGridMode.Filter:
                        actieveRegel = m_TucBegroting._FilterGrid.BGetActiveRowIndex();
                        break;
                }

                // Lets the owner process its active row again when the totals grid becomes
                // visible, with -1 as the first argument.
                m_TucBegroting.OnActieveRij(-1, actieveRegel);
            }
        }

        /// <summary>
        /// Returns true for every double click and takes no other action.
        /// </summary>
        public override bool DoBGrid_DblClick(Object sender, Int32 kIndex, Int32 rIndex)
        {
            return true;
        }

        private bool OnRegelTotalenRegelBij(bool ervoor)
        {
            return false;
        }

        private void OnRegelTotalenRegelUit()
        {
        }

        private bool OnRegelTotalenGrid_KeyDown(int kol, int rij, KeyEventArgs e)
        {
            return false;
        }

        /// <summary>
        /// Resolved from the IoC container as a field initializer, before the constructor body
        /// runs.
        /// </summary>
        private readonly IIxtavoScaling _scaling = DependencyConfiguration.IoC.Resolve<IIxtavoScaling>();
        /// <summary>
        /// Style names used both to create the styles in StyleToevoegen and to assign them to
        /// columns and cells.
        /// </summary>
        private const string c_Bedrag = "Bedrag";
        private const string c_Nummer = "Nummer";
        private const string c_Percentage = "Percentage";

        private readonly BTucBegroting m_TucBegroting;
    }
}
