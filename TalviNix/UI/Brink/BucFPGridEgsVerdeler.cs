using System;
using System.Drawing;
using System.Windows.Forms;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

using TalviNix.BL.Brink;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink;

/// <summary>
/// Verdeelt de gridinstellingen (B*-methoden en gridegenschappen) van een <see cref="BucGrid"/>
/// over de FarPoint-spread. Een cel wordt aangeduid met (kol, rij): -1 staat voor alle kolommen
/// of rijen, -1000 - n voor kopregel n (rij) of rijkopkolom n (kol), en (-9999, -9999) voor de
/// spread zelf.
/// </summary>
public class BucFPGridEgsVerdeler
{
    /// <summary>
    /// Het deel van de spread dat een (kol, rij)-paar aanduidt.
    /// </summary>
    public enum ESectie
    {
        Cel,
        Kol,
        Rij,
        Tabel,
        KolKopCel,
        KolKopRij,
        RijKopCel,
        RijKopKol,
        Spread
    }

    const int c_Kop = -1000;

    readonly BucGrid m_Grid;
    readonly FpSpread m_Spread;
    Grid_KolomkoptekstAanpassenDlgte? m_KolomkoptekstAanpassen;

    public BucFPGridEgsVerdeler(BucGrid grid, FpSpread spread)
    {
        m_Grid = grid;
        m_Spread = spread;
    }

    SheetView Sheet => m_Spread.ActiveSheet;

    #region Secties

    /// <summary>
    /// Welk deel van de spread (kol, rij) aanduidt.
    /// </summary>
    public static ESectie GeefSectie(int kol, int rij)
    {
        if (kol <= c_Kop && rij <= c_Kop)
        {
            return ESectie.Spread;
        }
        if (rij <= c_Kop)
        {
            return kol < 0 ? ESectie.KolKopRij : ESectie.KolKopCel;
        }
        if (kol <= c_Kop)
        {
            return rij < 0 ? ESectie.RijKopKol : ESectie.RijKopCel;
        }
        if (kol < 0)
        {
            return rij < 0 ? ESectie.Tabel : ESectie.Rij;
        }
        return rij < 0 ? ESectie.Kol : ESectie.Cel;
    }

    /// <summary>
    /// Het onderdeel dat de eigen instellingen van de sectie draagt: een cel, een rij of kolom,
    /// een stijl (de tabel) of de spread.
    /// </summary>
    object Onderdeel(int kol, int rij)
    {
        return GeefSectie(kol, rij) switch
        {
            ESectie.Cel => Sheet.Cells[rij, kol],
            ESectie.Kol => Sheet.Columns[kol],
            ESectie.Rij => Sheet.Rows[rij],
            ESectie.Tabel => Sheet.DefaultStyle,
            ESectie.KolKopCel => Sheet.ColumnHeader.Cells[rij - c_Kop, kol],
            ESectie.KolKopRij => Sheet.ColumnHeader.Rows[rij - c_Kop],
            ESectie.RijKopCel => Sheet.RowHeader.Cells[rij, c_Kop - kol],
            ESectie.RijKopKol => Sheet.RowHeader.Columns[c_Kop - kol],
            _ => m_Spread
        };
    }

    /// <summary>
    /// Het onderdeel waaruit een instelling gelezen wordt: voor een cel de samengestelde stijl
    /// (cel, rij, kolom en tabel), anders de eigen instellingen van de sectie.
    /// </summary>
    object OnderdeelLezen(int kol, int rij)
    {
        if (GeefSectie(kol, rij) == ESectie.Cel)
        {
            return Sheet.Models.Style.GetCompositeInfo(rij, kol, 0, null);
        }
        return Onderdeel(kol, rij);
    }

    #endregion Secties

    #region Celtypen

    /// <summary>
    /// Maakt een nieuw celtype van de gegeven soort voor deze grid.
    /// </summary>
    public ICellType? MaakCellType(ECellType celType)
    {
        switch (celType)
        {
            case ECellType.Text:
            case ECellType.TextLeft:
            case ECellType.TextWithUnit:
            case ECellType.StaticText:
            case ECellType.HyperLink:
            case ECellType.HyperLinkLeft:
            case ECellType.Code:
                return new BEditTextCellType(m_Grid);
            case ECellType.MultiLineEdit:
                return new BEditTextCellType(m_Grid) { Multiline = true, WordWrap = true };
            case ECellType.TreeText:
            case ECellType.TreeTextLeft:
                return new BEditTreeTextCellType(m_Grid);
            case ECellType.Masked:
                return new BEditMaskCellType(m_Grid);
            case ECellType.Number:
                return new BEditNumberCellType(m_Grid);
            case ECellType.Currency:
                return new BEditCurrencyCellType(m_Grid);
            case ECellType.Percent:
                return new BEditPercentCellType(m_Grid);
            case ECellType.DateTime:
                return new DateTimeCellType();
            case ECellType.Time:
                return new DateTimeCellType { DateTimeFormat = DateTimeFormat.TimeOnly };
            case ECellType.CheckBox:
                return new CheckBoxCellType();
            case ECellType.Button:
                // De keuzeknop van een cel: een lijst waaruit gekozen wordt (gevuld met
                // BSetTypeComboBoxList).
                return new BComboBoxCellType();
            default:
                return null;
        }
    }

    /// <summary>
    /// De soort van een celtype; None zonder celtype.
    /// </summary>
    public static ECellType GeefSoort(ICellType? celType)
    {
        return celType switch
        {
            null => ECellType.None,
            BEditTreeTextCellType => ECellType.TreeText,
            MaskCellType => ECellType.Masked,
            TextCellType => ECellType.Text,
            CurrencyCellType => ECellType.Currency,
            PercentCellType => ECellType.Percent,
            NumberCellType => ECellType.Number,
            DateTimeCellType dt => dt.DateTimeFormat == DateTimeFormat.TimeOnly ? ECellType.Time : ECellType.DateTime,
            CheckBoxCellType => ECellType.CheckBox,
            ComboBoxCellType => ECellType.Button,
            _ => ECellType.Onbekend
        };
    }

    /// <summary>
    /// Het celtype dat de sectie zelf heeft: haar eigen celtype of dat van haar stijl.
    /// </summary>
    ICellType? EigenCelType(int kol, int rij)
    {
        switch (Onderdeel(kol, rij))
        {
            case Cell cel:
                return cel.CellType ?? Sheet.NamedStyles.Find(cel.StyleName)?.CellType;
            case AxisItem lijn:
                return lijn.CellType ?? Sheet.NamedStyles.Find(lijn.StyleName)?.CellType;
            case StyleInfo stijl:
                return stijl.CellType ?? Sheet.NamedStyles.Find(Sheet.DefaultStyleName)?.CellType;
            default:
                return null;
        }
    }

