using System.Collections.Specialized;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// The layout of a table as a grid shows it: the columns in their order with their properties,
/// the table-wide properties, the header lines, the fixed rows (header and footer tables) and the
/// layout of each row type. It is stored as a list of (id, row, column, value) records that
/// <see cref="VerwerkEigenschap"/> reads back.
/// </summary>
public class BTabelOpmaak
{
    /// <summary>Column position marking a header-line property; the row holds the line number.</summary>
    public const int c_KopRegel = -3;

    /// <summary>Column position marking a row-type property; the row holds the row type's character.</summary>
    public const int c_RijSoort = -2;

    /// <summary>Column positions from this offset hold a column setting inside a row type.</summary>
    public const int c_RijSoortKolom = 1000;

    /// <summary>Column numbers from this offset are the difference columns of a difference layout.</summary>
    public const int c_VerschilKolom = 1000;

    /// <summary>
    /// The versions of the layout export format; several can be asked for at once.
    /// </summary>
    [Flags]
    public enum EOpmaakXmlVersie
    {
        Versie1_0 = 1,
        Versie1_1 = 2,
        VERSIE_V2_13 = 4,
        Major8 = 8
    }

    private static ModelAutorisatie? s_ModelAutorisatie;

    private readonly List<BOpmaakKolom> m_Kolommen = new();
    private readonly List<(BEgsVzl Vzl, EgsID Id)> m_ModelEigenschappen = new();
    private readonly List<BOpmaakRij> m_Rijen = new();
    private readonly List<BOpmaakRijSoort> m_RijSoorten = new();
    private string m_Naam;
    private bool m_ValideOpmaak = true;

    /// <summary>
    /// What the user may change in models and layouts: the setting AutorizationModels until it is
    /// set here (for the rest of the session); all rights when there is no setting.
    /// </summary>
    public static ModelAutorisatie ModelAutorisatie
    {
        get => s_ModelAutorisatie ?? (ModelAutorisatie?)IoC.Resolve<ILanraVan>()?.Beheer.AutorizationModels.Value ?? ModelAutorisatie.AlleRechten;
        set => s_ModelAutorisatie = value;
    }

    public BTabelOpmaak(string naam)
    {
        m_Naam = naam ?? string.Empty;
    }

    /// <summary>
    /// The default layout of a table: every column of the table in its order, headed by its name
    /// in the first header line, every row type.
    /// </summary>
    public BTabelOpmaak(IROTabel tabel, string naam) : this(naam)
    {
        for (int i = 0; i < tabel.AantalKolommen(); i++)
        {
            var kolom = MaakKolom(i, tabel.KolomDatatype(i), tabel.KolomNaam(i));
            kolom.GeefKopRegelEigenschappen(-1000, true).Wijzigen(EgsID.Kopregelschermtitel, kolom._Naam);
            m_Kolommen.Add(kolom);
        }

        foreach (char rijSoort in tabel.RijSoorten() ?? Array.Empty<char>())
        {
            m_RijSoorten.Add(new BOpmaakRijSoort(rijSoort) { _Naam = tabel.RijSoortNaam(rijSoort) });
        }
    }

    /// <summary>
    /// A deep copy of another layout.
    /// </summary>
    public BTabelOpmaak(BTabelOpmaak andere) : this(andere.m_Naam)
    {
        m_ValideOpmaak = andere.m_ValideOpmaak;
        _Eigenschappen.Toevoegen(andere._Eigenschappen);
        foreach (int regel in andere._Kop.Keys)
        {
            _Kop[regel] = new BEgsVzl((BEgsVzl)andere._Kop[regel]);
        }

        m_Kolommen.AddRange(andere.m_Kolommen.Select(k => new BOpmaakKolom(k)));
        foreach (BOpmaakRij rij in andere.m_Rijen)
        {
            m_Rijen.Add(KopieerRij(rij, new BOpmaakRij()));
        }

        foreach (BOpmaakRijSoort rijSoort in andere.m_RijSoorten)
        {
            m_RijSoorten.Add(KopieerRij(rijSoort, new BOpmaakRijSoort(rijSoort._RijSoort) { _Naam = rijSoort._Naam }));
        }
    }

