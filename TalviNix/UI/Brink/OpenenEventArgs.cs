/*
 * Carries data for an open request, built either from a file name with a standard-template flag or
 * from a search term. Whichever constructor is used, the other fields keep their defaults: null
 * strings and false.
 */
namespace TalviNix.UI.Brink;

public class OpenenEventArgs : System.EventArgs
{
    private readonly string bestandsnaam;
    private readonly string zoekterm;
    private readonly bool standaardSjabloon;
    
    public OpenenEventArgs(string bestandsnaam, bool standaardSjabloon)
    {
        this.bestandsnaam = bestandsnaam;
        this.standaardSjabloon = standaardSjabloon;
    }

    /// <summary>
    /// With this constructor Bestandsnaam is null and StandaardSjabloon is false.
    /// </summary>
    public OpenenEventArgs(string zoekterm)
    {
        this.zoekterm = zoekterm;
    }

    public string Bestandsnaam { get { return bestandsnaam; } }
    public bool   StandaardSjabloon { get { return standaardSjabloon; } }
    public string Zoekterm { get { return zoekterm; } }
    
}
