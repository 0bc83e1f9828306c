using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;

using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Extensions;

namespace TalviNix.UI.Brink;

/// <summary>
/// De meetstaat van een begrotingsregel (of, in het begrotingblad, een meetstaat om mee te
/// koppelen): bovenin de regels van de meetstaat (<see cref="GegGrid"/>), onderin de totalen van
/// de kolommen (<see cref="TotGrid"/>), beide in de opmaak van <see cref="OpmaakUi"/>.
/// </summary>
[ToolboxItem(false)]
public partial class BucBegrMeetstaat : BucZwevendTitel
{
    /// <summary>
    /// Waar de meetstaat getoond wordt.
    /// </summary>
    public enum MeetstaatToepassing
    {
        Begroting,
        Begrotingblad
    }

    private const int c_TotGridHoogte = 44;
    private const string c_ToolComplMeting = "ComplMeting";
    private const string c_ToolRegelAfdrukken = "Regel afdrukken";

    private static ImageList? s_IlAfdrukken;
    private static ImageList? s_IlActief;
    private static BTucBegrotingblad? s_UcBegrotingblad;

    private readonly EBucBegrMeetstaatStatus m_Status;
    private BMeetstaatKoppeling? m_ActieveKoppeling;
    private BucGrid? m_ActiefGrid;

    public BucBegrMeetstaat(BTradRefChild childWindow, IBegroting begroting, int documentId, BMeetstaat meetstaat,
        EBucBegrMeetstaatStatus status, MeetstaatToepassing toepassing)
    {
        ChildWindow = childWindow;
        Begroting = begroting;
        DocumentId = documentId;
        Meetstaat = meetstaat;
        m_Status = status;
        Toepassing = toepassing;
        Dock = DockStyle.Fill;

        OpmaakUi = new BMeetstaatOpmaakUi(meetstaat._Model, begroting._MeetstaatModelVzl!);
        BTabelOpmaak opmaak = OpmaakUi.Inlezen(meetstaat, meetstaat._Opmaak, false);

        GegGrid = new BucBegrMeetstaatGrid(this, meetstaat, opmaak, false)
        {
            Name = "GegGrid",
            Dock = DockStyle.Fill
        };
        TotGrid = new BucGrid(new BTotaalRegelFilter(meetstaat), opmaak, false)
        {
            Name = "TotGrid",
            Dock = DockStyle.Bottom,
            Height = c_TotGridHoogte
        };
        Controls.Add(GegGrid);
        Controls.Add(TotGrid);
        GegGrid._VerversenDlgte = MeetstaatGewijzigd;
        TotGrid.BSetColHeadersShow(false);
        TotGrid.BSetLock(-1, -1, true);
        GegGrid.BSetLock(-1, -1, AlleenLezen);

        GegGrid.TekenenMaakOpmaak();
        TotGrid.TekenenMaakOpmaak();
        ToonTitelVanMeetstaat();
    }

    #region Eigenschappen

    /// <summary>
    /// Het begrotingvenster waarin de meetstaat staat.
    /// </summary>
    public BTradRefChild ChildWindow { get; }

    public IBegroting Begroting { get; }

    public MeetstaatToepassing Toepassing { get; }

    /// <summary>
    /// De begrotingsregel (id) waarvan de meetstaat getoond wordt; 0 of -1 zonder regel.
    /// </summary>
    public int DocumentId { get; set; }

    /// <summary>
    /// De getoonde meetstaat; null wanneer hij gesloten is.
    /// </summary>
    public BMeetstaat? Meetstaat { get; private set; }

    public IMeetstaatModel? MeetstaatModel => Meetstaat?._Model;

    public BMeetstaatOpmaakUi OpmaakUi { get; private set; }

    /// <summary>
    /// De regels van de meetstaat.
    /// </summary>
    public BucBegrMeetstaatGrid GegGrid { get; }

    /// <summary>
    /// De totalen van de kolommen van de meetstaat.
    /// </summary>
    public BucGrid TotGrid { get; }

    /// <summary>
    /// Het overzicht van de meetstaten dat met deze meetstaat geopend is.
    /// </summary>
    public BOverzichtMeetstaatDlg? OverzichtMeetstaatDlg { get; set; }