    private static T KopieerRij<T>(BOpmaakRij bron, T doel) where T : BOpmaakRij
    {
        doel._Eigenschappen.Toevoegen(bron._Eigenschappen);
        foreach (int kolomNr in bron._Kolommen.Keys)
        {
            doel._Kolommen[kolomNr] = new BEgsVzl((BEgsVzl)bron._Kolommen[kolomNr]);
        }

        return doel;
    }

    /// <summary>
    /// Makes a column of this kind of layout.
    /// </summary>
    protected virtual BOpmaakKolom MaakKolom(int tabelKolomNr, SDatatype datatype, string naam) => new(tabelKolomNr, datatype, naam);

    protected List<BOpmaakKolom> Kolommen => m_Kolommen;

    public string _Naam
    {
        get => m_Naam;
        set => m_Naam = value ?? string.Empty;
    }

    /// <summary>
    /// The screen category the layout belongs to (a table-wide property).
    /// </summary>
    public string _Categorie
    {
        get => (_Eigenschappen.GeefGridEigenschap(EgsID.OpmaakCategorie) as BTGE_Tekst)?._Waarde ?? string.Empty;
        set => _Eigenschappen.Wijzigen(EgsID.OpmaakCategorie, value ?? string.Empty);
    }

    public BEgsVzl _Eigenschappen { get; } = new();

    /// <summary>
    /// Header line number to the table-wide <see cref="BEgsVzl"/> of that line.
    /// </summary>
    public ListDictionary _Kop { get; } = new();

    /// <summary>
    /// False after <see cref="ValideerOpmaak"/> found a column the table does not have.
    /// </summary>
    public bool _ValideOpmaak => m_ValideOpmaak;

    public IEnumerable<BOpmaakKolom> OpmaakKolommen => m_Kolommen;

    public string GeefStyleName() => $"O{m_Naam}";

    #region Kolommen

    public int AantalKolommen() => m_Kolommen.Count;

    /// <summary>
    /// The column at a position in the layout; null outside the layout.
    /// </summary>
    public BOpmaakKolom? GeefKolom(int index)
    {
        return index >= 0 && index < m_Kolommen.Count ? m_Kolommen[index] : null;
    }