    /// <summary>
    /// Het celtype dat in de sectie geldt: voor een cel het samengestelde, voor een rij of kolom
    /// het eigen celtype of anders dat van de tabel.
    /// </summary>
    ICellType? GeefCelType(int kol, int rij)
    {
        switch (GeefSectie(kol, rij))
        {
            case ESectie.Cel:
                return Sheet.Models.Style.GetCompositeInfo(rij, kol, 0, null).CellType;
            case ESectie.Kol:
            case ESectie.Rij:
                return EigenCelType(kol, rij) ?? EigenCelType(-1, -1);
            default:
                return EigenCelType(kol, rij);
        }
    }

    void ZetCelType(int kol, int rij, ICellType? celType)
    {
        switch (Onderdeel(kol, rij))
        {
            case Cell cel:
                cel.CellType = celType;
                break;
            case AxisItem lijn:
                lijn.CellType = celType;
                break;
            case StyleInfo stijl:
                stijl.CellType = celType;
                break;
        }
    }

    /// <summary>
    /// Een kopie van het celtype met dezelfde instellingen.
    /// </summary>
    static ICellType? KopieerCelType(ICellType? celType)
    {
        return (celType as ICloneable)?.Clone() as ICellType;
    }

    /// <summary>
    /// Het celtype van de soort T waarvan de sectie een instelling krijgt. Heeft de sectie zelf
    /// geen celtype van die soort, dan krijgt zij een kopie van het celtype dat er geldt, zodat de
    /// wijziging alleen voor deze sectie geldt. Null wanneer er geen celtype van die soort geldt.
    /// </summary>
    T? CelTypeVoorWijzigen<T>(int kol, int rij) where T : class, ICellType
    {
        if (EigenCelType(kol, rij) is T eigen)
        {
            return eigen;
        }
        if (GeefCelType(kol, rij) is not T geldend)
        {
            return null;
        }
        if (KopieerCelType(geldend) is not T kopie)
        {
            return geldend;
        }
        ZetCelType(kol, rij, kopie);
        return kopie;
    }

    public void BSetCellType(int kol, int rij, ICellType? val)
    {
        ZetCelType(kol, rij, val);
    }

    /// <summary>
    /// Geeft de sectie een celtype van de gegeven soort. Met erfvanouders neemt zij de
    /// instellingen over van het celtype van die soort dat er al geldt.
    /// </summary>
    public void BSetCellType(bool erfvanouders, int kol, int rij, ECellType celType)
    {
        ICellType? nieuw = null;
        if (erfvanouders)
        {
            ICellType? geldend = GeefCelType(kol, rij);
            if (GeefSoort(geldend) == celType)
            {
                nieuw = KopieerCelType(geldend);
            }
        }
        ZetCelType(kol, rij, nieuw ?? MaakCellType(celType));
    }

    /// <summary>
    /// Het celtype dat in de sectie geldt (let op: eerst de rij).
    /// </summary>
    public ICellType? BGetCellType(int rij, int kol)
    {
        return GeefCelType(kol, rij);
    }

    /// <summary>
    /// Het eigen celtype van de kolom (kolom) of van de cel (null wanneer de cel er zelf geen
    /// heeft).
    /// </summary>
    public ICellType? BGetCellType(int rij, int kol, bool kolom)
    {
        return kolom ? EigenCelType(kol, -1) : EigenCelType(kol, rij);
    }

    public ECellType BGetCellTypeE(int kol, int rij)
    {
        return GeefSoort(GeefCelType(kol, rij));
    }

    #endregion Celtypen

    #region Kleuren, lettertype, uitlijning en slot

    public void BSetBackColor(int kol, int rij, Color kleur)
    {
        switch (Onderdeel(kol, rij))
        {
            case Cell cel: cel.BackColor = kleur; break;
            case AxisItem lijn: lijn.BackColor = kleur; break;
            case StyleInfo stijl: stijl.BackColor = kleur; break;
            case Control spread: spread.BackColor = kleur; break;
        }
    }

    public Color BGetBackColor(int kol, int rij)
    {
        return OnderdeelLezen(kol, rij) switch
        {
            Cell cel => cel.BackColor,
            AxisItem lijn => lijn.BackColor,
            StyleInfo stijl => stijl.BackColor,
            Control spread => spread.BackColor,
            _ => Color.Empty
        };
    }

    public void BSetForeColor(int kol, int rij, Color kleur)
    {
        switch (Onderdeel(kol, rij))
        {
            case Cell cel: cel.ForeColor = kleur; break;
            case AxisItem lijn: lijn.ForeColor = kleur; break;
            case StyleInfo stijl: stijl.ForeColor = kleur; break;
            case Control spread: spread.ForeColor = kleur; break;
        }
    }

    public Color BGetForeColor(int kol, int rij)
    {
        return OnderdeelLezen(kol, rij) switch
        {
            Cell cel => cel.ForeColor,
            AxisItem lijn => lijn.ForeColor,
            StyleInfo stijl => stijl.ForeColor,
            Control spread => spread.ForeColor,
            _ => Color.Empty
        };
    }

    /// <summary>
    /// Zet het lettertype; null laat de sectie het lettertype van haar ouders gebruiken.
    /// </summary>
    public void BSetFont(int kol, int rij, Font? font)
    {
        switch (Onderdeel(kol, rij))
        {
            case Cell cel: cel.Font = font; break;
            case AxisItem lijn: lijn.Font = font; break;
            case StyleInfo stijl: stijl.Font = font; break;
            case Control spread when font != null: spread.Font = font; break;
        }
    }

    /// <summary>
    /// Het lettertype van de sectie; null wanneer zij er zelf geen heeft.
    /// </summary>
    public Font? BGetFont(int kol, int rij)
    {
        return OnderdeelLezen(kol, rij) switch
        {
            Cell cel => cel.Font,
            AxisItem lijn => lijn.Font,
            StyleInfo stijl => stijl.Font,
            Control spread => spread.Font,
            _ => null
        };
    }

    public void BSetLock(int kol, int rij, bool val)
    {
        switch (Onderdeel(kol, rij))
        {
            case Cell cel: cel.Locked = val; break;
            case AxisItem lijn: lijn.Locked = val; break;
            case StyleInfo stijl: stijl.Locked = val; break;
        }
    }

    public bool BGetLock(int kol, int rij)
    {
        return OnderdeelLezen(kol, rij) switch
        {
            Cell cel => cel.Locked,
            AxisItem lijn => lijn.Locked,
            StyleInfo stijl => stijl.Locked,
            _ => false
        };
    }

    /// <summary>
    /// PageCenter geldt alleen bij het afdrukken; op het scherm wordt dan gecentreerd.
    /// </summary>
    public static CellHorizontalAlignment GeefCellHorizontalAlignment(ETypeHAlign hAlign)
    {
        return hAlign switch
        {
            ETypeHAlign.Left => CellHorizontalAlignment.Left,
            ETypeHAlign.Center => CellHorizontalAlignment.Center,
            ETypeHAlign.Right => CellHorizontalAlignment.Right,
            ETypeHAlign.PageCenter => CellHorizontalAlignment.Center,
            _ => CellHorizontalAlignment.General
        };
    }