    /// <summary>
    /// De knop waarmee een meting uit de tekening als compleet wordt overgenomen.
    /// </summary>
    public ToolBase? ComplMeting => _client.ToolbarsManager.Tools.Exists(c_ToolComplMeting) ? _client.ToolbarsManager.Tools[c_ToolComplMeting] : null;

    private bool AlleenLezen => m_Status == EBucBegrMeetstaatStatus.AlleenLezen || (Meetstaat?._AlleenLezen ?? true);

    /// <summary>
    /// Plaatjes van de afdrukkolom: 0 niet afdrukken, 1 afdrukken, 2 de kop van de kolom.
    /// </summary>
    public static ImageList IlAfdruken => s_IlAfdrukken ??= MaakPlaatjes(false);

    /// <summary>
    /// Plaatjes van de kolom actief: 0 niet actief, 1 actief (kruisje), 2 de kop van de kolom.
    /// </summary>
    public static ImageList IlActief => s_IlActief ??= MaakPlaatjes(true);

    #endregion Eigenschappen

    #region Statisch

    /// <summary>
    /// Het begrotingblad waarin gekoppeld wordt wanneer de meetstaat in het begrotingblad getoond
    /// wordt.
    /// </summary>
    public static void InstellenUcBegrotingblad(BTucBegrotingblad ucBegrotingblad)
    {
        s_UcBegrotingblad = ucBegrotingblad;
    }

    /// <summary>
    /// Drie plaatjes van 16 bij 16: leeg, en een vinkje of (kruisje) een kruis, ook als kop.
    /// </summary>
    private static ImageList MaakPlaatjes(bool kruisje)
    {
        var lijst = new ImageList { ImageSize = new Size(16, 16) };
        lijst.Images.Add(new Bitmap(16, 16));
        var teken = new Bitmap(16, 16);
        using (Graphics g = Graphics.FromImage(teken))
        using (var pen = new Pen(kruisje ? Color.DarkRed : Color.DarkGreen, 2))
        {
            if (kruisje)
            {
                g.DrawLine(pen, 4, 4, 12, 12);
                g.DrawLine(pen, 12, 4, 4, 12);
            }
            else
            {
                g.DrawLines(pen, new[] { new Point(3, 8), new Point(6, 12), new Point(13, 3) });
            }
        }
        lijst.Images.Add(teken);
        lijst.Images.Add(teken);
        return lijst;
    }

    #endregion Statisch

    #region Tonen en sluiten

    /// <summary>
    /// Toont een (andere) meetstaat in de opmaak met de gegeven naam.
    /// </summary>
    public void ToonMeetstaat(int documentId, BMeetstaat meetstaat, string opmaakNaam, bool tekenen)
    {
        GegGrid.BewaarCel();
        Meetstaat = meetstaat;
        if (documentId >= 0)
        {
            DocumentId = documentId;
        }

        OpmaakUi = new BMeetstaatOpmaakUi(meetstaat._Model, Begroting._MeetstaatModelVzl!);
        BTabelOpmaak opmaak = OpmaakUi.Inlezen(meetstaat, opmaakNaam, false);
        GegGrid._Tabel = meetstaat;
        GegGrid._Opmaak = opmaak;
        TotGrid._Tabel = new BTotaalRegelFilter(meetstaat);
        TotGrid._Opmaak = opmaak;
        GegGrid.BSetLock(-1, -1, AlleenLezen);
        if (tekenen)
        {
            GegGrid.TekenenMaakOpmaak();
            TotGrid.TekenenMaakOpmaak();
        }
        ToonTitelVanMeetstaat();
    }

    /// <summary>
    /// Slaat een cel die bewerkt wordt op en laat de meetstaat los.
    /// </summary>
    public void SluitMeetstaat()
    {
        GegGrid.BewaarCel();
        m_ActieveKoppeling = null;
        Meetstaat = null;
    }

    /// <summary>
    /// Tekent de regels en de totalen opnieuw.
    /// </summary>
    public void Verversen(ETeVerversen teVerversen)
    {
        if (Meetstaat == null)
        {
            return;
        }
        GegGrid.Tekenen();
        TotGrid.Tekenen();
        ToonTitelVanMeetstaat();
    }

