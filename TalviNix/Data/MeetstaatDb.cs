/*
 * Abstract base for measurement-sheet stores. A derived class per database type implements
 * creating, opening and closing tables, reading and writing sheets, measurements and links, and
 * deleting a sheet.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Data;

/// <summary>
/// De basis van de opslag van meetstaten; de metingen in de meetstaatregels komen uit _MetingDb.
/// </summary>
public abstract class MeetstaatDb : IMeetstaatDb
{
    /// <summary>
    /// Nullable with a public setter. Nothing in this class assigns it, so it stays null until it
    /// is set from outside.
    /// </summary>
    public IMetingDb? _MetingDb { get; set; }

    public abstract BrinkDatabaseType Type { get; }

    public abstract void Aanmaken();

    public abstract void OpenTabellen();

    public abstract void SluitTabellen();

    public abstract void LeesKoppelingen(BBewaarItemVzl<BMeetstaatKoppeling> lijst);

    /// <summary>
    /// Fills the given list and also reports through the out parameter melding.
    /// </summary>
    public abstract void LeesMeetstaten(List<BMeetstaat> lijst, IMeetstaatModelVzl modelVzl, IBegroting begroting, out bool melding);

    public abstract string LeesMeetstaat(BMeetstaat meetstaat);

    public abstract void SchrijfMeetstaat(BMeetstaat meetstaat, bool alleenWijzigingen);

    public abstract void SchrijfMeting(BMeetstaat meetstaat, bool alleenWijzigingen);

    public abstract void SchrijfKoppelingen(BBewaarItemVzl<BMeetstaatKoppeling> lijst, bool alleenWijzigingen);

    public abstract void VerwijderMeetstaat(int meetstaatId);
}