    public void BSetTypeHAlign(int kol, int rij, ETypeHAlign val)
    {
        CellHorizontalAlignment uitlijning = GeefCellHorizontalAlignment(val);
        switch (Onderdeel(kol, rij))
        {
            case Cell cel: cel.HorizontalAlignment = uitlijning; break;
            case AxisItem lijn: lijn.HorizontalAlignment = uitlijning; break;
            case StyleInfo stijl: stijl.HorizontalAlignment = uitlijning; break;
        }
    }

    /// <summary>
    /// De horizontale uitlijning als <see cref="ETypeHAlign"/>-waarde.
    /// </summary>
    public int BGetTypeHAlign(int kol, int rij)
    {
        CellHorizontalAlignment uitlijning = OnderdeelLezen(kol, rij) switch
        {
            Cell cel => cel.HorizontalAlignment,
            AxisItem lijn => lijn.HorizontalAlignment,
            StyleInfo stijl => stijl.HorizontalAlignment,
            _ => CellHorizontalAlignment.General
        };
        return (int)uitlijning;
    }

    public void BSetTypeVAlign(int kol, int rij, ETypeVAlign val)
    {
        var uitlijning = (CellVerticalAlignment)val;
        switch (Onderdeel(kol, rij))
        {
            case Cell cel: cel.VerticalAlignment = uitlijning; break;
            case AxisItem lijn: lijn.VerticalAlignment = uitlijning; break;
            case StyleInfo stijl: stijl.VerticalAlignment = uitlijning; break;
        }
    }

    /// <summary>
    /// De verticale uitlijning als <see cref="ETypeVAlign"/>-waarde.
    /// </summary>
    public int BGetTypeVAlign(int kol, int rij)
    {
        CellVerticalAlignment uitlijning = OnderdeelLezen(kol, rij) switch
        {
            Cell cel => cel.VerticalAlignment,
            AxisItem lijn => lijn.VerticalAlignment,
            StyleInfo stijl => stijl.VerticalAlignment,
            _ => CellVerticalAlignment.General
        };
        return (int)uitlijning;
    }

    #endregion Kleuren, lettertype, uitlijning en slot

    #region Spreadbrede instellingen

    public void BSetLockBackColor(Color kleur)
    {
        Sheet.LockBackColor = kleur;
    }

    public Color BGetLockBackColor()
    {
        return Sheet.LockBackColor;
    }

    public void BSetLockForeColor(Color kleur)
    {
        Sheet.LockForeColor = kleur;
    }

    public Color BGetLockForeColor()
    {
        return Sheet.LockForeColor;
    }

    public void BSetSelBackColor(Color kleur)
    {
        Sheet.SelectionBackColor = kleur;
    }

    public Color BGetSelBackColor()
    {
        return Sheet.SelectionBackColor;
    }

    public void BSetSelForeColor(Color kleur)
    {
        Sheet.SelectionForeColor = kleur;
    }

    public Color BGetSelForeColor()
    {
        return Sheet.SelectionForeColor;
    }

    /// <summary>
    /// De rasterlijnen gelden voor de hele spread; kol en rij doen niet ter zake. Een lege kleur
    /// zet de standaardkleur terug.
    /// </summary>
    public void BSetGridColor(int kol, int rij, Color kleur)
    {
        Sheet.GridLineColor = kleur.IsEmpty ? new SheetSkin().GridLineColor : kleur;
    }

    public Color BGetGridColor(int kol, int rij)
    {
        return Sheet.GridLineColor;
    }

    public void BSetGridShowHoriz(int kol, int rij, bool val)
    {
        Sheet.HorizontalGridLineVisible = val;
    }

    public bool BGetGridShowHoriz(int kol, int rij)
    {
        return Sheet.HorizontalGridLineVisible;
    }

    public void BSetGridShowVert(int kol, int rij, bool val)
    {
        Sheet.VerticalGridLineVisible = val;
    }

    public bool BGetGridShowVert(int kol, int rij)
    {
        return Sheet.VerticalGridLineVisible;
    }

    public void BSetColumnHeaderRowCount(int val)
    {
        Sheet.ColumnHeaderRowCount = val;
    }

    /// <summary>
    /// De hoogte van de kolomkoppen in pixels; 0 wanneer zij niet getoond worden.
    /// </summary>
    public int BGetColHeaderHeight()
    {
        return m_Spread.GetColumnHeaderRectangle(0).Height;
    }

    /// <summary>
    /// De breedte van de rijkoppen in pixels; 0 wanneer zij niet getoond worden.
    /// </summary>
    public int BGetRowHeaderWidth()
    {
        return m_Spread.GetRowHeaderRectangle(0).Width;
    }

    /// <summary>
    /// De cel onder een punt van de grid: boven de kolomkoppen is rij -1, naast de rijkoppen is
    /// kolom -1, buiten de cellen zijn beide -1.
    /// </summary>
    public void BGetCellFromClientCoord(int x, int y, out int col, out int row)
    {
        m_Spread.GetCellFromPoint(x, y, out row, out col);
    }

    /// <summary>
    /// Het nummer van de rijviewport waarin de hoogte y valt.
    /// </summary>
    public int GeefViewPortNummerVert(int y)
    {
        return m_Spread.GetRowViewportIndexFromY(y);
    }

    /// <summary>
    /// Legt vast hoe kolomkopteksten worden aangepast voordat zij getoond worden.
    /// </summary>
    public void KolomkoptekstAanpassing(Grid_KolomkoptekstAanpassenDlgte dlgte)
    {
        m_KolomkoptekstAanpassen = dlgte;
    }

    #endregion Spreadbrede instellingen

    #region Celinhoud, afmetingen en samenvoegen

    /// <summary>
    /// Zet de tekst van een cel (van de gegevens, een kolomkop of een rijkop); het celtype zet
    /// de tekst om in een waarde.
    /// </summary>
    public void BSetText(int kol, int rij, string? text)
    {
        if (Onderdeel(kol, rij) is Cell cel)
        {
            cel.Text = text;
        }
    }

    public string BGetText(int kol, int rij)
    {
        return Onderdeel(kol, rij) is Cell cel ? cel.Text : string.Empty;
    }

    /// <summary>
    /// De waarde van de cel als geheel getal; 0 wanneer zij dat niet is.
    /// </summary>
    public int BGetInteger(int kol, int rij)
    {
        object? waarde = Onderdeel(kol, rij) is Cell cel ? cel.Value : null;
        switch (waarde)
        {
            case null:
                return 0;
            case string tekst:
                return int.TryParse(tekst, out int getal) ? getal : 0;
            case IConvertible:
                try
                {
                    return Convert.ToInt32(waarde);
                }
                catch (Exception ex) when (ex is FormatException or InvalidCastException or OverflowException)
                {
                    return 0;
                }
            default:
                return 0;
        }
    }

    public void BSetCellTag(int kol, int rij, object? val)
    {
        switch (Onderdeel(kol, rij))
        {
            case Cell cel: cel.Tag = val; break;
            case AxisItem lijn: lijn.Tag = val; break;
        }
    }

