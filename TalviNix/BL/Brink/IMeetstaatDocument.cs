namespace TalviNix.BL.Brink;

/// <summary>
/// The document (a budget) that holds measurement sheets: sheet changes go through its commands
/// (it is the command manager of its sheets).
/// </summary>
public interface IMeetstaatDocument : IOpdrachtBeheerder
{
    /// <summary>
    /// The document kind with its article ("de begroting"), for messages.
    /// </summary>
    string _DocumentSoortLidwoord { get; }

    BOpdracht? GroepeerOpdrachten(string omschrijving);

    bool OpdrachtUitvoeren(BOpdracht opdracht);

    /// <summary>
    /// Takes over the description of the line the sheet is linked with; false when nothing changed.
    /// </summary>
    bool MeetstaatOmschrijving(BMeetstaat meetstaat);

    /// <summary>
    /// Removes the sheet; returns a message when it cannot be removed, otherwise null.
    /// </summary>
    string MeetstaatVerwijderen(BMeetstaat meetstaat);

    /// <summary>
    /// The number of lines the sheet is linked to through its model's default column, and (out)
    /// the number linked otherwise.
    /// </summary>
    int GeefAantalKoppelingen(BMeetstaat meetstaat, out int overige);

    bool IsMeetstaatGekoppeld(BMeetstaat meetstaat);

    /// <summary>
    /// Tells the document a model changed, so the sheets shown with it are refreshed.
    /// </summary>
    void GewijzigdModel(IMeetstaatModel model);
}
