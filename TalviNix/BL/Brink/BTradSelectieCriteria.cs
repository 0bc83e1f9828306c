namespace TalviNix.BL.Brink;

using TalviNix.Interfaces;

/// <summary>
/// The selection criteria of the budget: besides the conditions on the columns, whether the
/// selection takes in the levels (elements) above the lines found and the underlying lines
/// (cost items) below them.
/// </summary>
public class BTradSelectieCriteria : BSelectieCriteria
{
    public BTradSelectieCriteria(BBegrotingTabel begrotingTabel)
        : base(begrotingTabel)
    {
        _BegrotingTabel = begrotingTabel;
    }

    /// <summary>The budget table the selection is made in (null without one).</summary>
    public BBegrotingTabel? _BegrotingTabel { get; }

    /// <summary>True when the elements above a selected line are selected too.</summary>
    public bool _InclNiveau { get; set; }

    /// <summary>True when the lines under a selected element are selected too.</summary>
    public bool _InclOnderbouwing { get; set; }

    /// <summary>The options as a saved selection holds them (InclNiv, InclOnderb: "true" or "false").</summary>
    public override bool LeesItem(string naam, string waarde)
    {
        switch (naam)
        {
            case "InclNiv":
                _InclNiveau = waarde == "true";
                return true;
            case "InclOnderb":
                _InclOnderbouwing = waarde == "true";
                return true;
            default:
                return base.LeesItem(naam, waarde);
        }
    }

    /// <summary>
    /// The rows found, with the elements above them (_InclNiveau) and the lines under the elements
    /// found (_InclOnderbouwing).
    /// </summary>
    protected override BSelectie Uitbreiden(BSelectie gevonden)
    {
        if (_BegrotingTabel != null && (_InclNiveau || _InclOnderbouwing))
        {
            IStructuur stu = _BegrotingTabel._Stu;
            foreach (int rij in gevonden.GeefIndexen().ToList())
            {
                int stuIndex = _BegrotingTabel.StuIndex(rij);
                if (_InclNiveau)
                {
                    for (int ouder = stu.ZoekParent(stuIndex); ouder > 0; ouder = stu.ZoekParent(ouder))
                    {
                        gevonden.Toevoegen(_BegrotingTabel.RijIndex(ouder));
                    }
                }

                if (_InclOnderbouwing && _BegrotingTabel.RijSoort(rij) == 'E')
                {
                    int einde = stu.EindeElement(stuIndex);
                    for (int onder = stuIndex + 1; onder < einde; onder++)
                    {
                        gevonden.Toevoegen(_BegrotingTabel.RijIndex(onder));
                    }
                }
            }
        }

        return gevonden;
    }
}