    /// <summary>
    /// Voegt nkols kolommen en nrijen rijen vanaf (kol, rij) samen tot één cel.
    /// </summary>
    public void BAddCellSpan(int kol, int rij, int nkols, int nrijen)
    {
        switch (GeefSectie(kol, rij))
        {
            case ESectie.Cel:
                Sheet.AddSpanCell(rij, kol, nrijen, nkols);
                break;
            case ESectie.KolKopCel:
            case ESectie.RijKopCel:
                var cel = (Cell)Onderdeel(kol, rij);
                cel.ColumnSpan = nkols;
                cel.RowSpan = nrijen;
                break;
        }
    }

    /// <summary>
    /// Zet de breedte van een kolom, van een rijkopkolom (-1000 - n) of (-1) van alle kolommen.
    /// </summary>
    public void BSetColWidth(int kol, int breedte)
    {
        if (kol <= c_Kop)
        {
            Sheet.RowHeader.Columns[c_Kop - kol].Width = breedte;
        }
        else if (kol < 0)
        {
            Sheet.Columns.Default.Width = breedte;
        }
        else
        {
            Sheet.SetColumnWidth(kol, breedte);
        }
    }

    public double BGetColWidth(int kol)
    {
        if (kol <= c_Kop)
        {
            return Sheet.RowHeader.Columns[c_Kop - kol].Width;
        }
        if (kol < 0)
        {
            return Sheet.Columns.Default.Width;
        }
        return Sheet.GetColumnWidth(kol);
    }

    /// <summary>
    /// Zet de hoogte van een rij, van een kopregel (-1000 - n) of (-1) van alle rijen.
    /// </summary>
    void ZetRijHoogte(int rij, int hoogte)
    {
        if (rij <= c_Kop)
        {
            Sheet.ColumnHeader.Rows[rij - c_Kop].Height = hoogte;
        }
        else if (rij < 0)
        {
            if (hoogte >= 0)
            {
                Sheet.Rows.Default.Height = hoogte;
            }
        }
        else
        {
            Sheet.SetRowHeight(rij, hoogte);
        }
    }

    #endregion Celinhoud, afmetingen en samenvoegen

    #region Instellingen van getallen

    public void BSetDecimals(int kol, int rij, short decimals)
    {
        var celType = CelTypeVoorWijzigen<NumberBaseCellType>(kol, rij);
        if (celType != null)
        {
            celType.DecimalPlaces = decimals;
        }
    }

    /// <summary>
    /// Vaste komma: altijd alle decimalen tonen, anders alleen de nodige.
    /// </summary>
    public void BSetFixedPoint(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<NumberBaseCellType>(kol, rij);
        if (celType != null)
        {
            celType.FixedPoint = val;
        }
    }

    public void BSetTypeNegRed(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<NumberBaseCellType>(kol, rij);
        if (celType != null)
        {
            celType.NegativeRed = val;
        }
    }

    public bool BGetTypeNegRed(int kol, int rij)
    {
        return GeefCelType(kol, rij) is NumberBaseCellType celType && celType.NegativeRed;
    }

    public void BSetTypeSpin(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<NumberBaseCellType>(kol, rij);
        if (celType != null)
        {
            celType.SpinButton = val;
        }
    }

    public bool BGetTypeSpin(int kol, int rij)
    {
        return GeefCelType(kol, rij) is NumberBaseCellType celType && celType.SpinButton;
    }

