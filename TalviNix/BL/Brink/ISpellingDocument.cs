namespace TalviNix.BL.Brink;

/// <summary>
/// A document whose texts the spelling check walks through cell by cell.
/// </summary>
public interface ISpellingDocument
{
    void SpellingStarten();

    int SpellingGeefStartKolom();

    int SpellingGeefStartRij();

    bool SpellingLocatieIsStartPositie(int kIndex, int rIndex);

    SpellingDocumentVolgendeLocatieResultaat SpellingNaarVolgendeLocatie(ref int kIndex, ref int rIndex);

    void SpellingGaNaarLocatie(int kIndex, int rIndex);

    void SpellingVerversLocatie();

    string SpellingGeefTekst(int kIndex, int rIndex);

    void SpellingWijzigTekst(int kIndex, int rIndex, string tekst);

    void SpellingLaatsteOngedaanMaken();
}
