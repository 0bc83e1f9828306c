using System;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Valuta
{
    /// <summary>
    /// De valuta van een begroting: een grid met per valuta de koers en het nettototaal van de
    /// begroting in die valuta. Een valuta wordt toegevoegd met de valutadialoog.
    /// </summary>
    public class BucValuta : BucTitel
    {
        private readonly BBegrotingUi m_BegrotingUi;
        private readonly BucGrid m_ValutaGrid;

        /// <param name="valutaGewijzigd">Gemeld met het id van een valuta waarvan de koers gewijzigd is.</param>
        public BucValuta(BBegrotingUi begrotingUi, BTabelOpmaakUi opmaakUi, bool alleenLezen, Action<int> valutaGewijzigd)
        {
            m_BegrotingUi = begrotingUi;
            IBegroting begroting = begrotingUi._Begroting;

            BValutaTabel tabel = begroting._BasisValuta.GeefValutaTabel(alleenLezen, begroting, EViewKey.Valuta, begroting._BasisValuta, begroting._BgrNto.Waarde);
            tabel._ValutaGewijzigdDlgte = valutaGewijzigd;

            BTabelOpmaak opmaak = opmaakUi.Inlezen(tabel, _lanraVan.Opmaken.Valuta.Value ?? "Valutaoverzicht", false);
            m_ValutaGrid = new BucGrid(tabel, opmaak, false)
            {
                Dock = DockStyle.Fill,
                Name = "m_ValutaGrid"
            };

            if (alleenLezen)
            {
                m_ValutaGrid.BSetLock(-1, -1, true);
                m_ValutaGrid.BSetProtect(true);
            }
            else
            {
                m_ValutaGrid._BRegelBijDlgte = OnRegelBij;
            }

            Controls.Add(m_ValutaGrid);
            m_ValutaGrid.ModelEigenschappenToepassen(opmaakUi._Model);
            m_ValutaGrid.Tekenen();

            VisibleChanged += BucValuta_VisibleChanged;
        }

        public BucGrid _ValutaGrid => m_ValutaGrid;

        /// <summary>
        /// De versie van de begroting waarvoor het valutagebruik het laatst berekend is.
        /// </summary>
        public int _Versie { get; set; }

        /// <summary>
        /// Voegt een valuta uit de valutadialoog toe aan de begroting; een aanduiding die de begroting
        /// al heeft wordt gemeld en niet toegevoegd.
        /// </summary>
        private bool OnRegelBij(bool ervoor)
        {
            using BValutaDlg dlg = new BValutaDlg();
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return false;
            }

            IBegroting begroting = m_BegrotingUi._Begroting;
            if (begroting.BegrotingsValuta.Any(v => string.Equals(v._Aanduiding, dlg._Aanduiding, StringComparison.OrdinalIgnoreCase)))
            {
                ToonMeldingStr($"{ProjectResources.TRValuta} {dlg._Aanduiding}");
                return false;
            }

            int vltId = begroting.BegrotingsValuta.Count == 0 ? 0 : begroting.BegrotingsValuta.Max(v => v._VltId) + 1;
            BDocValuta valuta = BDocValuta.MaakValuta(begroting.BegrotingsValuta, vltId, dlg._Aanduiding, dlg._Koers, dlg._Omschrijving, dlg._Teken, dlg._Datum);
            valuta.ZetMutatieStatus(BewaarItemMutatieStatus.Nieuw);
            begroting._BasisValuta.BerekenKoersFactoren();

            m_ValutaGrid.TekenRijen();
            m_ValutaGrid.BSetActiveRowIndex(m_ValutaGrid.BGetRowCount() - 1);
            return true;
        }

        private void BucValuta_VisibleChanged(object sender, EventArgs e)
        {
            // De bedragen volgen het nettototaal van de begroting.
            if (Visible)
            {
                m_ValutaGrid.Tekenen();
            }
        }

        public override void Verversen(ETeVerversen teVerversen, int view)
        {
            Verversen(teVerversen);
        }

        public override void Verversen(ETeVerversen teVerversen)
        {
            m_ValutaGrid.Tekenen();
        }
    }
}
