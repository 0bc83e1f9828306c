namespace TalviNix.BL.Brink;

/// <summary>
/// A document that runs commands: marks changes without a command and groups commands.
/// </summary>
public interface IOpdrachtBeheerder
{
    void GewijzigdGeenOpdracht();

    bool GroepeerOpdrachten();

    BOpdracht? GroepeerOpdrachten(EViewKey view, string omschrijving);

    BOpdracht? GroepeerOpdrachten(BContext? context, string omschrijving);
}
