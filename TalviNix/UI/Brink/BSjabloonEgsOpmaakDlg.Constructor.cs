using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Extensions.Logging;

using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// De eigenschappen van een deel van een opmaak: de hele tabel, een kolom, een rijsoort, een
    /// kolomkopcel of (in een kop-/voetbestand) een rij of een cel. Het deel is de kolom en rij die
    /// bij het openen in het grid gekozen zijn; met Vorige en Volgende gaat de dialoog naar de kolom
    /// of rij ernaast. Elke wijziging gaat meteen naar het grid en naar de eigenschappen van dat deel.
    /// </summary>
    public partial class BSjabloonEgsOpmaakDlg : BDialog
    {
        // Sleutels van de tabbladen.
        private const string TabLettertype = "Lettertype";
        private const string TabUitlijning = "Uitlijning";
        private const string TabKolom = "Kolom";
        private const string TabCelType = "Celtype";
        private const string TabOpvulkleur = "Opvulkleur";
        private const string TabBescherming = "Bescherming";
        private const string TabAlgemeen = "Algemeen";
        private const string TabRij = "Rij";

        /// <summary>Het masker van een maskercel waarvan het masker leeg gemaakt is.</summary>
        private const string c_DefaultMasker = "XXXXXXXXXX";

        private readonly BucGrid _Grid;
        private readonly BucSjabloonGrid? _SjabloonGrid;
        private readonly IROTabel _Tabel;
        private readonly BTabelModel _Model;
        private readonly EgsKen _Kenmerken;
        private readonly EgsCat m_Categorie;
        private readonly string m_Titel;
        private readonly BTabelOpmaak _WijzigOpmaak;
        private readonly BEgsVzl _AlgEigenschappen;

        private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
        private readonly IIxtavoScaling _scaling = IoC.Resolve<IIxtavoScaling>();
        private readonly ILogger<BSjabloonEgsOpmaakDlg> _logger = IoC.ResolveLogger<BSjabloonEgsOpmaakDlg>();

        private EToepassing m_Toepassing = EToepassing.OpmaakAlgemeen;
        private BOpmaakSjabloon? m_WijzigSjabloon;
        private IList<BOpmaakSjabloon>? m_Sjablonen;

        /// <summary>De gekozen kolom (-1: alle kolommen).</summary>
        private int SKol;

        /// <summary>De gekozen rij (-1: alle rijen).</summary>
        private int SRij;

        /// <summary>De eigenschappen van het gekozen deel van de opmaak.</summary>
        private BEgsVzl _EigenschapSet;

        /// <summary>De eigenschappen die het model aan het gekozen deel geeft, of null.</summary>
        private BEgsVzl? _ModelEigenschapSet;

        /// <summary>
        /// Waar terwijl een tabblad uit de eigenschappen gevuld wordt; de wijzig-handlers doen dan
        /// niets.
        /// </summary>
        private bool _LayoutInit;

        /// <param name="grid">Het grid waarin de kolom en rij gekozen zijn (BGetCol, BGetRow).</param>
        /// <param name="categorie">Welke eigenschappen de dialoog toont.</param>
        /// <param name="kenmerken">Welk deel van de opmaak: tabel, kolom, rij, kolomkop of cel.</param>
        /// <param name="titel">De titel van de dialoog.</param>
        /// <param name="model">Het model van de tabel, of null.</param>
        /// <param name="tabel">De tabel die het grid toont.</param>
        public BSjabloonEgsOpmaakDlg(BucGrid grid, EgsCat categorie, EgsKen kenmerken, string titel, BTabelModel model, IROTabel tabel)
        {
            _Grid = grid;
            _SjabloonGrid = grid as BucSjabloonGrid;
            m_Categorie = categorie;
            _Kenmerken = kenmerken;
            m_Titel = titel ?? string.Empty;
            _Model = model;
            _Tabel = tabel;
            _WijzigOpmaak = grid._Opmaak;
            _AlgEigenschappen = _WijzigOpmaak._Eigenschappen;
            _EigenschapSet = _AlgEigenschappen;
            // InitializeComponent lays out the tab pages, whose Layout handlers read the grid and the set.
            InitializeComponent();

            m_Uitcb_TypeHAllign.Items.AddRange(new object[] { "Standaard", "Links", "Midden", "Rechts" });
            m_Uitcb_TypeVAllign.Items.AddRange(new object[] { "Boven", "Midden", "Onder" });
            InitCeltp_Datum();
        }

        /// <summary>De opmaak (het sjabloon) waarvan de eigenschappen gewijzigd worden.</summary>
        public BOpmaakSjabloon? _WijzigSjabloon
        {
            get => m_WijzigSjabloon;
            set => m_WijzigSjabloon = value;
        }

        public BucLettertype _BucLettertype => m_BucLettertype;

        /// <summary>Het aantal kopregels boven de rijsoorten in een sjabloongrid.</summary>
        private int _SjbColHeaderRows => _SjabloonGrid?._SjbColHeaderRows ?? 0;

        /// <summary>
        /// De opmaken van dezelfde tabel; hun sneltoetsen worden bij de sneltoetskeuze getoond.
        /// </summary>
        public void SjabloonVzl(IList<BOpmaakSjabloon> sjablonen)
        {
            m_Sjablonen = sjablonen;
        }

        /// <summary>
        /// De dialoog wijzigt een kop-/voetbestand: de rijen van het grid zijn de rijen van de
        /// opmaak (geen rijsoorten) en een cel heeft eigen eigenschappen.
        /// </summary>
        public void VoorKopVoetBestand()
        {
            m_Toepassing = EToepassing.KopVoetBestand;
        }

        /// <summary>
        /// Neemt de kolom en rij van het grid over en zoekt de eigenschappen van dat deel van de
        /// opmaak (en van het model) op.
        /// </summary>
        private void Selecteer()
        {
            SKol = _Kenmerken == EgsKen.Tabel || _Kenmerken == EgsKen.Rij ? -1 : _Grid.BGetCol();
            SRij = _Kenmerken == EgsKen.Tabel || _Kenmerken == EgsKen.Kolom ? -1 : _Grid.BGetRow();

            BOpmaakKolom? kolom = SKol >= 0 ? _WijzigOpmaak.GeefKolom(SKol) : null;
            BOpmaakRij? rij = SRij < 0 ? null
                : m_Toepassing == EToepassing.KopVoetBestand ? _WijzigOpmaak.GeefRij(SRij, true)
                : _WijzigOpmaak.GeefRijSoort(SRij - _SjbColHeaderRows);

            string naam = string.Empty;
            switch (_Kenmerken)
            {
                case EgsKen.Kolom when kolom != null:
                    _EigenschapSet = kolom._Eigenschappen;
                    naam = kolom._Naam;
                    break;
                case EgsKen.Kolomkop when kolom != null:
                    _EigenschapSet = kolom.GeefKopRegelEigenschappen(-1000 + SRij, true);
                    naam = kolom._Naam;
                    break;
                case EgsKen.Rij when rij != null:
                    _EigenschapSet = rij._Eigenschappen;
                    naam = (rij as BOpmaakRijSoort)?._Naam ?? string.Empty;
                    break;
                case EgsKen.Cel when kolom != null && rij != null:
                    _EigenschapSet = rij.GeefKolomEigenschappen(kolom._TabelKolomNr, true);
                    naam = kolom._Naam;
                    break;
                default:
                    _EigenschapSet = _AlgEigenschappen;
                    break;
            }

            _ModelEigenschapSet = _Model == null ? null
                : kolom != null ? _Model.GeefModelKolom(kolom._Naam)?._Eigenschappen
                : _Kenmerken == EgsKen.Tabel ? _Model._Eigenschappen
                : null;

            Text = string.IsNullOrEmpty(naam) ? m_Titel : $"{m_Titel} {naam}";

            bool perKolom = _Kenmerken is EgsKen.Kolom or EgsKen.Kolomkop or EgsKen.Cel;
            cm_Vorige.Enabled = perKolom ? SKol > 0 : SRij > _SjbColHeaderRows;
            cm_Volgend.Enabled = perKolom ? SKol < _Grid.BGetColumnCount() - 1 : SRij < _Grid.BGetRowCount() - 1;
        }

        /// <summary>
        /// Toont de tabbladen die bij het deel van de opmaak horen.
        /// </summary>
        private void ToonTabbladen()
        {
            bool tabel = _Kenmerken == EgsKen.Tabel;
            bool kolom = _Kenmerken == EgsKen.Kolom;
            bool rij = _Kenmerken == EgsKen.Rij;
            bool cel = _Kenmerken == EgsKen.Cel;

            UtcOpmaak.Tabs[TabAlgemeen].Visible = tabel;
            UtcOpmaak.Tabs[TabKolom].Visible = kolom;
            UtcOpmaak.Tabs[TabRij].Visible = rij;
            UtcOpmaak.Tabs[TabCelType].Visible = kolom || cel;
            UtcOpmaak.Tabs[TabBescherming].Visible = kolom || rij || cel;

            bool navigeren = kolom || rij || cel || _Kenmerken == EgsKen.Kolomkop;
            cm_Vorige.Visible = navigeren;
            cm_Volgend.Visible = navigeren;

            UtcOpmaak.SelectedTab = UtcOpmaak.Tabs[tabel ? TabAlgemeen : kolom ? TabKolom : rij ? TabRij : TabLettertype];
        }

        private void BSjabloonOpmaakDlg_Load(object sender, EventArgs e)
        {
            Selecteer();
            ToonTabbladen();
        }

        /// <summary>
        /// Het sjabloongrid wordt opnieuw uit de opmaak getekend, zodat het alle gewijzigde
        /// eigenschappen toont.
        /// </summary>
        private void BSjabloonEgsOpmaakDlg_Closing(object sender, CancelEventArgs e)
        {
            _SjabloonGrid?.TekenSjabloon();
        }

        private void cm_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cm_Vorige_Click(object sender, EventArgs e)
        {
            Navigeer(-1);
        }

        private void cm_Volgend_Click(object sender, EventArgs e)
        {
            Navigeer(1);
        }

        /// <summary>
        /// Gaat naar de kolom (of voor een rijsoort de rij) ernaast en vult het getoonde tabblad
        /// opnieuw.
        /// </summary>
        private void Navigeer(int stap)
        {
            if (_Kenmerken == EgsKen.Rij)
            {
                int rij = SRij + stap;
                if (rij < _SjbColHeaderRows || rij >= _Grid.BGetRowCount())
                {
                    return;
                }
                _Grid.BSetRow(rij);
            }
            else
            {
                int kol = SKol + stap;
                if (kol < 0 || kol >= _Grid.BGetColumnCount())
                {
                    return;
                }
                _Grid.BSetCol(kol);
            }

            Selecteer();
            UtcOpmaak.SelectedTab?.TabPage?.PerformLayout();
        }

        /// <summary>
        /// Kiest in de lijst het celtype van het gekozen deel (zoals het in de eigenschappen staat,
        /// anders zoals het grid het toont) en toont het tabblad van dat type.
        /// </summary>
        private void tb_CellType_Layout(object sender, LayoutEventArgs e)
        {
            _LayoutInit = true;

            ECellType celType = _EigenschapSet.GeefGridEigenschap(EgsID.EgsEgsCelType) is BTGE_Integer opgeslagen
                ? (ECellType)opgeslagen._Waarde
                : _Grid.BGetCellTypeE(SKol, SRij);

            int index = celType switch
            {
                ECellType.Currency => (int)EListCelType.Currency,
                ECellType.Number => (int)EListCelType.Number,
                ECellType.Percent => (int)EListCelType.Percent,
                ECellType.MultiLineEdit => (int)EListCelType.Edit,
                ECellType.Text => (int)EListCelType.PIC,
                ECellType.StaticText => (int)EListCelType.Static,
                ECellType.DateTime => (int)EListCelType.Date,
                ECellType.Time => (int)EListCelType.Time,
                _ => -1
            };

            m_Cellv_Type.SelectedItems.Clear();
            if (index >= 0 && index < m_Cellv_Type.Items.Count)
            {
                m_Cellv_Type.Items[index].Selected = true;
                m_Cellv_Type.Items[index].Focused = true;
                CelTypeTabActiveer((EListCelType)index, true);
            }

            _LayoutInit = false;
        }

        private void m_Cellv_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_LayoutInit || m_Cellv_Type.SelectedIndices.Count == 0)
            {
                return;
            }
            CelTypeTabActiveer((EListCelType)m_Cellv_Type.SelectedIndices[0], true);
        }
    }
}
