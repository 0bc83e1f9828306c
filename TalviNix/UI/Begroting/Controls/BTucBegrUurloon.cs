/*
 * Shows the budget's hourly wage table in a grid built from the wage collection of the budget UI,
 * sorted by code, and lets the user add or delete rows through a context menu unless the control
 * is read-only. Editing a wage recalculates the cost items that use its code and then the whole
 * budget, and a flag records that this happened. When focus leaves the control, the flag raises
 * VerversenHandler once so the owner can refresh. The constructor must store both UI objects
 * before MaakBucGrid runs, because the grid is built from them.
 */
using System;
using TalviNix.UI.Brink;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Begroting.Dialogs;
using Microsoft.ApplicationInsights;

namespace TalviNix.UI.Begroting.Controls
{
    /// <summary>
    /// Summary description for BTucBegrUurloon.
    /// </summary>
    public partial class BTucBegrUurloon : BucTitel
    {
        /// <summary>
        /// Orders wage entries by their code with string.Compare, so a null code sorts before any
        /// other code. It implements both interfaces, and the non-generic overload casts its
        /// arguments and hands them to the generic one.
        /// </summary>
        private class BUlnSorter : IComparer<BL.BUurloonC>, IComparer
        {
            // IComparer
            public int Compare(object x, object y)
            {
                BL.BUurloonB a = x as BL.BUurloonB;
                BL.BUurloonB b = y as BL.BUurloonB;
                return Compare((BL.BUurloonC)a, (BL.BUurloonC)b);
            }

            // IComparer<BUurloonC>
            public int Compare(BL.BUurloonC x, BL.BUurloonC y)
            {
                return string.Compare(x._UlnCde, y._UlnCde);
            }
        }

        private readonly BBegrotingUi m_BegrotingUi;
        private readonly BTabelOpmaakUi m_OpmaakUi;
        private BucGrid m_BucGrid;
        /// <summary>
        /// Set when a wage change forced a full budget recalculation, and cleared in OnLeave once
        /// the owner has been told.
        /// </summary>
        private bool m_Gerekend;
        public BucGrid _BucGrid => m_BucGrid;

        /// <summary>
        /// Raised only from OnLeave, and only after a recalculation has happened since the last
        /// notification.
        /// </summary>
        public EventHandler VerversenHandler { get; set; }

        private readonly TelemetryClient _telemetryClient = IoC.Resolve<TelemetryClient>();

        public BTucBegrUurloon(BBegrotingUi begrotingUi, BTabelOpmaakUi opmaakUi, bool alleenLezen)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            m_BegrotingUi = begrotingUi;
            m_OpmaakUi = opmaakUi;
            MaakBucGrid();

            VisibleChanged += new EventHandler(BTucBegrUurloon_VisibleChanged);

            MaakPopupMenu(alleenLezen);
        }

        public void MaakBucGrid()
        {
            BL.IBegroting begroting = m_BegrotingUi._BegrotingDb._Begroting;

            BL.BUurloonBVzl uurloonCVzl = m_BegrotingUi.GeefUurloonBVzl();
            ((BL.BUurloonCVzl)uurloonCVzl)._Vzl.Sort(new BUlnSorter());
            // Subscribing here makes every change to the collection run OnUurloonGewijzigd, which
            // drives the recalculation.
            uurloonCVzl._UurloonGewijzigdDlgte += new BL.BUurloonGewijzigdDlgte(OnUurloonGewijzigd);
            uurloonCVzl.Begroting = begroting;
            BUurlonenTabel view = new BUurlonenTabel(uurloonCVzl, m_BegrotingUi.AlleenLezen());
            view._ViewNr = BL.EViewKey.Uurloon;
            // The table calls back through this delegate to ask whether the budget still uses a
            // wage code.
            view._IsUurloonInGebruikDlgte = new BIsUurloonInGebruikDlgte(OnIsUurloonInGebruik);

            BL.Brink.BTabelOpmaak opmaak = m_OpmaakUi.Inlezen(view, begroting._OpmUurl, false);
            m_BucGrid = new BucGrid(view, opmaak, false);
            m_BucGrid.Dock = DockStyle.Fill;
            m_BucGrid.Name = "m_BucGrid";
            m_BucGrid.InitGrid();

            // In read-only mode the grid is locked and protected and gets no add-row delegate, so
            // OnRegelBij is only wired when editing is allowed.
            if (m_BegrotingUi._AlleenLezen)
            {
                m_BucGrid.BSetLock(-1, -1, true);
                m_BucGrid.BSetProtect(true);
            }
            else
            {
                m_BucGrid._BRegelBijDlgte = new BRegelBijDlgte(OnRegelBij);
            }

            // Amount cells show the symbol of the budget's base currency.
            m_BucGrid.BSetTypeCurrencySymbol(-1, -1, ((BL.Brink.BValutaDeco)begroting._BasisValuta)._Teken);
            Controls.Add(m_BucGrid);

            // Model properties are applied only after the grid is added to Controls, and the grid
            // is drawn after that.
            m_BucGrid.ModelEigenschappenToepassen(m_OpmaakUi._Model);
            m_BucGrid.Tekenen();
        }

