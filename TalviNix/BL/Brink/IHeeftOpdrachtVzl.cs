namespace TalviNix.BL.Brink;

/// <summary>
/// A document with undo and redo: commands can be grouped, and registering can be switched off.
/// </summary>
public interface IHeeftOpdrachtVzl
{
    BOpdrachtVzl _OpdrachtVzl { get; }

    void RegistreerOpdrachten(bool registreren);

    bool GroepeerOpdrachten();

    BOpdracht? GroepeerOpdrachten(string omschrijving);
}
