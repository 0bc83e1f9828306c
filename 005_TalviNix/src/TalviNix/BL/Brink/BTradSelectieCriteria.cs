namespace TalviNix.BL.Brink;

/// <summary>
/// The selection criteria of the budget: besides the conditions on the columns, whether the
/// selection takes in the levels (elements) above the lines found and the underlying lines
/// (cost items) below them.
/// </summary>
public class BTradSelectieCriteria
{
    public BTradSelectieCriteria(BBegrotingTabel begrotingTabel)
    {
        _BegrotingTabel = begrotingTabel;
    }

    /// <summary>The budget table the selection is made in (null without one).</summary>
    public BBegrotingTabel? _BegrotingTabel { get; }

    /// <summary>True when the elements above a selected line are selected too.</summary>
    public bool _InclNiveau { get; set; }

    /// <summary>True when the lines under a selected element are selected too.</summary>
    public bool _InclOnderbouwing { get; set; }
}
