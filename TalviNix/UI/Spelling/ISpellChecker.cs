/*
 * Spell-checker contract exposing options and the current dictionary name, adding user words,
 * checking text into an Infragistics ErrorCollection, and switching dictionaries.
 */
using static TalviNix.UI.Spelling.BSpellChecker;
using Infragistics.Win.UltraWinSpellChecker;

namespace TalviNix.UI.Spelling;

/// <summary>
/// Two-valued result returned by WijzigDictionary.
/// </summary>
public enum SpellCheckerDictionaryWijzigenResult
{
    Onveranderd,
    Gewijzigd
}

public interface ISpellChecker
{
    ESpellCheckerOptions SpellCheckerOptions { get; }

    string DictionaryNaam { get; }

    bool AddWordToUserDictionary(string word);

    ErrorCollection CheckText(string tekst);

    SpellCheckerDictionaryWijzigenResult WijzigDictionary(string dictionaryNaam);
}
