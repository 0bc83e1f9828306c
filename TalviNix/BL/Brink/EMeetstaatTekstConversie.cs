namespace TalviNix.BL.Brink;

/// <summary>
/// How a text column of a measurement sheet converts what is typed.
/// </summary>
public enum EMeetstaatTekstConversie
{
    ConversiePlaatsTekst,
    ConversieAlleenHoofdletters,
    ConversieAlleenKleineLetters,
    ConversieEersteLetterHoofdletter
}
