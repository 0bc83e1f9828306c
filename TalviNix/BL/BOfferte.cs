using System;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>A quote received for a project part: date, supplier name, remark and total.</summary>
public class BOfferte : BBewaarItem
{
    public BOfferte(int oftid, DateTime datum, string naam, string opmerking, int ondid, double totaal)
    {
        _Oftid = oftid;
        _DatumTijd = datum;
        _Naam = naam ?? string.Empty;
        _Opmerking = opmerking ?? string.Empty;
        _Ondid = ondid;
        _Totaal = totaal;
    }

    public int _Oftid { get; set; }

    public DateTime _DatumTijd { get; set; }

    /// <summary>The date as stored (yyyy-MM-dd HH:mm:ss); a date set as text (as the properties dialog gives it) is read in the current culture.</summary>
    public string _Datum
    {
        get => _DatumTijd.ToString("yyyy-MM-dd HH:mm:ss");
        set
        {
            if (DateTime.TryParse(value, out DateTime datum)) _DatumTijd = datum;
        }
    }

    public string _Naam { get; set; }

    public string _Opmerking { get; set; }

    public int _Ondid { get; set; }

    public double _Totaal { get; set; }

    /// <summary>Set on the lowest quote of its part.</summary>
    public bool _Laagste { get; set; }
}