    public void BSetTypeNumberDecimal(int kol, int rij, string dec)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.DecimalSeparator = dec;
        }
    }

    public string BGetTypeNumberDecimal(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as NumberCellType)?.DecimalSeparator ?? string.Empty;
    }

    public void BSetTypeNumberDecPlaces(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.DecimalPlaces = val;
        }
    }

    public int BGetTypeNumberDecPlaces(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as NumberCellType)?.DecimalPlaces ?? 0;
    }

    public void BSetTypeNumberLeadingZero(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.LeadingZero = (LeadingZero)val;
        }
    }

    public int BGetTypeNumberLeadingZero(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as NumberCellType)?.LeadingZero ?? LeadingZero.UseRegional);
    }

    public void BSetTypeNumberMax(int kol, int rij, double val)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.MaximumValue = val;
        }
    }

    public void BSetTypeNumberMin(int kol, int rij, double val)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.MinimumValue = val;
        }
    }

    /// <summary>
    /// De weergave van negatieve getallen als <see cref="NegativeFormat"/>-waarde (-1: die van
    /// Windows).
    /// </summary>
    public void BSetTypeNumberNegStyle(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.NegativeFormat = (NegativeFormat)val;
        }
    }

    public int BGetTypeNumberNegStyle(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as NumberCellType)?.NegativeFormat ?? NegativeFormat.UseRegional);
    }

    public void BSetTypeNumberShowSeparator(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.ShowSeparator = val;
        }
    }

    public bool BGetTypeNumberShowSeparator(int kol, int rij)
    {
        return GeefCelType(kol, rij) is NumberCellType celType && celType.ShowSeparator;
    }

    public void BSetTypeNumberSeparator(int kol, int rij, string val)
    {
        var celType = CelTypeVoorWijzigen<NumberCellType>(kol, rij);
        if (celType != null)
        {
            celType.Separator = val;
        }
    }

    public string BGetTypeNumberSeparator(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as NumberCellType)?.Separator ?? string.Empty;
    }

    public void BSetTypeCurrencyDecimal(int kol, int rij, string dec)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.DecimalSeparator = dec;
        }
    }

    public string BGetTypeCurrencyDecimal(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as CurrencyCellType)?.DecimalSeparator ?? string.Empty;
    }

    public void BSetTypeCurrencyDecPlaces(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.DecimalPlaces = val;
        }
    }

    public int BGetTypeCurrencyDecPlaces(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as CurrencyCellType)?.DecimalPlaces ?? 0;
    }

    /// <summary>
    /// De weergave van negatieve bedragen als <see cref="CurrencyNegativeFormat"/>-waarde (-1:
    /// die van Windows).
    /// </summary>
    public void BSetTypeCurrencyNegStyle(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.NegativeFormat = (CurrencyNegativeFormat)val;
        }
    }

    public int BGetTypeCurrencyNegStyle(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as CurrencyCellType)?.NegativeFormat ?? CurrencyNegativeFormat.UseRegional);
    }

    public void BSetTypeCurrencyPosStyle(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.PositiveFormat = (CurrencyPositiveFormat)val;
        }
    }

    public int BGetTypeCurrencyPosStyle(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as CurrencyCellType)?.PositiveFormat ?? CurrencyPositiveFormat.UseRegional);
    }

    public void BSetTypeCurrencyLeadingZero(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.LeadingZero = (LeadingZero)val;
        }
    }

    public int BGetTypeCurrencyLeadingZero(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as CurrencyCellType)?.LeadingZero ?? LeadingZero.UseRegional);
    }

    public void BSetTypeCurrencyShowSeparator(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.ShowSeparator = val;
        }
    }

    public bool BGetTypeCurrencyShowSeparator(int kol, int rij)
    {
        return GeefCelType(kol, rij) is CurrencyCellType celType && celType.ShowSeparator;
    }

    public void BSetTypeCurrencySeparator(int kol, int rij, string val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.Separator = val;
        }
    }

    public string BGetTypeCurrencySeparator(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as CurrencyCellType)?.Separator ?? string.Empty;
    }

    public void BSetTypeCurrencyShowSymbol(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.ShowCurrencySymbol = val;
        }
    }

    public bool BGetTypeCurrencyShowSymbol(int kol, int rij)
    {
        return GeefCelType(kol, rij) is CurrencyCellType celType && celType.ShowCurrencySymbol;
    }

    public void BSetTypeCurrencySymbol(int kol, int rij, string val)
    {
        var celType = CelTypeVoorWijzigen<CurrencyCellType>(kol, rij);
        if (celType != null)
        {
            celType.CurrencySymbol = val;
        }
    }

    public string BGetTypeCurrencySymbol(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as CurrencyCellType)?.CurrencySymbol ?? string.Empty;
    }

    public void BSetTypePercentDecimal(int kol, int rij, string dec)
    {
        var celType = CelTypeVoorWijzigen<PercentCellType>(kol, rij);
        if (celType != null)
        {
            celType.DecimalSeparator = dec;
        }
    }

    public string BGetTypePercentDecimal(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as PercentCellType)?.DecimalSeparator ?? string.Empty;
    }

    public void BSetTypePercentDecPlaces(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<PercentCellType>(kol, rij);
        if (celType != null)
        {
            celType.DecimalPlaces = val;
        }
    }

    public int BGetTypePercentDecPlaces(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as PercentCellType)?.DecimalPlaces ?? 0;
    }

    /// <summary>
    /// De weergave van negatieve percentages als <see cref="PercentNegativeFormat"/>-waarde (-1:
    /// die van Windows).
    /// </summary>
    public void BSetTypePercentNegStyle(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<PercentCellType>(kol, rij);
        if (celType != null)
        {
            celType.NegativeFormat = (PercentNegativeFormat)val;
        }
    }

    public int BGetTypePercentNegStyle(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as PercentCellType)?.NegativeFormat ?? PercentNegativeFormat.UseRegional);
    }

    public void BSetTypePercentLeadingZero(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<PercentCellType>(kol, rij);
        if (celType != null)
        {
            celType.LeadingZero = (LeadingZero)val;
        }
    }

    public int BGetTypePercentLeadingZero(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as PercentCellType)?.LeadingZero ?? LeadingZero.UseRegional);
    }

    #endregion Instellingen van getallen

    #region Instellingen van datums, teksten, maskers en keuzelijsten

    /// <summary>
    /// De datumweergave als <see cref="DateTimeFormat"/>-waarde.
    /// </summary>
    public void BSetTypeDateFormat(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<DateTimeCellType>(kol, rij);
        if (celType != null)
        {
            celType.DateTimeFormat = (DateTimeFormat)val;
        }
    }

    public int BGetTypeDateFormat(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as DateTimeCellType)?.DateTimeFormat ?? DateTimeFormat.ShortDate);
    }

    public void BSetTypeDateUserDefined(int kol, int rij, string val)
    {
        var celType = CelTypeVoorWijzigen<DateTimeCellType>(kol, rij);
        if (celType != null)
        {
            celType.UserDefinedFormat = val;
        }
    }

    public string BGetTypeDateUserDefined(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as DateTimeCellType)?.UserDefinedFormat ?? string.Empty;
    }

    public void BSetTypeDateSeparator(int kol, int rij, string val)
    {
        var celType = CelTypeVoorWijzigen<DateTimeCellType>(kol, rij);
        if (celType != null)
        {
            celType.DateSeparator = val;
        }
    }

    public string BGetTypeDateSeparator(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as DateTimeCellType)?.DateSeparator ?? string.Empty;
    }

    /// <summary>
    /// Hoofd- of kleine letters als <see cref="CharacterCasing"/>-waarde.
    /// </summary>
    public void BSetTypeEditCharCase(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<TextCellType>(kol, rij);
        if (celType != null)
        {
            celType.CharacterCasing = (CharacterCasing)val;
        }
    }

    public int BGetTypeEditCharCase(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as TextCellType)?.CharacterCasing ?? CharacterCasing.Normal);
    }

    public void BSetTypeEditMultiLine(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<TextCellType>(kol, rij);
        if (celType != null)
        {
            celType.Multiline = val;
        }
    }

    public bool BGetTypeEditMultiLine(int kol, int rij)
    {
        return GeefCelType(kol, rij) is TextCellType celType && celType.Multiline;
    }

    public void BSetTypeTextWordWrap(int kol, int rij, bool val)
    {
        var celType = CelTypeVoorWijzigen<TextCellType>(kol, rij);
        if (celType != null)
        {
            celType.WordWrap = val;
        }
    }

    public bool BGetTypeTextWordWrap(int kol, int rij)
    {
        return GeefCelType(kol, rij) is TextCellType celType && celType.WordWrap;
    }

    public void BSetTypeMaxEditLen(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<TextCellType>(kol, rij);
        if (celType != null)
        {
            celType.MaxLength = val;
        }
    }

    public int BGetTypeMaxEditLen(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as TextCellType)?.MaxLength ?? 0;
    }

    /// <summary>
    /// De schrijfrichting als <see cref="TextOrientation"/>-waarde.
    /// </summary>
    public void BSetTypeTextOrient(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<TextCellType>(kol, rij);
        if (celType != null)
        {
            celType.TextOrientation = (TextOrientation)val;
        }
    }

    /// <summary>
    /// De schrijfrichting van een kopregelcel; een cel zonder tekstcelltype krijgt er een.
    /// </summary>
    public void BSetTypeTextOrientKop(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<TextCellType>(kol, rij);
        if (celType == null)
        {
            celType = (TextCellType)MaakCellType(ECellType.Text)!;
            ZetCelType(kol, rij, celType);
        }
        celType.TextOrientation = (TextOrientation)val;
    }

    public int BGetTypeTextOrient(int kol, int rij)
    {
        return (int)((GeefCelType(kol, rij) as TextCellType)?.TextOrientation ?? TextOrientation.TextHorizontal);
    }

    /// <summary>
    /// Hoe tekst die niet past wordt afgekapt (bijvoorbeeld met een beletselteken).
    /// </summary>
    public void BSetTypeEllipses(int kol, int rij, StringTrimming val)
    {
        var celType = CelTypeVoorWijzigen<BaseCellType>(kol, rij);
        if (celType != null)
        {
            celType.StringTrim = val;
        }
    }

    public StringTrimming BGetTypeEllipses(int kol, int rij)
    {
        return (GeefCelType(kol, rij) as BaseCellType)?.StringTrim ?? StringTrimming.None;
    }

    public void BSetTypePicMask(int kol, int rij, string val)
    {
        var celType = CelTypeVoorWijzigen<MaskCellType>(kol, rij);
        if (celType is BEditMaskCellType brinkMasker)
        {
            brinkMasker._EditMasker = val;
            brinkMasker._ToonMasker = val;
        }
        else if (celType != null)
        {
            celType.Mask = val;
        }
    }

    public string BGetTypePicMask(int kol, int rij)
    {
        return GeefCelType(kol, rij) switch
        {
            BEditMaskCellType brinkMasker => brinkMasker._EditMasker ?? string.Empty,
            MaskCellType masker => masker.Mask,
            _ => string.Empty
        };
    }

    /// <summary>
    /// Kiest in een keuzelijstcel de regel met de gegeven tekst.
    /// </summary>
    public void BSetCellTypeCombo(int kol, int rij, string text)
    {
        if (GeefCelType(kol, rij) is ComboBoxCellType && Onderdeel(kol, rij) is Cell cel)
        {
            cel.Value = text;
        }
    }

    public void BSetTypeComboBoxList(int kol, int rij, string[] val)
    {
        var celType = CelTypeVoorWijzigen<ComboBoxCellType>(kol, rij);
        if (celType != null)
        {
            celType.Items = val;
        }
    }

    /// <summary>
    /// De breedte van de openklaplijst: 0 die van de cel, -1 die van de breedste regel.
    /// </summary>
    public void BSetTypeComboBoxWidth(int kol, int rij, int val)
    {
        var celType = CelTypeVoorWijzigen<ComboBoxCellType>(kol, rij);
        if (celType != null)
        {
            celType.ListWidth = val;
        }
    }

    /// <summary>
    /// Kiest in een keuzelijstcel de regel met het gegeven nummer; -1 maakt de cel leeg.
    /// </summary>
    public void BSetTypeComboBoxCurSel(int kol, int rij, short val)
    {
        if (GeefCelType(kol, rij) is ComboBoxCellType celType && Onderdeel(kol, rij) is Cell cel)
        {
            cel.Value = val >= 0 && val < celType.Items.Length ? celType.Items[val] : null;
        }
    }

    /// <summary>
    /// Het nummer van de gekozen regel van een keuzelijstcel; -1 zonder keuze.
    /// </summary>
    public int BGetTypeComboBoxCurSel(int kol, int rij)
    {
        if (GeefCelType(kol, rij) is ComboBoxCellType celType && Onderdeel(kol, rij) is Cell cel)
        {
            return Array.IndexOf(celType.Items, cel.Value as string);
        }
        return -1;
    }

    /// <summary>
    /// De gekozen tekst van een keuzelijstcel.
    /// </summary>
    public string BGetTypeComboBoxSelectie(int kol, int rij)
    {
        if (GeefCelType(kol, rij) is ComboBoxCellType && Onderdeel(kol, rij) is Cell cel)
        {
            return cel.Value as string ?? string.Empty;
        }
        return string.Empty;
    }

    /// <summary>
    /// De regels van een keuzelijstcel, gescheiden door tabs.
    /// </summary>
    public string BGetTypeComboBoxString(int kol, int rij)
    {
        return GeefCelType(kol, rij) is ComboBoxCellType celType ? string.Join("\t", celType.Items) : string.Empty;
    }

    #endregion Instellingen van datums, teksten, maskers en keuzelijsten

    #region Gridegenschappen

    static int Geheel(BToegepasteGridEigenschap tge) => Convert.ToInt32(tge._WaardeObject);

    static double Getal(BToegepasteGridEigenschap tge) => Convert.ToDouble(tge._WaardeObject);

    static bool Waar(BToegepasteGridEigenschap tge) => tge._WaardeObject is bool b ? b : Convert.ToInt32(tge._WaardeObject) != 0;

    static string Tekst(BToegepasteGridEigenschap tge) => Convert.ToString(tge._WaardeObject) ?? string.Empty;

    static Color Kleur(BToegepasteGridEigenschap tge) => tge._WaardeObject is Color kleur ? kleur : Color.Empty;

    /// <summary>
    /// Past het lettertype van de sectie aan, uitgaande van het lettertype dat er nu geldt.
    /// </summary>
    void WijzigFont(int kol, int rij, Func<Font, Font> wijziging)
    {
        Font huidig = BGetFont(kol, rij) ?? BGetFont(-1, -1) ?? m_Spread.Font;
        BSetFont(kol, rij, wijziging(huidig));
    }

    static Font MetStijl(Font font, FontStyle stijl, bool aan)
    {
        return new Font(font, aan ? font.Style | stijl : font.Style & ~stijl);
    }

    /// <summary>
    /// Voegt de cellen van een rij samen vanaf de uitsmeerbare kolom van haar rijsoort (of vanaf
    /// kol), over breedte kolommen; 0 of een te grote breedte loopt door tot de laatste kolom.
    /// </summary>
    void SpanToepassen(int kol, int rij, int breedte)
    {
        if (rij < 0)
        {
            return;
        }
        if (kol < 0)
        {
            BTabelOpmaak? opmaak = m_Grid._Opmaak;
            if (opmaak == null || m_Grid._Tabel is not IBijzondereTabel tabel)
            {
                return;
            }
            BOpmaakRijSoort? rijSoort = opmaak.GeefRijSoort(m_Grid._Tabel.RijSoort(rij));
            int tabelKolom = tabel.BijzondereKolom("uitsmeerbaar", rijSoort);
            kol = tabelKolom >= 0 ? opmaak.GeefKolomIndex(tabelKolom) : -1;
            if (kol < 0)
            {
                return;
            }
        }
        int max = Sheet.ColumnCount - kol;
        if (breedte <= 0 || breedte > max)
        {
            breedte = max;
        }
        if (breedte > 0)
        {
            BAddCellSpan(kol, rij, breedte, 1);
        }
    }

    /// <summary>
    /// Past een gridegenschap toe op de sectie (kol, rij). Eigenschappen die niets aan de
    /// weergave op het scherm veranderen (afdrukken, opslaan, rekenen) worden overgeslagen.
    /// </summary>
    public void GridEigenschapToepassen(BToegepasteGridEigenschap tge, int kol, int rij)
    {
        switch (tge._Id)
        {
            // Tabel
            case EgsID.KolomkoppenTonen:
                Sheet.ColumnHeaderVisible = Waar(tge);
                break;
            case EgsID.RijkoppenTonen:
                Sheet.RowHeaderVisible = Waar(tge);
                break;
            case EgsID.AantalVasteKolommen:
                Sheet.FrozenColumnCount = Geheel(tge);
                break;
            case EgsID.AantalVasteRijen:
                Sheet.FrozenRowCount = Geheel(tge);
                break;
            case EgsID.AantalRijkopKolommen:
                Sheet.RowHeaderColumnCount = Geheel(tge);
                break;
            case EgsID.Sjabloon_AantalKopregelsInOpmaak:
                Sheet.ColumnHeaderRowCount = Geheel(tge);
                break;
            case EgsID.Grid_AllowCellOverflow:
                m_Spread.AllowCellOverflow = Waar(tge);
                break;
            case EgsID.Grid_AllowEditOverflow:
                m_Spread.AllowEditOverflow = Waar(tge);
                break;
            case EgsID.Grid_SelBackColor:
                BSetSelBackColor(Kleur(tge));
                break;
            case EgsID.Grid_SelForeColor:
                BSetSelForeColor(Kleur(tge));
                break;
            case EgsID.LockBackColor:
                BSetLockBackColor(Kleur(tge));
                break;
            case EgsID.LockForeColor:
                BSetLockForeColor(Kleur(tge));
                break;
            case EgsID.GridColor:
                BSetGridColor(kol, rij, Kleur(tge));
                break;
            case EgsID.GridHorizontaal:
                BSetGridShowHoriz(kol, rij, Waar(tge));
                break;
            case EgsID.GridVerticaal:
                BSetGridShowVert(kol, rij, Waar(tge));
                break;
            case EgsID.NotitieStijl:
                if (Onderdeel(kol, rij) is StyleInfo stijl)
                {
                    stijl.NoteStyle = (NoteStyle)Geheel(tge);
                }
                break;

            // Afmetingen, zichtbaarheid en samenvoegen
            case EgsID.BreedteVanKolom:
                BSetColWidth(kol, Geheel(tge));
                break;
            case EgsID.Opmaak_RijHoogte:
                ZetRijHoogte(rij, Geheel(tge));
                break;
            case EgsID.Misc_Verbergen:
                if (Onderdeel(kol, rij) is AxisItem lijn)
                {
                    lijn.Visible = !Waar(tge);
                }
                break;
            case EgsID.TGE_Brink_Cel_Span:
                SpanToepassen(kol, rij, Geheel(tge));
                break;

            // Teksten van kopregels
            case EgsID.KopRegel1Tekst:
            case EgsID.Kopregelschermtitel:
                if (GeefSectie(kol, rij) == ESectie.KolKopCel)
                {
                    string tekst = Tekst(tge);
                    m_KolomkoptekstAanpassen?.Invoke(ref tekst);
                    BSetText(kol, rij, tekst);
                }
                break;

            // Stijl
            case EgsID.KleurRegelBackgroundKolom:
                BSetBackColor(kol, rij, Kleur(tge));
                break;
            case EgsID.KleurRegelForegroundKolom:
                BSetForeColor(kol, rij, Kleur(tge));
                break;
            case EgsID.EGS_Cel_Alleen_Lezen:
                BSetLock(kol, rij, Waar(tge));
                break;
            case EgsID.CelTekst_TekstUitlijningH:
                BSetTypeHAlign(kol, rij, (ETypeHAlign)Geheel(tge));
                break;
            case EgsID.CelTekst_TekstUitlijningV:
                BSetTypeVAlign(kol, rij, (ETypeVAlign)Geheel(tge));
                break;
            case EgsID.FontBold:
                WijzigFont(kol, rij, f => MetStijl(f, FontStyle.Bold, Waar(tge)));
                break;
            case EgsID.FontItalic:
                WijzigFont(kol, rij, f => MetStijl(f, FontStyle.Italic, Waar(tge)));
                break;
            case EgsID.FontUnderline:
                WijzigFont(kol, rij, f => MetStijl(f, FontStyle.Underline, Waar(tge)));
                break;
            case EgsID.FontStrikeout:
                WijzigFont(kol, rij, f => MetStijl(f, FontStyle.Strikeout, Waar(tge)));
                break;
            case EgsID.FontNaam:
                if (Tekst(tge).Length > 0)
                {
                    WijzigFont(kol, rij, f => new Font(Tekst(tge), f.Size, f.Style));
                }
                break;
            case EgsID.FontSize:
            case EgsID.FontGrootte:
                if (Getal(tge) > 0)
                {
                    WijzigFont(kol, rij, f => new Font(f.FontFamily, (float)Getal(tge), f.Style));
                }
                break;

            // Celtype
            case EgsID.G_DOUBLE_AANTALDECIMALEN:
            case EgsID.EgsCellTypeDecimalCount:
            case EgsID.G_NUMBER_AANTALDECIMALEN:
            case EgsID.G_PERCENTAGE_AANTALDECIMALEN:
                BSetDecimals(kol, rij, (short)Geheel(tge));
                break;
            case EgsID.EgsCellTypeMaxDecimals:
                switch (CelTypeVoorWijzigen<NumberBaseCellType>(kol, rij))
                {
                    case BEditNumberCellType getal: getal._MaxDecimalPlaces = Geheel(tge); break;
                    case BEditCurrencyCellType bedrag: bedrag._MaxDecimalPlaces = Geheel(tge); break;
                    case BEditPercentCellType percentage: percentage._MaxDecimalPlaces = Geheel(tge); break;
                }
                break;
            case EgsID.GetalMaximum:
            case EgsID.NumberMaximum:
            case EgsID.CurrencyMaximum:
            case EgsID.PercentMaximum:
                ZetGrens(kol, rij, Getal(tge), true);
                break;
            case EgsID.GetalMinimum:
            case EgsID.NumberMinimum:
            case EgsID.CurrencyMinimum:
            case EgsID.PercentMinimum:
                ZetGrens(kol, rij, Getal(tge), false);
                break;
            case EgsID.KleurNegatiefRood:
                BSetTypeNegRed(kol, rij, Waar(tge));
                break;
            case EgsID.TypeCurrencyNegativeStyle:
                BSetTypeCurrencyNegStyle(kol, rij, Geheel(tge));
                break;
            case EgsID.TypeCurrencyPositiveStyle:
                BSetTypeCurrencyPosStyle(kol, rij, Geheel(tge));
                break;
            case EgsID.EgsCurrencyTypeUseGroupeSep:
                BSetTypeCurrencyShowSeparator(kol, rij, Waar(tge));
                break;
            case EgsID.EgsCurrencyTypeUseCurrSymbol:
                BSetTypeCurrencyShowSymbol(kol, rij, Waar(tge));
                break;
            case EgsID.EgsCurrencyTypeCurrSymbol:
                BSetTypeCurrencySymbol(kol, rij, Tekst(tge));
                break;
            case EgsID.EgsCurrencyTypeLeading0:
                BSetTypeCurrencyLeadingZero(kol, rij, Geheel(tge));
                break;
            case EgsID.EgsNrNegStyle:
                BSetTypeNumberNegStyle(kol, rij, Geheel(tge));
                break;
            case EgsID.EgsNrUseGroupeSep:
                BSetTypeNumberShowSeparator(kol, rij, Waar(tge));
                break;
            case EgsID.EgsNrLeading0:
                BSetTypeNumberLeadingZero(kol, rij, Geheel(tge));
                break;
            case EgsID.EgsPercentTypeBrinkNegStyle:
                BSetTypePercentNegStyle(kol, rij, Geheel(tge));
                break;
            case EgsID.EgsPercentTypeLeading0:
                BSetTypePercentLeadingZero(kol, rij, Geheel(tge));
                break;
            case EgsID.TypeDateFormat:
                BSetTypeDateFormat(kol, rij, Geheel(tge));
                break;
            case EgsID.TypeDateUserDefined:
                BSetTypeDateUserDefined(kol, rij, Tekst(tge));
                break;
            case EgsID.TypeDateSeparator:
                BSetTypeDateSeparator(kol, rij, Tekst(tge));
                break;
            case EgsID.KarakterWeergave:
            case EgsID.TekstKarakterWeergave:
                BSetTypeEditCharCase(kol, rij, Geheel(tge));
                break;
            case EgsID.TypeMaxEditLen:
                BSetTypeMaxEditLen(kol, rij, Geheel(tge));
                break;
            case EgsID.TypeEditMultiLine:
                BSetTypeEditMultiLine(kol, rij, Waar(tge));
                break;
            case EgsID.TypeTextWordWrap:
                BSetTypeTextWordWrap(kol, rij, Waar(tge));
                break;
            case EgsID.TekstOrientatie:
                BSetTypeTextOrient(kol, rij, Geheel(tge));
                break;
            case EgsID.KolomTrimming:
                BSetTypeEllipses(kol, rij, (StringTrimming)Geheel(tge));
                break;
            case EgsID.TypePicMask:
                BSetTypePicMask(kol, rij, Tekst(tge));
                break;
        }
    }

    /// <summary>
    /// Zet het grootste (maximum) of kleinste getal dat in de sectie ingevoerd kan worden.
    /// </summary>
    void ZetGrens(int kol, int rij, double waarde, bool maximum)
    {
        switch (CelTypeVoorWijzigen<NumberBaseCellType>(kol, rij))
        {
            case CurrencyCellType bedrag:
                if (maximum)
                {
                    bedrag.MaximumValue = (decimal)waarde;
                }
                else
                {
                    bedrag.MinimumValue = (decimal)waarde;
                }
                break;
            case NumberBaseCellType getal:
                if (maximum)
                {
                    getal.MaximumValue = waarde;
                }
                else
                {
                    getal.MinimumValue = waarde;
                }
                break;
        }
    }

    /// <summary>
    /// Trekt een gridegenschap in: de sectie krijgt weer wat zonder die eigenschap geldt.
    /// </summary>
    public void GridEigenschapIntrekken(BToegepasteGridEigenschap tge, int kol, int rij)
    {
        switch (tge._Id)
        {
            case EgsID.KleurRegelBackgroundKolom:
                BSetBackColor(kol, rij, Color.Empty);
                break;
            case EgsID.KleurRegelForegroundKolom:
                BSetForeColor(kol, rij, Color.Empty);
                break;
            case EgsID.FontBold:
            case EgsID.FontItalic:
            case EgsID.FontUnderline:
            case EgsID.FontStrikeout:
            case EgsID.FontNaam:
            case EgsID.FontSize:
            case EgsID.FontGrootte:
                BSetFont(kol, rij, null);
                break;
            case EgsID.EGS_Cel_Alleen_Lezen:
                switch (Onderdeel(kol, rij))
                {
                    case Cell cel: cel.ResetLocked(); break;
                    case AxisItem rijOfKolom: rijOfKolom.ResetLocked(); break;
                    case StyleInfo stijl: stijl.ResetLocked(); break;
                }
                break;
            case EgsID.CelTekst_TekstUitlijningH:
                BSetTypeHAlign(kol, rij, ETypeHAlign.General);
                break;
            case EgsID.CelTekst_TekstUitlijningV:
                BSetTypeVAlign(kol, rij, ETypeVAlign.General);
                break;
            case EgsID.Opmaak_RijHoogte:
                ZetRijHoogte(rij, -1);
                break;
            case EgsID.Misc_Verbergen:
                if (Onderdeel(kol, rij) is AxisItem lijn)
                {
                    lijn.Visible = true;
                }
                break;
            case EgsID.TGE_Brink_Cel_Span:
                if (rij >= 0)
                {
                    for (int k = 0; k < Sheet.ColumnCount; k++)
                    {
                        if (Sheet.GetSpanCell(rij, k) is CellRange span && span.Row == rij && span.Column == k)
                        {
                            Sheet.Cells[rij, k].ColumnSpan = 1;
                            Sheet.Cells[rij, k].RowSpan = 1;
                        }
                    }
                }
                break;
            case EgsID.TekstOrientatie:
                if (EigenCelType(kol, rij) is TextCellType tekst)
                {
                    tekst.TextOrientation = TextOrientation.TextHorizontal;
                }
                break;
            case EgsID.KolomTrimming:
                if (EigenCelType(kol, rij) is BaseCellType celType)
                {
                    celType.StringTrim = StringTrimming.None;
                }
                break;
            case EgsID.Grid_SelBackColor:
                BSetSelBackColor(Color.Empty);
                break;
            case EgsID.Grid_SelForeColor:
                BSetSelForeColor(Color.Empty);
                break;
            case EgsID.LockBackColor:
                BSetLockBackColor(Color.Empty);
                break;
            case EgsID.LockForeColor:
                BSetLockForeColor(Color.Empty);
                break;
            case EgsID.GridColor:
                BSetGridColor(kol, rij, Color.Empty);
                break;
            case EgsID.GridHorizontaal:
                BSetGridShowHoriz(kol, rij, true);
                break;
            case EgsID.GridVerticaal:
                BSetGridShowVert(kol, rij, true);
                break;
            case EgsID.G_DOUBLE_AANTALDECIMALEN:
            case EgsID.EgsCellTypeDecimalCount:
            case EgsID.G_NUMBER_AANTALDECIMALEN:
            case EgsID.G_PERCENTAGE_AANTALDECIMALEN:
            case EgsID.EgsCellTypeMaxDecimals:
            case EgsID.GetalMaximum:
            case EgsID.NumberMaximum:
            case EgsID.CurrencyMaximum:
            case EgsID.PercentMaximum:
            case EgsID.GetalMinimum:
            case EgsID.NumberMinimum:
            case EgsID.CurrencyMinimum:
            case EgsID.PercentMinimum:
            case EgsID.KleurNegatiefRood:
            case EgsID.TypeCurrencyNegativeStyle:
            case EgsID.TypeCurrencyPositiveStyle:
            case EgsID.EgsCurrencyTypeUseGroupeSep:
            case EgsID.EgsCurrencyTypeUseCurrSymbol:
            case EgsID.EgsCurrencyTypeCurrSymbol:
            case EgsID.EgsCurrencyTypeLeading0:
            case EgsID.EgsNrNegStyle:
            case EgsID.EgsNrUseGroupeSep:
            case EgsID.EgsNrLeading0:
            case EgsID.EgsPercentTypeBrinkNegStyle:
            case EgsID.EgsPercentTypeLeading0:
            case EgsID.TypeDateFormat:
            case EgsID.TypeDateUserDefined:
            case EgsID.TypeDateSeparator:
            case EgsID.KarakterWeergave:
            case EgsID.TekstKarakterWeergave:
            case EgsID.TypeMaxEditLen:
            case EgsID.TypeEditMultiLine:
            case EgsID.TypeTextWordWrap:
            case EgsID.TypePicMask:
                // Een instelling van het celtype: een cel of rij laat haar eigen celtype (de kopie
                // waarop de instelling stond) los, zodat dat van haar ouders weer geldt.
                if (GeefSectie(kol, rij) is ESectie.Cel or ESectie.Rij)
                {
                    ZetCelType(kol, rij, null);
                }
                break;
        }
    }

    #endregion Gridegenschappen
}
