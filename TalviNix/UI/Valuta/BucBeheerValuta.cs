using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Valuta
{
    /// <summary>
    /// Beheer van het valutabestand van het programma: een grid met de valuta (aanduiding,
    /// omschrijving, teken, koers, datum). Een valuta wordt toegevoegd met de valutadialoog;
    /// wijzigingen worden bij het verlaten van het beheer in de valutaopslag geschreven.
    /// </summary>
    public class BucBeheerValuta : BucTitel
    {
        private readonly Control m_Parent;
        private readonly IValutaDb m_ValutaDb = IoC.Resolve<IValutaDbFactory>(ConfiguratieHelper.DefaultDatabaseType).ValutaDb;
        private readonly List<BValutaDeco> m_ValutaVzl;
        private readonly BValutaTabel m_Tabel;
        private readonly BucGrid m_Grid;

        public BucBeheerValuta(Control parent)
        {
            m_Parent = parent;

            m_ValutaDb.LeesValuta(false);
            m_ValutaVzl = BValuta.ValutaList.ToList();
            m_Tabel = new BValutaTabel(m_ValutaVzl, false, null, EViewKey.Geen, null, 0.0);

            BTabelOpmaakUi opmaakUi = (BTabelOpmaakUi)BTabelOpmaakUi.MaakOpmaakUi();
            BTabelOpmaak opmaak = opmaakUi.Inlezen(m_Tabel, _lanraVan.Opmaken.ValutaStamgegevens.Value ?? "Valuta Stamgegevens", false);
            m_Grid = new BucGrid(m_Tabel, opmaak, false)
            {
                Dock = DockStyle.Fill,
                Name = "m_Grid",
                _BRegelBijDlgte = OnRegelBij
            };
            Controls.Add(m_Grid);
            m_Grid.ModelEigenschappenToepassen(opmaakUi._Model);
            m_Grid.Tekenen();
        }

        /// <summary>
        /// Voegt een valuta uit de valutadialoog toe en slaat de valuta op; een aanduiding die al
        /// bestaat wordt gemeld en niet toegevoegd.
        /// </summary>
        private bool OnRegelBij(bool ervoor)
        {
            using BValutaDlg dlg = new BValutaDlg();
            if (dlg.ShowDialog(m_Parent) != DialogResult.OK)
            {
                return false;
            }

            if (m_ValutaVzl.Any(v => string.Equals(v._Aanduiding, dlg._Aanduiding, StringComparison.OrdinalIgnoreCase)))
            {
                ToonMeldingStr($"{ProjectResources.TRValuta} {dlg._Aanduiding}");
                return false;
            }

            int vltId = m_ValutaVzl.Count == 0 ? 0 : m_ValutaVzl.Max(v => v._VltId) + 1;
            m_ValutaVzl.Add(new BValutaDeco(vltId, dlg._Aanduiding, dlg._Koers, dlg._Omschrijving, dlg._Teken, dlg._Datum));
            Opslaan(true);

            m_Grid.TekenRijen();
            m_Grid.BSetActiveRowIndex(m_Grid.BGetRowCount() - 1);
            return true;
        }

        /// <summary>
        /// Zet de valuta van het grid in de valutalijst van het programma en schrijft die lijst in de
        /// valutaopslag.
        /// </summary>
        private void Opslaan(bool altijd)
        {
            if (!altijd && !m_Tabel.IsGewijzigd())
            {
                return;
            }

            BValuta.WisDatumValuta();
            foreach (BValutaDeco valuta in m_ValutaVzl)
            {
                BValuta.MaakValuta(valuta._Aanduiding, valuta._Koers, valuta._Omschrijving, valuta._Teken, valuta._Datum);
            }
            m_ValutaDb.SchrijfValuta();
            m_Tabel.ZetOngewijzigd();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Opslaan(false);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (!Visible)
            {
                Opslaan(false);
            }
        }

        public override void Verversen(ETeVerversen teVerversen, int view)
        {
            Verversen(teVerversen);
        }

        public override void Verversen(ETeVerversen teVerversen)
        {
            m_Grid.Tekenen();
        }
    }
}
