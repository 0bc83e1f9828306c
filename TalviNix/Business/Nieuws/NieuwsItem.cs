using System;

namespace TalviNix.Business.Nieuws;

/// <summary>A news message for the users of an application, active from one date until another.</summary>
public class NieuwsItem
{
    public int Id { get; set; }

    public string ApplicatieNaam { get; set; } = string.Empty;

    public DateTime DatumActief { get; set; }

    public DateTime DatumInactief { get; set; }

    public string Melding { get; set; } = string.Empty;

    public string Url { get; set; } = string.Empty;
}