        private bool OnIsUurloonInGebruik(string uurlooncode)
        {
            return m_BegrotingUi._Begroting.GebruiktUurloon(uurlooncode);
        }

        /// <summary>
        /// Adding a row goes through a dialog rather than an inline row. On OK the rows are redrawn
        /// and the last one is made active; with 5 rows that is index 4. Cancel returns false.
        /// </summary>
        private bool OnRegelBij(bool ervoor)
        {
            BL.EViewKey key = BL.EViewKey.Uurloon;

            using (TradBegrUurloonDlg dlg = new TradBegrUurloonDlg(m_BegrotingUi, string.Empty, key))
            {
                DialogResult dlgResult = dlg.ShowDialog(this);
                if (dlgResult == DialogResult.OK)
                {
                    BucGrid grid = _BucGrid;
                    grid.TekenRijen();
                    int rc = grid.BGetRowCount();
                    grid.BSetActiveRowIndex(rc - 1);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// TOEVOEGEN does nothing here. WIJZIGEN with a code recalculates the matching cost items
        /// and then the whole budget. Any other change type recalculates the budget only when no
        /// code is passed.
        /// </summary>
        private void OnUurloonGewijzigd(BL.BUurloonBVzl.EUurloonGewijzigd type, string ulnCde)
        {
            switch (type)
            {
                case BL.BUurloonBVzl.EUurloonGewijzigd.TOEVOEGEN:
                    break;
                case BL.BUurloonBVzl.EUurloonGewijzigd.WIJZIGEN:
                    if (ulnCde != null)
                    {
                        BL.IStructuur structuur = m_BegrotingUi._Structuur;
                        int bgrRegelNr = -1;
                        // The row index starts at -1 and is passed by ref, so each call continues
                        // after the previous row. The loop ends when no further Kostenpost is
                        // returned.
                        BL.BKostenpost kp = structuur.GeefVolgendeBgrRegel(BL.EOnderbouwing.Kostenpost, ref bgrRegelNr) as BL.BKostenpost;
                        while (kp != null)
                        {
                            if (kp._UlnCde == ulnCde)
                            {
                                kp.Herberekenen();
                            }

                            kp = structuur.GeefVolgendeBgrRegel(BL.EOnderbouwing.Kostenpost, ref bgrRegelNr) as BL.BKostenpost;
                        }
                        m_BegrotingUi._Begroting.Rekenen(BL.ERekendiepte.Alles);
                        m_Gerekend = true;
                    }
                    break;
                default:
                    if (ulnCde == null)
                    {
                        m_BegrotingUi._Begroting.Rekenen(BL.ERekendiepte.Alles);
                        m_Gerekend = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Rows are redrawn each time the control becomes visible, so it picks up changes made
        /// while it was hidden.
        /// </summary>
        private void BTucBegrUurloon_VisibleChanged(object sender, System.EventArgs e)
        {
            if (Visible)
            {
                m_BucGrid.TekenRijen();
            }
        }

        // IROUi       
        public override void Verversen(ETeVerversen teVerversen, int view)

        {
            // Verversen mag alleen als de control VisbleChanged event al heeft gehad.
            Verversen(teVerversen);
        }

        // IROUi
        public override void Verversen(ETeVerversen teVerversen)
        {
            m_BucGrid.Tekenen();
        }

        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            if (m_Gerekend && VerversenHandler != null)
            {
                // The flag is cleared before the handler is invoked, so one batch of
                // recalculations gives exactly one notification.
                m_Gerekend = false;
                VerversenHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The context menu is attached only when editing is allowed; its key matches the popup
        /// tool defined in InitializeComponent.
        /// </summary>
        private void MaakPopupMenu(bool alleenLezen)
        {
            if (!alleenLezen)
            {
                m_ToolbarsManager.SetContextMenuUltra(m_BucGrid, "Nieuwe regel");
            }
        }

        private void cmToevoegen_Click(object sender, System.EventArgs e)
        {
            _telemetryClient.TrackMenuItem("BTucBegrUurloon.cmToevoegen_Click");
            _BucGrid.RegelBij(false);
        }

        private void cmVerwijderen_Click(object sender, System.EventArgs e)
        {
            _telemetryClient.TrackMenuItem("BTucBegrUurloon.cmVerwijderen_Click");
            _BucGrid.RegelUit();
        }

        /// <summary>
        /// Dispatches on the tool key; these strings must match the ButtonTool keys in
        /// InitializeComponent. Other keys, such as the popup menu's own, are ignored.
        /// </summary>
        private void m_ToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            string key = e.Tool.Key;

            if (key == "Nieuwe regel eronder")
            {
                cmToevoegen_Click(sender, e);
                return;
            }

            if (key == "Regel verwijderen")
            {
                cmVerwijderen_Click(sender, e);
                return;
            }
        }
    }
}
