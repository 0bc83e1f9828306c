using System.Globalization;

namespace TalviNix.BL;

/// <summary>
/// A row of the tail sheet as a table (BBgrBladTabel): a line of the tail (BBgrBladFunctieRegel)
/// or the row of an estimate item that has a section of its own (BBgrBladPostRegel). Besides what
/// the row holds it carries what the last calculation gave it: its amount per cost kind, the
/// running total of its section and the running grand total.
/// </summary>
public abstract class BBgrBladRegel
{
    public enum EBbdRegelSoort
    {
        /// <summary>A line of the tail sheet.</summary>
        Functie,

        /// <summary>The row of an estimate item with its own tail section.</summary>
        Posteneigen
    }

    /// <summary>The columns of the tail-sheet table (the column number is the value).</summary>
    public enum EBbdGegeven
    {
        /// <summary>Print status (ERegelStatus) of the line.</summary>
        RegelStatus = 0,

        /// <summary>Control code of the row kind (one character, see BBgrBladFunctieRegel.GeefRijSoort).</summary>
        RijSoort = 1,

        /// <summary>Link with a measurement sheet: 0 none, 1 linked, 2 link broken off.</summary>
        BestekKoppeling = 2,
        BbdRegelNr = 3,
        Omschrijving = 4,
        BbdRamingscode = 5,
        Hoeveelheid = 6,
        Eenheid = 7,
        Eenheidsprijs = 8,

        /// <summary>Cost-kind columns: the percentage of a surcharge, the amount of a fixed amount, the net amount of an estimate item.</summary>
        Arbeid = 9,
        Materiaal = 10,
        Materieel = 11,
        Onderaanneming = 12,
        UrenOpslag = 13,
        Uurloon = 14,

        /// <summary>The amount of the row over all cost kinds.</summary>
        Bedrag = 15,

        /// <summary>Running total of the section at the row.</summary>
        Sectie = 16,

        /// <summary>Running grand total at the row.</summary>
        Totaal = 17,
        Verzamelpost = 18,

        // Columns of the long-term maintenance print; the tail sheet has no values for them.
        PerUnieVoorgaandeJaren = 19,
        PerUnieHuidigeJaar = 20,
        PerUnieFutureJaren = 21,
        PerUnieWijziging = 22,
        PerUnieTotaal = 23,
        OmschCumulatief = 24,
        ContEnhPrsCumulatief = 25,
        ContEnhPrs = 26
    }

    /// <summary>The number of columns.</summary>
    public const int c_AantalGegevens = (int)EBbdGegeven.ContEnhPrs + 1;

    protected BBgrBladRegel(int sectieId)
    {
        _SectieId = sectieId;
    }

    public abstract EBbdRegelSoort _RegelSoort { get; }

    /// <summary>The tail line of the row; null for an estimate item.</summary>
    public virtual BBegrotingBladFunctie? _Functie => null;

    public int _SectieId { get; }

    /// <summary>The amount of the row per cost kind (Totaal: over all kinds), from the last calculation.</summary>
    public BDblKst _Bedragen { get; } = new();

    public double _SectieTotaal { get; internal set; }

    public double _TotaalGeneraal { get; internal set; }

    /// <summary>The row number shown (1, 2, ... over the table).</summary>
    public int _RegelNr { get; internal set; }

    /// <summary>The control character of the row kind.</summary>
    public abstract char RijSoort();

    public virtual string GeefString(EBbdGegeven gegeven)
    {
        double d = GeefDouble(gegeven, out bool geenWaarde);
        if (gegeven == EBbdGegeven.RijSoort) return RijSoort().ToString();
        return geenWaarde ? string.Empty : d.ToString("0.##", CultureInfo.CurrentCulture);
    }

    public virtual double GeefDouble(EBbdGegeven gegeven, out bool geenWaarde)
    {
        geenWaarde = false;
        switch (gegeven)
        {
            case EBbdGegeven.BbdRegelNr: return _RegelNr;
            case EBbdGegeven.Bedrag: return _Bedragen[EKst.Totaal];
            case EBbdGegeven.Sectie: return _SectieTotaal;
            case EBbdGegeven.Totaal: return _TotaalGeneraal;
            default:
                geenWaarde = true;
                return 0.0;
        }
    }

    /// <summary>The cost kind of a cost-kind column; false for the other columns.</summary>
    public static bool IsKostensoortKolom(EBbdGegeven gegeven, out EKst kst)
    {
        kst = gegeven switch
        {
            EBbdGegeven.Arbeid => EKst.Arbeid,
            EBbdGegeven.Materiaal => EKst.Materiaal,
            EBbdGegeven.Materieel => EKst.Materieel,
            EBbdGegeven.Onderaanneming => EKst.Onderaanneming,
            _ => EKst.Totaal
        };
        return kst != EKst.Totaal;
    }
}
