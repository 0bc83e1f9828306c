/*
 * Declares saving, renaming and deleting one project; Opslaan returns an int.
 */
using TalviNix.BL;

namespace TalviNix.Data.Interfaces;

public interface IProjectDb
{
    BProject _Project { get; }

    int Opslaan(BProject project, bool prjGewijzigd, bool prjBgrTabelGewijzigd);

    void Hernoemen();

    void Verwijderen();
}