    /// <summary>
    /// The column showing the table column with this name; null when the layout has none.
    /// </summary>
    public BOpmaakKolom? GeefKolom(string naam)
    {
        return m_Kolommen.FirstOrDefault(k => string.Equals(k._Naam, naam, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>
    /// The column showing a table column number; null when the layout does not show it.
    /// </summary>
    public BOpmaakKolom? FindKolom(int tabelKolomNr)
    {
        return m_Kolommen.FirstOrDefault(k => k._TabelKolomNr == tabelKolomNr);
    }

    /// <summary>
    /// The position in the layout of a table column number; -1 when the layout does not show it.
    /// </summary>
    public int GeefKolomIndex(int tabelKolomNr)
    {
        return m_Kolommen.FindIndex(k => k._TabelKolomNr == tabelKolomNr);
    }

    /// <summary>The index of the column with this name, -1 when there is none.</summary>
    public int GeefKolomIndex(string naam)
    {
        return m_Kolommen.FindIndex(k => string.Equals(k._Naam, naam, StringComparison.OrdinalIgnoreCase));
    }

    public BEgsVzl? GeefKolomEigenschappen(int index) => GeefKolom(index)?._Eigenschappen;

    public void KolomToevoegen(BOpmaakKolom kolom)
    {
        m_Kolommen.Add(kolom);
    }

    public void KolomVerwijderen(int index)
    {
        if (index >= 0 && index < m_Kolommen.Count)
        {
            m_Kolommen.RemoveAt(index);
        }
    }

    /// <summary>
    /// Makes a column for a table column and puts it at a position (-1: at the end).
    /// </summary>
    public BOpmaakKolom MaakOpmaakKolom(int tabelKolomNr, int positie, SDatatype datatype, string naam, int breedte)
    {
        var kolom = new BOpmaakKolom(tabelKolomNr, datatype, naam, breedte);
        if (positie < 0 || positie > m_Kolommen.Count)
        {
            m_Kolommen.Add(kolom);
        }
        else
        {
            m_Kolommen.Insert(positie, kolom);
        }

        return kolom;
    }

    /// <summary>
    /// Moves a block of columns by a number of positions; false when the block or its target
    /// falls outside the layout.
    /// </summary>
    public bool KolommenVerplaatsen(int kolom, int aantal, int verschuiving)
    {
        int doel = kolom + verschuiving;
        if (kolom < 0 || aantal <= 0 || kolom + aantal > m_Kolommen.Count || doel < 0 || doel + aantal > m_Kolommen.Count)
        {
            return false;
        }

        List<BOpmaakKolom> blok = m_Kolommen.GetRange(kolom, aantal);
        m_Kolommen.RemoveRange(kolom, aantal);
        m_Kolommen.InsertRange(doel, blok);
        return true;
    }

    public void ResetKolomActies()
    {
        m_Kolommen.ForEach(k => k._KolomActie = null);
    }

    #endregion

    #region Kopregels

    public BEgsVzl GeefKopRegelEigenschappen(int kopRegel) => GeefKopRegelEigenschappen(kopRegel, false);

    /// <summary>
    /// The table-wide properties of a header line; with <paramref name="maak"/> they are made when
    /// missing, otherwise null is returned then.
    /// </summary>
    public BEgsVzl GeefKopRegelEigenschappen(int kopRegel, bool maak)
    {
        if (_Kop[kopRegel] is BEgsVzl vzl)
        {
            return vzl;
        }

        if (!maak)
        {
            return null;
        }

        vzl = new BEgsVzl();
        _Kop[kopRegel] = vzl;
        return vzl;
    }

    #endregion

    #region Rijen

    public int AantalRijen() => m_Rijen.Count;

    /// <summary>
    /// The fixed row at an index; with <paramref name="maak"/> missing rows up to it are made,
    /// otherwise null is returned for a row the layout does not have.
    /// </summary>
    public BOpmaakRij GeefRij(int rij, bool maak)
    {
        if (rij < 0)
        {
            return null;
        }

        if (rij >= m_Rijen.Count)
        {
            if (!maak)
            {
                return null;
            }

            while (m_Rijen.Count <= rij)
            {
                m_Rijen.Add(new BOpmaakRij());
            }
        }

        return m_Rijen[rij];
    }

    public void RijToevoegen(BOpmaakRij rij)
    {
        m_Rijen.Add(rij);
    }

    public void RijenLeegmaken()
    {
        m_Rijen.Clear();
    }

    /// <summary>
    /// Follows a change in the number of rows of the table: rows are added or dropped at the end.
    /// </summary>
    public void AantalRijenGewijzigd(int aantal)
    {
        while (m_Rijen.Count < aantal)
        {
            m_Rijen.Add(new BOpmaakRij());
        }

        if (m_Rijen.Count > aantal)
        {
            m_Rijen.RemoveRange(aantal, m_Rijen.Count - aantal);
        }
    }

    #endregion

    #region Rijsoorten

    public int AantalRijSoorten() => m_RijSoorten.Count;

    public BOpmaakRijSoort GeefRijSoort(int index)
    {
        return index >= 0 && index < m_RijSoorten.Count ? m_RijSoorten[index] : null;
    }

    /// <summary>
    /// The layout of a row type; one is made when the layout has none for it yet.
    /// </summary>
    public BOpmaakRijSoort GeefRijSoort(char rijSoort)
    {
        BOpmaakRijSoort opmaakRijSoort = m_RijSoorten.FirstOrDefault(r => r._RijSoort == rijSoort);
        if (opmaakRijSoort == null)
        {
            opmaakRijSoort = new BOpmaakRijSoort(rijSoort);
            m_RijSoorten.Add(opmaakRijSoort);
        }

        return opmaakRijSoort;
    }

    /// <summary>
    /// The layout of a row type; with aanmaken false null when the layout has none for it yet.
    /// </summary>
    public BOpmaakRijSoort GeefRijSoort(char rijSoort, bool aanmaken) =>
        aanmaken ? GeefRijSoort(rijSoort) : m_RijSoorten.FirstOrDefault(r => r._RijSoort == rijSoort);

    public int GeefRijSoortIndex(char rijSoort) => m_RijSoorten.FindIndex(r => r._RijSoort == rijSoort);

    public void RijSoortToevoegen(BOpmaakRijSoort rijSoort)
    {
        int index = GeefRijSoortIndex(rijSoort._RijSoort);
        if (index >= 0)
        {
            m_RijSoorten[index] = rijSoort;
        }
        else
        {
            m_RijSoorten.Add(rijSoort);
        }
    }

    /// <summary>
    /// Puts the row types in the order of the table's row types (adding missing ones), so that a
    /// row type's index equals its index in the table.
    /// </summary>
    public void RijsoortenSorteren(IROTabel tabel)
    {
        char[] volgorde = tabel.RijSoorten() ?? Array.Empty<char>();
        var gesorteerd = new List<BOpmaakRijSoort>();
        foreach (char rijSoort in volgorde)
        {
            BOpmaakRijSoort opmaakRijSoort = GeefRijSoort(rijSoort);
            if (string.IsNullOrEmpty(opmaakRijSoort._Naam))
            {
                opmaakRijSoort._Naam = tabel.RijSoortNaam(rijSoort);
            }

            gesorteerd.Add(opmaakRijSoort);
        }

        gesorteerd.AddRange(m_RijSoorten.Where(r => Array.IndexOf(volgorde, r._RijSoort) < 0));
        m_RijSoorten.Clear();
        m_RijSoorten.AddRange(gesorteerd);
    }

    #endregion

    /// <summary>
    /// Checks the layout against the table: every column must show a column the table has (by
    /// name), and takes over the table's column number and datatype. The row types are put in the
    /// table's order.
    /// </summary>
    public void ValideerOpmaak(IROTabel tabel)
    {
        m_ValideOpmaak = true;
        foreach (BOpmaakKolom kolom in m_Kolommen)
        {
            if (kolom._TabelKolomNr >= c_VerschilKolom)
            {
                continue;
            }

            int nr = string.IsNullOrEmpty(kolom._Naam) ? kolom._TabelKolomNr : tabel.KolomIndex(kolom._Naam);
            if (nr < 0 || nr >= tabel.AantalKolommen())
            {
                m_ValideOpmaak = false;
                continue;
            }

            kolom._TabelKolomNr = nr;
            kolom._Naam = tabel.KolomNaam(nr);
            kolom._Datatype = tabel.KolomDatatype(nr);
        }

        RijsoortenSorteren(tabel);
    }

    /// <summary>
    /// Adds the model's table-wide, column and row-type properties to this layout. With
    /// <paramref name="overschrijven"/> the model's values replace what the layout has, otherwise
    /// only missing properties are added.
    /// </summary>
    public void ModelEigenschappenToevoegen(BTabelModel model, bool overschrijven)
    {
        if (model == null)
        {
            return;
        }

        VoegToe(_Eigenschappen, model._Eigenschappen, overschrijven);
        foreach (BOpmaakKolom kolom in m_Kolommen)
        {
            BModelKolom modelKolom = model.GeefModelKolom(kolom._Naam);
            if (modelKolom != null)
            {
                VoegToe(kolom._Eigenschappen, modelKolom._Eigenschappen, overschrijven);
            }
        }

        for (int i = 0; i < model.AantalRijSoorten(); i++)
        {
            BOpmaakRijSoort modelRijSoort = model.GeefRijSoort(i);
            VoegToe(GeefRijSoort(modelRijSoort._RijSoort)._Eigenschappen, modelRijSoort._Eigenschappen, overschrijven);
        }
    }

    private void VoegToe(BEgsVzl doel, BEgsVzl bron, bool overschrijven)
    {
        foreach (BToegepasteGridEigenschap tge in bron)
        {
            if (overschrijven || doel.GeefGridEigenschap(tge._Id) == null)
            {
                doel.Toevoegen(tge.Kopie());
                m_ModelEigenschappen.Add((doel, tge._Id));
            }
        }
    }

    /// <summary>
    /// Removes the properties <see cref="ModelEigenschappenToevoegen"/> added.
    /// </summary>
    public void ModelEigenschappenVerwijderen()
    {
        foreach ((BEgsVzl vzl, EgsID id) in m_ModelEigenschappen)
        {
            vzl.Verwijderen(id);
        }

        m_ModelEigenschappen.Clear();
    }

    /// <summary>
    /// True when the other layout differs from this one in name, columns or any property.
    /// </summary>
    public bool IsGewijzigd(BTabelOpmaak andere)
    {
        if (andere == null)
        {
            return true;
        }

        return !string.Equals(GeefEigenschappenTekst(), andere.GeefEigenschappenTekst(), StringComparison.Ordinal);
    }

    private string GeefEigenschappenTekst()
    {
        var tekst = new System.Text.StringBuilder(m_Naam);
        foreach ((EgsID id, int rij, int kolom, string waarde) in GeefEigenschappen(false))
        {
            tekst.Append('|').Append((int)id).Append(',').Append(rij).Append(',').Append(kolom).Append('=').Append(waarde);
        }

        return tekst.ToString();
    }

    /// <summary>
    /// The layout as the records it is stored as: (property, row, column, value). See
    /// <see cref="VerwerkEigenschap"/> for the meaning of the row and column positions.
    /// </summary>
    public IEnumerable<(EgsID Id, int Rij, int Kolom, string Waarde)> GeefEigenschappen(bool alleenModel)
    {
        foreach (BToegepasteGridEigenschap tge in _Eigenschappen)
        {
            yield return (tge._Id, -1, -1, tge.GeefStringWaarde());
        }

        foreach (int regel in _Kop.Keys)
        {
            foreach (BToegepasteGridEigenschap tge in (BEgsVzl)_Kop[regel])
            {
                yield return (tge._Id, regel, c_KopRegel, tge.GeefStringWaarde());
            }
        }

        if (!alleenModel)
        {
            for (int k = 0; k < m_Kolommen.Count; k++)
            {
                BOpmaakKolom kolom = m_Kolommen[k];
                yield return (EgsID.bsoKolomNummer, -1, k, kolom._TabelKolomNr.ToString());
                yield return (kolom._TGEBreedte._Id, -1, k, kolom._TGEBreedte.GeefStringWaarde());
                foreach (int regel in kolom._Kop.Keys)
                {
                    foreach (BToegepasteGridEigenschap tge in (BEgsVzl)kolom._Kop[regel])
                    {
                        yield return (tge._Id, regel, k, tge.GeefStringWaarde());
                    }
                }

                foreach (BToegepasteGridEigenschap tge in kolom._Eigenschappen)
                {
                    yield return (tge._Id, -1, k, tge.GeefStringWaarde());
                }
            }
        }

        for (int r = 0; r < m_Rijen.Count; r++)
        {
            foreach (BToegepasteGridEigenschap tge in m_Rijen[r]._Eigenschappen)
            {
                yield return (tge._Id, r, -1, tge.GeefStringWaarde());
            }

            foreach (int kolomNr in m_Rijen[r]._Kolommen.Keys)
            {
                foreach (BToegepasteGridEigenschap tge in (BEgsVzl)m_Rijen[r]._Kolommen[kolomNr])
                {
                    yield return (tge._Id, r, kolomNr, tge.GeefStringWaarde());
                }
            }
        }

        foreach (BOpmaakRijSoort rijSoort in m_RijSoorten)
        {
            int rs = rijSoort._RijSoort;
            yield return (rijSoort._TGENaam._Id, rs, c_RijSoort, rijSoort._TGENaam.GeefStringWaarde());
            foreach (BToegepasteGridEigenschap tge in rijSoort._Eigenschappen)
            {
                yield return (tge._Id, rs, c_RijSoort, tge.GeefStringWaarde());
            }

            foreach (int kolomNr in rijSoort._Kolommen.Keys)
            {
                foreach (BToegepasteGridEigenschap tge in (BEgsVzl)rijSoort._Kolommen[kolomNr])
                {
                    yield return (tge._Id, rs, c_RijSoortKolom + kolomNr, tge.GeefStringWaarde());
                }
            }
        }
    }

    /// <summary>
    /// Applies one stored property record, the reverse of <see cref="GeefEigenschappen"/>. Column
    /// -1 with row -1 is table-wide; column -3 is a header line (row = line number); column -2 is
    /// a row type (row = its character code); a column from 1000 is a column inside a row type;
    /// any other column is a layout column: row -1 the column itself, a negative row one of its
    /// header lines, row 0 or more a cell of a fixed row. Column -1 with row 0 or more is a fixed
    /// row.
    /// </summary>
    public void VerwerkEigenschap(BToegepasteGridEigenschap tge, int kolom, int rij)
    {
        if (tge == null)
        {
            return;
        }

        if (kolom == -1)
        {
            if (rij == -1)
            {
                _Eigenschappen.Toevoegen(tge);
            }
            else
            {
                GeefRij(rij, true)._Eigenschappen.Toevoegen(tge);
            }
        }
        else if (kolom == c_KopRegel)
        {
            GeefKopRegelEigenschappen(rij, true).Toevoegen(tge);
        }
        else if (kolom == c_RijSoort)
        {
            BOpmaakRijSoort rijSoort = GeefRijSoort((char)rij);
            if (tge._Id == EgsID.RijSoortNaam)
            {
                rijSoort._Naam = tge.GeefStringWaarde();
            }
            else
            {
                rijSoort._Eigenschappen.Toevoegen(tge);
            }
        }
        else if (kolom >= c_RijSoortKolom)
        {
            GeefRijSoort((char)rij).GeefKolomEigenschappen(kolom - c_RijSoortKolom, true).Toevoegen(tge);
        }
        else if (rij >= 0)
        {
            GeefRij(rij, true).GeefKolomEigenschappen(kolom, true).Toevoegen(tge);
        }
        else
        {
            while (m_Kolommen.Count <= kolom)
            {
                m_Kolommen.Add(MaakKolom(m_Kolommen.Count, default, string.Empty));
            }

            BOpmaakKolom opmaakKolom = m_Kolommen[kolom];
            if (rij < -1)
            {
                opmaakKolom.GeefKopRegelEigenschappen(rij, true).Toevoegen(tge);
            }
            else if (tge._Id == EgsID.bsoKolomNummer)
            {
                opmaakKolom._TabelKolomNr = ((BTGE_Integer)tge)._Waarde;
            }
            else if (tge._Id == EgsID.BreedteVanKolom)
            {
                opmaakKolom._Breedte = ((BTGE_Integer)tge)._Waarde;
            }
            else if (tge._Id != EgsID.bsoKolomDatatype)
            {
                opmaakKolom._Eigenschappen.Toevoegen(tge);
            }
        }
    }

    /// <summary>
    /// The layout that shows the differences with the price book: a copy in which every numeric
    /// column is followed by its difference column (table column number plus 1000).
    /// </summary>
    public static BTabelOpmaak MaakVerschilOpmaak(BTabelOpmaak opmaak)
    {
        var verschilOpmaak = new BTabelOpmaak(opmaak);
        for (int i = verschilOpmaak.m_Kolommen.Count - 1; i >= 0; i--)
        {
            BOpmaakKolom kolom = verschilOpmaak.m_Kolommen[i];
            if (kolom._TabelKolomNr < c_VerschilKolom && kolom._Datatype.IsNumeriek())
            {
                var verschil = new BOpmaakKolom(kolom) { _TabelKolomNr = kolom._TabelKolomNr + c_VerschilKolom };
                verschilOpmaak.m_Kolommen.Insert(i + 1, verschil);
            }
        }

        return verschilOpmaak;
    }
}
