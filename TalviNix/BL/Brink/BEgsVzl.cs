using System.Collections;
using System.Drawing;

namespace TalviNix.BL.Brink;

/// <summary>
/// The grid properties applied at one place (table, column, row type, header line or cell), at
/// most one per <see cref="EgsID"/>. The list holds the "Brink" properties first and after them
/// the properties that a grid style already carries (<see cref="VerplaatsStyleEgsNaarEind"/>).
/// </summary>
public class BEgsVzl : IEnumerable<BToegepasteGridEigenschap>
{
    private readonly List<BToegepasteGridEigenschap> m_Vzl = new();
    private int m_AantalStyleEigenschappen;

    public BEgsVzl()
    {
    }

    /// <summary>
    /// A copy holding copies of the other collection's properties.
    /// </summary>
    public BEgsVzl(BEgsVzl andere)
    {
        if (andere != null)
        {
            m_Vzl.AddRange(andere.m_Vzl.Select(e => e.Kopie()));
            m_AantalStyleEigenschappen = andere.m_AantalStyleEigenschappen;
        }
    }

    public List<BToegepasteGridEigenschap> _Vzl => m_Vzl;

    public int _Aantal => m_Vzl.Count;

    public int _AantalBrinkEigenschappen => m_Vzl.Count - m_AantalStyleEigenschappen;

    public int _AantalStyleEigenschappen => m_AantalStyleEigenschappen;

    public BToegepasteGridEigenschap? GeefGridEigenschap(EgsID id)
    {
        return m_Vzl.FirstOrDefault(e => e._Id == id);
    }

    /// <summary>
    /// Adds the property; one with the same id is replaced.
    /// </summary>
    public void Toevoegen(BToegepasteGridEigenschap tge)
    {
        int index = m_Vzl.FindIndex(e => e._Id == tge._Id);
        if (index >= 0)
        {
            m_Vzl[index] = tge;
        }
        else
        {
            m_Vzl.Insert(_AantalBrinkEigenschappen, tge);
        }
    }

    /// <summary>
    /// Adds copies of all properties of the other collection.
    /// </summary>
    public void Toevoegen(BEgsVzl andere)
    {
        if (andere == null)
        {
            return;
        }

        foreach (BToegepasteGridEigenschap tge in andere)
        {
            Toevoegen(tge.Kopie());
        }
    }

    /// <summary>
    /// Sets the property to the value, adding it when it is not there yet.
    /// </summary>
    public void Wijzigen(EgsID id, object waarde)
    {
        BToegepasteGridEigenschap tge = GeefGridEigenschap(id);
        if (tge == null)
        {
            Toevoegen(BToegepasteGridEigenschap.MaakTGE(id, waarde));
        }
        else
        {
            tge.WijzigWaarde(waarde);
        }
    }

    public bool Verwijderen(EgsID id)
    {
        int index = m_Vzl.FindIndex(e => e._Id == id);
        if (index < 0)
        {
            return false;
        }

        if (index >= _AantalBrinkEigenschappen)
        {
            m_AantalStyleEigenschappen--;
        }

        m_Vzl.RemoveAt(index);
        return true;
    }

    public void Leegmaken()
    {
        m_Vzl.Clear();
        m_AantalStyleEigenschappen = 0;
    }

    /// <summary>
    /// Counts every property as a Brink property again.
    /// </summary>
    public void ResetStyles()
    {
        m_AantalStyleEigenschappen = 0;
    }

    /// <summary>
    /// Moves a property to the end of the list, where the properties a style carries are kept.
    /// </summary>
    public void VerplaatsStyleEgsNaarEind(BToegepasteGridEigenschap tge)
    {
        int index = m_Vzl.FindIndex(e => e._Id == tge._Id);
        if (index < 0)
        {
            return;
        }

        BToegepasteGridEigenschap eigen = m_Vzl[index];
        bool wasStyle = index >= _AantalBrinkEigenschappen;
        m_Vzl.RemoveAt(index);
        m_Vzl.Add(eigen);
        if (!wasStyle)
        {
            m_AantalStyleEigenschappen++;
        }
    }

    /// <summary>
    /// The number of decimals set here (for a number, amount or percentage), or the default.
    /// </summary>
    public int AantalDecimalen(int defaultAantal)
    {
        foreach (EgsID id in new[] { EgsID.G_DOUBLE_AANTALDECIMALEN, EgsID.EgsCellTypeDecimalCount, EgsID.G_NUMBER_AANTALDECIMALEN, EgsID.G_PERCENTAGE_AANTALDECIMALEN })
        {
            if (GeefGridEigenschap(id) is BTGE_Integer decimalen)
            {
                return decimalen._Waarde;
            }
        }

        return defaultAantal;
    }

    /// <summary>
    /// The font the font properties set here describe. Without any font property: null, or the
    /// default font when <paramref name="standaardAlsGeen"/> is set.
    /// </summary>
    public Font MaakFont(bool standaardAlsGeen)
    {
        var naam = GeefGridEigenschap(EgsID.FontNaam) as BTGE_Tekst;
        var grootte = GeefGridEigenschap(EgsID.FontSize) as BTGE_Double ?? GeefGridEigenschap(EgsID.FontGrootte) as BTGE_Double;
        var vet = GeefGridEigenschap(EgsID.FontBold) as BTGE_Boolean;
        var cursief = GeefGridEigenschap(EgsID.FontItalic) as BTGE_Boolean;
        var onderstreept = GeefGridEigenschap(EgsID.FontUnderline) as BTGE_Boolean;
        var doorgehaald = GeefGridEigenschap(EgsID.FontStrikeout) as BTGE_Boolean;
        if (naam == null && grootte == null && vet == null && cursief == null && onderstreept == null && doorgehaald == null)
        {
            return standaardAlsGeen ? SystemFonts.DefaultFont : null;
        }

        FontStyle stijl = FontStyle.Regular;
        if (vet?._Waarde == true) stijl |= FontStyle.Bold;
        if (cursief?._Waarde == true) stijl |= FontStyle.Italic;
        if (onderstreept?._Waarde == true) stijl |= FontStyle.Underline;
        if (doorgehaald?._Waarde == true) stijl |= FontStyle.Strikeout;

        string fontNaam = string.IsNullOrEmpty(naam?._Waarde) ? SystemFonts.DefaultFont.Name : naam._Waarde;
        float size = grootte != null && grootte._Waarde > 0 ? (float)grootte._Waarde : SystemFonts.DefaultFont.Size;
        return new Font(fontNaam, size, stijl);
    }

    public IEnumerator<BToegepasteGridEigenschap> GetEnumerator() => m_Vzl.GetEnumerator();

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
