/*
 * Syncs a stored budget-entry collection with a list of business-layer entries, and converts
 * stored entries back into business objects. It handles two kinds of entry: user entries, keyed by
 * category and name, and plain entries, keyed by name with an empty category. Each sync takes a
 * snapshot of the matching stored entries and removes those whose key no longer appears in the
 * input. It then updates matched entries and adds new ones for unmatched keys.
 */
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Begroting;

namespace TalviNix.Data.SQLite.Extensions;

internal static class ConvertBegrotingGegevenExtensions
{
    internal static void UpdateGebruikerGegevens(this BegrotingGegevenCollection begrotingGegevens, ICollection<BBegrotingsGegeven> blBegrotingGegevens)
    {
        // The snapshot holds only user entries, so plain entries are never matched or removed
        // here.
        var existingGebruikerGegevens = new BegrotingGegevenCollection(begrotingGegevens.OfType<GebruikerGegeven>());

        // Remove Begroting gegevens
        existingGebruikerGegevens.FindMissingKeys(blBegrotingGegevens.Where(bl => bl is BGebruikersGegeven).ToList(), bl => $"{((BGebruikersGegeven) bl)._Cat}|{bl._Nme}", ef => $"{ef.Categorie}|{ef.Naam}")
                                 .ForEach(key => begrotingGegevens.Remove(key));

        // Update existing
        foreach (BGebruikersGegeven blBegrotingsGegeven in blBegrotingGegevens.OfType<BGebruikersGegeven>())
        {
            // For example, category "Loon" and name "Uren" give the key "Loon|Uren", which is the
            // same shape the removal step builds.
            string key = $"{blBegrotingsGegeven._Cat}|{blBegrotingsGegeven._Nme}";
            if (!existingGebruikerGegevens.TryGetValue(key, out var existing))
            {
                existing = new GebruikerGegeven
                           {
                               Categorie = blBegrotingsGegeven._Cat,
                               Naam = blBegrotingsGegeven._Nme
                           };
                // A new entry goes into both the target and the snapshot, so a later input item
                // with the same key updates it instead of adding a second one.
                begrotingGegevens.Add(existing);
                existingGebruikerGegevens.Add(existing);
            }

            UpdateBegrotingGegeven(existing, blBegrotingsGegeven);

            existing.Categorie = blBegrotingsGegeven._Cat;
        }
    }

    internal static void UpdateBegrotingGegevens(this BegrotingGegevenCollection begrotingGegevens, ICollection<BBegrotingsGegeven> blBegrotingGegevens)
    {
        // Plain entries have an empty category, so their key is "|" plus the name; for example,
        // name "Totaal" gives "|Totaal".
        var existingBegrotingGegevens = new BegrotingGegevenCollection(begrotingGegevens.Where(bg => bg is not GebruikerGegeven));

        // Remove Begroting gegevens
        existingBegrotingGegevens.FindMissingKeys(blBegrotingGegevens, bl => $"|{bl._Nme}", ef => $"|{ef.Naam}")
                                 .ForEach(key => begrotingGegevens.Remove(key));

        // Update existing
        foreach (BBegrotingsGegeven blBegrotingsGegeven in blBegrotingGegevens.Where(bg => bg is not BGebruikersGegeven))
        {
            string key = $"|{blBegrotingsGegeven._Nme}";
            if (!existingBegrotingGegevens.TryGetValue(key, out var existing))
            {
                existing = new BegrotingGegeven
                           {
                               Categorie = string.Empty,
                               Naam = blBegrotingsGegeven._Nme
                           };
                begrotingGegevens.Add(existing);
            }

            UpdateBegrotingGegeven(existing, blBegrotingsGegeven);

            // The category is forced to empty so the entry keeps its "|Naam" key shape.
            existing.Categorie = string.Empty;
        }
    }

    /// <summary>
    /// Copies every payload field except Categorie, which each caller sets after this call.
    /// </summary>
    private static void UpdateBegrotingGegeven(BegrotingGegeven begrotingGegeven, BBegrotingsGegeven blBegrotingsGegeven)
    {
        begrotingGegeven.Naam = blBegrotingsGegeven._Nme.Trim();
        begrotingGegeven.Omschrijving = blBegrotingsGegeven._Oms;
        begrotingGegeven.Type = blBegrotingsGegeven._Tpe;
        begrotingGegeven.Waarde = blBegrotingsGegeven._Wde;
        begrotingGegeven.Regelnummer = blBegrotingsGegeven._Rglnr;
        begrotingGegeven.MeetstaatKoppelingId = blBegrotingsGegeven._Mstkid;
    }

    internal static BGebruikersGegeven ConvertToGebruikersGegeven(this GebruikerGegeven begrotingGegeven)
    {
        // A null category becomes an empty string, and a missing row number becomes 0.
        return new BGebruikersGegeven(begrotingGegeven.Naam, begrotingGegeven.Categorie ?? string.Empty, begrotingGegeven.Type, begrotingGegeven.Omschrijving, begrotingGegeven.Waarde, begrotingGegeven.Regelnummer.GetValueOrDefault(), begrotingGegeven.MeetstaatKoppelingId);
    }

    internal static BBegrotingsGegeven ConvertToBegrotingsGegeven(this BegrotingGegeven begrotingGegeven)
    {
        // Same mapping as for user entries, but without a category, and a missing row number again
        // becomes 0.
        return new BBegrotingsGegeven(begrotingGegeven.Naam, begrotingGegeven.Type, begrotingGegeven.Omschrijving, begrotingGegeven.Waarde, begrotingGegeven.Regelnummer.GetValueOrDefault(), begrotingGegeven.MeetstaatKoppelingId);
    }
}
