namespace TalviNix.BL;

/// <summary>
/// A line of the tail sheet (begrotingblad) of an estimate: a kind (EFunctieSoort), description,
/// code, print status and, for the kinds that carry them, a value per cost kind and an hourly
/// surcharge and wage.
/// </summary>
public abstract class BBegrotingBladFunctie
{
    public enum EFunctieSoort
    {
        Commentaar,
        Ehp,
        Vbd,
        Top,
        TopRaw,
        Oop,
        TotaalLijn,
        TotaalCategorie,
        SomCategorie,
        Vzp,
        GrondslagBtwGeen,
        GrondslagBtwHoog,
        GrondslagBtwLaag,
        OpslagBtwHoog,
        OpslagBtwLaag,
        TotaalBtw,
        MeetstaatResultaat
    }

    public abstract EFunctieSoort _FunctieSoort { get; }

    public string _Oms { get; set; } = string.Empty;

    public string _CclCde { get; set; } = string.Empty;

    public ERegelStatus _Regelstatus { get; set; }

    public bool _NieuwePagina { get; set; }

    public int _MstKid { get; set; }

    /// <summary>Whether this kind of line carries an hourly surcharge and wage.</summary>
    public virtual bool _KanUrenOpslag => false;

    public double _Uurloon { get; set; }

    public double _UrenOpslag { get; set; }

    /// <summary>Quantity of the line (unit-price lines: the quantity the total is divided by).</summary>
    public double _Hvh { get; set; }

    /// <summary>Unit of the quantity.</summary>
    public string _Enh { get; set; } = string.Empty;

    /// <summary>The quantity as text with its unit.</summary>
    public string _Stk => _Enh.Length == 0 ? _Hvh.ToString("0.##") : _Hvh.ToString("0.##") + " " + _Enh;

    /// <summary>A copy of the line (for undo); kinds with value sets copy those as well.</summary>
    public virtual BBegrotingBladFunctie Kopie() => (BBegrotingBladFunctie)MemberwiseClone();

    /// <summary>Value of a cost kind; nul tells that it is zero (and need not be stored).</summary>
    public virtual double GeefKst(EKst kst, out bool nul)
    {
        nul = true;
        return 0.0;
    }

    /// <summary>
    /// What this line adds to the tail of the estimate for a cost kind, given the net amounts of
    /// the estimate and the tail so far.
    /// </summary>
    public virtual double GeefStaartBijdrage(EKst kst, BXtoKst netto, double staartTotNuToe) => 0.0;
}