    /// <summary>
    /// Na een wijziging van de meetstaat: de meetstaat en de begroting (of het begrotingblad), waarvan
    /// de gekoppelde regels hun hoeveelheid uit de meetstaat halen, worden opnieuw getekend.
    /// </summary>
    private void MeetstaatGewijzigd(ETeVerversen teVerversen)
    {
        Verversen(teVerversen);
        if (Toepassing == MeetstaatToepassing.Begroting)
        {
            ChildWindow._UcBegroting?.Verversen(ETeVerversen.Grid);
        }
        else
        {
            s_UcBegrotingblad?.Verversen(ETeVerversen.Alles);
        }
    }

    /// <summary>
    /// De gekozen opmaak (van de opmaakkeuze van het venster) op de regels en de totalen zetten.
    /// </summary>
    public void OpmaakWissel()
    {
        BTabelOpmaak? opmaak = OpmaakUi._Opmaak;
        if (opmaak == null || Meetstaat == null)
        {
            return;
        }
        GegGrid.VervangOpmaak(opmaak);
        TotGrid.VervangOpmaak(opmaak);
        if (OpmaakUi._Naam.Length > 0)
        {
            Meetstaat.WijzigOpmaak(OpmaakUi._Naam);
        }
    }

    private void ToonTitelVanMeetstaat()
    {
        if (_ShowTitel)
        {
            _Titel = Meetstaat?._Omschrijving ?? string.Empty;
        }
    }

    #endregion Tonen en sluiten

    #region Regels

    /// <summary>
    /// De geselecteerde regels van de meetstaat; zonder selectie de actieve regel. Met
    /// alleenSelectie geen regel wanneer er niets geselecteerd is.
    /// </summary>
    public BSelectie GeefGeselecteerdeRegels(bool alleenSelectie)
    {
        var selectie = new BSelectie();
        int aantal = GegGrid.BGetSelectionCount();
        int aantalRegels = Meetstaat?.AantalRijen() ?? 0;
        for (int i = 0; i < aantal; i++)
        {
            int kol = -1, rij = -1, kol2 = -1, rij2 = -1;
            GegGrid.BGetSelection(i, ref kol, ref rij, ref kol2, ref rij2);
            if (rij < 0)
            {
                // Hele kolommen: alle regels.
                rij = 0;
                rij2 = aantalRegels - 1;
            }
            if (rij2 < rij)
            {
                (rij, rij2) = (rij2, rij);
            }
            rij2 = Math.Min(rij2, aantalRegels - 1);
            if (rij2 >= rij)
            {
                selectie.Toevoegen(rij, rij2 + 1);
            }
        }
        if (selectie.IsLeeg() && !alleenSelectie)
        {
            int actief = GegGrid.BGetActiveRowIndex();
            if (actief >= 0 && actief < aantalRegels)
            {
                selectie.Toevoegen(actief);
            }
        }
        return selectie;
    }

