using System;

namespace TalviNix.BL;

/// <summary>The post number of a RAW specification.</summary>
public static class RawBesteksPostNummer
{
    /// <summary>A discount (korting) post of the RAW tail: its code starts with K.</summary>
    public static bool NummerIsKortingsPost(string nummer, RawJaarversie jaarversie) =>
        (nummer ?? string.Empty).Trim().StartsWith("K", StringComparison.OrdinalIgnoreCase);
}