    /// <summary>
    /// Verwijdert de geselecteerde regels, tenzij de meetstaat zegt dat dat niet kan.
    /// </summary>
    public void CmRglVerwijderen(object? sender)
    {
        if (Meetstaat == null || AlleenLezen)
        {
            return;
        }
        GegGrid.BewaarCel();
        BSelectie selectie = GeefGeselecteerdeRegels(false);
        if (selectie.IsLeeg())
        {
            return;
        }
        string melding = BMeetstaatOpdracht_RijenVerwijderen.KanMeetstaatregelsVerwijderen(Meetstaat, selectie);
        if (!string.IsNullOrEmpty(melding))
        {
            MessageBox.Show(melding, ProjectResources.BRB0808, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return;
        }
        VerwijderRegels(selectie);
    }

    private void VerwijderRegels(BSelectie selectie)
    {
        foreach (int rij in selectie.GeefIndexen().Reverse())
        {
            Meetstaat!.RijVerwijderen(rij);
        }
        Meetstaat!.Rekenen();
        GegGrid.BClearSelection();
        MeetstaatGewijzigd(ETeVerversen.Alles);
    }

    /// <summary>
    /// Kopieert de geselecteerde regels naar het clipboard en verwijdert ze daarna (knippen).
    /// </summary>
    public void SlcVerwijderenKopierenNaarClipboard(bool verwijderen, bool alsTekst)
    {
        if (Meetstaat == null)
        {
            return;
        }
        GegGrid.BewaarCel();
        string tekst = GegGrid.GeefClipboardSelectieData(alsTekst);
        if (string.IsNullOrEmpty(tekst))
        {
            return;
        }
        Clipboard.SetText(tekst);
        if (verwijderen && !AlleenLezen)
        {
            BSelectie selectie = GeefGeselecteerdeRegels(true);
            if (!selectie.IsLeeg() && string.IsNullOrEmpty(BMeetstaatOpdracht_RijenVerwijderen.KanMeetstaatregelsVerwijderen(Meetstaat, selectie)))
            {
                VerwijderRegels(selectie);
            }
        }
    }

    /// <summary>
    /// Plakt de tekst van het clipboard vanaf de actieve cel in de regels.
    /// </summary>
    public void SlcKopierenVanClipboard(EViewKey sleutel)
    {
        if (Meetstaat == null || AlleenLezen)
        {
            return;
        }
        GroepeerOpdrachten();
        GegGrid.BClipboardPaste();
        GroepeerOpdrachten(ProjectResources.BRB0439);
        Meetstaat.Rekenen();
        MeetstaatGewijzigd(ETeVerversen.Alles);
    }

    /// <summary>
    /// Herstelt de regels waarvan de meting in de tekening ontbreekt: zij worden weer gewone
    /// (actieve) regels zonder meting.
    /// </summary>
    public void CorrPassief()
    {
        if (Meetstaat == null)
        {
            return;
        }
        foreach (BMeetstaatRegel regel in Meetstaat._Regels.Where(r => r._ObjectId != 0 && r._Meting == null))
        {
            regel._ObjectId = 0;
        }
        Meetstaat.OpslaanAlsGewijzigd();
        Verversen(ETeVerversen.Alles);
    }

    /// <summary>
    /// Opent het invoervenster voor de formule van een cel van een cumulatieve kolom.
    /// </summary>
    public void WijzigCelformule(int tabelKolomNr, int kIndex, int rij)
    {
        if (Meetstaat == null || rij < 0 || AlleenLezen)
        {
            return;
        }
        string formule = Meetstaat.VeldString(tabelKolomNr, rij);
        using var dlg = new BVraagNaamDlg(Meetstaat.KolomNaam(tabelKolomNr), formule, 255, 400);
        if (dlg.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }
        Meetstaat.VeldString(tabelKolomNr, rij, dlg._Naam, true);
        MeetstaatGewijzigd(ETeVerversen.Alles);
    }

    /// <summary>
    /// De regel van de meetstaat waarvan de totalen getoond worden: de laatste optelregel, of
    /// -1 zonder optelregel.
    /// </summary>
    public int GeefRegelNummerTotaalRegel()
    {
        if (Meetstaat == null)
        {
            return -1;
        }
        for (int rij = Meetstaat._Regels.Count - 1; rij >= 0; rij--)
        {
            if (Meetstaat._Regels[rij]._OptelRegel)
            {
                return rij;
            }
        }
        return -1;
    }

    /// <summary>
    /// Begint een groep opdrachten van de meetstaat (die samen ongedaan gemaakt worden).
    /// </summary>
    public bool GroepeerOpdrachten() => Meetstaat?._MeetstaatDocument?.GroepeerOpdrachten() ?? false;

    /// <summary>
    /// Sluit de groep opdrachten met een omschrijving.
    /// </summary>
    public void GroepeerOpdrachten(string omschrijving)
    {
        Meetstaat?._MeetstaatDocument?.GroepeerOpdrachten(omschrijving);
    }

    #endregion Regels

    #region Koppelingen en navigatie

    /// <summary>
    /// De koppeling tussen een cel van de meetstaat en de begrotingsregel die nu actief is.
    /// </summary>
    public void WijzigActieveKoppeling(BMeetstaatKoppeling? koppeling, bool actief)
    {
        m_ActieveKoppeling = actief ? koppeling : null;
        if (m_ActieveKoppeling != null)
        {
            GaNaarGekoppeldeCel(m_ActieveKoppeling);
        }
    }

    /// <summary>
    /// Zet de cursor op de cel van de meetstaat waaraan de koppeling vastzit.
    /// </summary>
    public void GaNaarGekoppeldeCel(BMeetstaatKoppeling? koppeling)
    {
        if (koppeling == null || Meetstaat == null || koppeling._MeetstaatId != Meetstaat._Id)
        {
            return;
        }
        int rij = Meetstaat._Regels.FindIndex(r => r._Id == koppeling._RegelId);
        int tabelKolom = Enumerable.Range(0, Meetstaat._Model._Kolommen.Count).FirstOrDefault(k => Meetstaat._Model._Kolommen[k]._Id == koppeling._KolomId);
        int kol = GegGrid._Opmaak?.GeefKolomIndex(tabelKolom) ?? -1;
        if (rij < 0 || kol < 0)
        {
            return;
        }
        GegGrid.BSetActiveCell(kol, rij, true);
        GegGrid.BShowRow(EGridToonRij.Nearest);
        GegGrid.Focus();
    }

    /// <summary>
    /// Gaat in de begroting naar de regel van de meetstaat.
    /// </summary>
    public void GaNaarDocumentRegel()
    {
        if (DocumentId <= 0)
        {
            return;
        }
        int stuIndex = Begroting._Stu.ZoekId(DocumentId);
        if (stuIndex >= 0)
        {
            ChildWindow.GaNaarStuIndex(stuIndex);
        }
    }

    /// <summary>
    /// Koppelt de actieve cel van de meetstaat aan de begrotingsregel van het venster (in het
    /// begrotingblad aan de actieve regel daarvan).
    /// </summary>
    public void CmKoppelClick(object? sender)
    {
        if (Meetstaat == null || AlleenLezen)
        {
            return;
        }
        int rij = GegGrid.BGetActiveRowIndex();
        int kol = GegGrid.BGetActiveColumnIndex();
        BOpmaakKolom? opmaakKolom = GegGrid._Opmaak?.GeefKolom(kol);
        BMeetstaatRegel? regel = Meetstaat.GeefRegel(rij);
        if (opmaakKolom == null || regel == null || opmaakKolom._TabelKolomNr >= Meetstaat._Model._Kolommen.Count)
        {
            return;
        }
        Koppel(Meetstaat._Model._Kolommen[opmaakKolom._TabelKolomNr]._Id, regel);
    }

    /// <summary>
    /// Koppelt een cel (kolom-id, regel) van de meetstaat aan de begrotingsregel van de meetstaat,
    /// die daarna zijn hoeveelheid uit die cel haalt. Een regel zonder id krijgt er een.
    /// </summary>
    private void Koppel(int kolomId, BMeetstaatRegel regel)
    {
        if (regel._Id == 0)
        {
            regel._Id = Meetstaat!.MaakRegelId();
        }
        int stuIndex = DocumentId > 0 ? Begroting._Stu.ZoekId(DocumentId) : -1;
        m_ActieveKoppeling = Begroting.MeetstaatKoppelen(Meetstaat!, stuIndex, kolomId, regel._Id) ?? m_ActieveKoppeling;
        MeetstaatGewijzigd(ETeVerversen.Alles);
    }

    /// <summary>
    /// Het adres (url) van de regel van de meetstaat, voor de koppeling met een webpagina.
    /// </summary>
    public string GeefVerversLink(int kolom, int rij)
    {
        return Meetstaat?.GeefRegel(rij)?._Url ?? string.Empty;
    }

    #endregion Koppelingen en navigatie

    #region Menu en titel

    /// <summary>
    /// Vraagt een nieuwe omschrijving van de meetstaat.
    /// </summary>
    public void Hernoemen()
    {
        if (Meetstaat == null || AlleenLezen)
        {
            return;
        }
        using var dlg = new BHernoemMeetstaatDlg(Meetstaat._Omschrijving);
        if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg._NieuweOmschrijving))
        {
            Meetstaat.WijzigOmschrijving(dlg._NieuweOmschrijving);
            ToonTitelVanMeetstaat();
        }
    }

    /// <summary>
    /// Neemt de omschrijving van de begrotingsregel over als omschrijving van de meetstaat.
    /// </summary>
    public void DocTitelOvernemen()
    {
        if (Meetstaat == null || AlleenLezen || DocumentId <= 0)
        {
            return;
        }
        int stuIndex = Begroting._Stu.ZoekId(DocumentId);
        IBegrotingsRegel? regel = stuIndex >= 0 ? Begroting._Stu[stuIndex]._Regel : null;
        if (regel != null && !string.IsNullOrEmpty(regel._Omschrijving))
        {
            Meetstaat.WijzigOmschrijving(regel._Omschrijving);
            ToonTitelVanMeetstaat();
        }
    }

    /// <summary>
    /// Zet de knop "regel afdrukken" op de afdrukstand van de actieve regel.
    /// </summary>
    public void ZetKenmerkItemsAanUitChecked(bool wijzigbaar)
    {
        if (!_client.ToolbarsManager.Tools.Exists(c_ToolRegelAfdrukken) || Meetstaat == null)
        {
            return;
        }
        int rij = GegGrid.BGetActiveRowIndex();
        bool heeftRegel = rij >= 0 && rij < Meetstaat.AantalRijen();
        var tool = _client.ToolbarsManager.GeefTool<StateButtonTool>(c_ToolRegelAfdrukken);
        tool.SharedProps.Enabled = wijzigbaar && heeftRegel;
        tool.InitializeChecked(heeftRegel && Meetstaat.VeldInteger(BMeetstaat.COLNR_AFDRUKKEN, rij, out _) == 0);
    }

    #endregion Menu en titel

    #region Focus en zwevend venster

    /// <summary>
    /// De meetstaat (in een zwevend venster) wordt het actieve deel van het begrotingvenster.
    /// </summary>
    public void BetreedMeetstaatZwevendForm()
    {
        ChildWindow._UcInChild.SetActiefUc(EViewKey.Meetstaat);
        GegGrid.Focus();
    }

    /// <summary>
    /// De meetstaat wordt verlaten: een cel die bewerkt wordt, wordt opgeslagen.
    /// </summary>
    public void VerlaatMeetstaatZwevendForm()
    {
        GegGrid.BewaarCel();
    }

    /// <summary>
    /// Het overzicht van de meetstaten is gesloten.
    /// </summary>
    public void OverzichtDlgGesloten()
    {
        OverzichtMeetstaatDlg = null;
    }

    public void BGridGotFocus(BucGrid grid)
    {
        m_ActiefGrid = grid;
        ChildWindow._UcInChild.SetActiefUc(EViewKey.Meetstaat);
    }

    public void BGridLostFocus(BucGrid grid)
    {
        if (m_ActiefGrid == grid)
        {
            m_ActiefGrid = null;
        }
    }

    #endregion Focus en zwevend venster

    /// <summary>
    /// De totalen van een meetstaat als tabel met één regel, in de kolommen van de meetstaat.
    /// </summary>
    private sealed class BTotaalRegelFilter : IROTabel
    {
        private readonly BMeetstaat m_Meetstaat;

        public BTotaalRegelFilter(BMeetstaat meetstaat)
        {
            m_Meetstaat = meetstaat;
        }

        public string TabelSoort() => m_Meetstaat.TabelSoort();

        public string TabelNaam() => m_Meetstaat.TabelNaam();

        public int AantalKolommen() => m_Meetstaat.AantalKolommen();

        public string KolomNaam(int kolomNr) => m_Meetstaat.KolomNaam(kolomNr);

        public int KolomIndex(string kolomNaam) => m_Meetstaat.KolomIndex(kolomNaam);

        public SDatatype KolomDatatype(int kolomNr) => m_Meetstaat.KolomDatatype(kolomNr);

        public bool KolomVergelijkbaar(int kolomNr) => false;

        public int AantalRijen() => 1;

        public char[] RijSoorten() => new[] { BMeetstaat.c_StuurcodeOptellen[0] };

        public char RijSoort(int rijNr) => BMeetstaat.c_StuurcodeOptellen[0];

        public string RijSoortNaam(char rijSoort) => m_Meetstaat.RijSoortNaam(rijSoort);

        public string VeldString(int kolomNr, int rijNr) =>
            kolomNr == BMeetstaat.COLNR_STUURCODE ? BMeetstaat.c_StuurcodeOptellen : string.Empty;

        public bool VeldBoolean(int kolomNr, int rijNr) => false;

        public int VeldInteger(int kolomNr, int rijNr, out bool geenWaarde) => (int)Math.Round(VeldDouble(kolomNr, rijNr, out geenWaarde));

        public double VeldDouble(int kolomNr, int rijNr, out bool geenWaarde)
        {
            bool getalKolom = kolomNr >= 0 && kolomNr < m_Meetstaat._Model._Kolommen.Count && m_Meetstaat._Model._Kolommen[kolomNr] is BMeetstaatGetalKolom;
            geenWaarde = !getalKolom;
            return getalKolom ? m_Meetstaat.GeefTotaal(kolomNr) : 0.0;
        }

        public DateTime VeldDatum(int kolomNr, int rijNr, out bool geenWaarde)
        {
            geenWaarde = true;
            return DateTime.MinValue;
        }
    }
}
