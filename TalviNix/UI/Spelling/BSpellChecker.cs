/*
 * Wraps one UltraSpellChecker instance for Dutch spelling checks. The constructor first builds the
 * per-user word list and then selects the main dictionary through WijzigDictionary. The main
 * dictionary is looked up in the Woordenboeken folder next to the executable. The user dictionary
 * lives under the versioned user folder and is seeded on first use from the newest .dic file
 * found, or from the installed default. A word is added only if IsInvalidSpellingCheckerWord finds
 * none of its rejected characters, and the chosen dictionary name is written back to
 * configuration.
 */
namespace TalviNix.UI.Spelling;

using System;
using System.IO;
using TalviNix.Configuratie;
using TalviNix.Configuratie.Interfaces;
using TalviNix.Interfaces;
using LanraVan;
using Infragistics.Win.UltraWinSpellChecker;
using DependencyConfiguration = TalviNix.DependencyConfiguration;

public class BSpellChecker : ISpellChecker
{
    /// <summary>
    /// Main dictionary used when no name is set or when the requested file is missing under
    /// AppDictionaryPad.
    /// </summary>
    private const string c_DefaultDict = "nl-dutch-v2.dict";
    private const string c_DefaultUserDict = "nl-dutch-v3-user.dic";
    private const string c_WoordenboekenSubFolder = "Woordenboeken";
    internal const string c_RegSubKey = "Spelling";
    internal const string c_Taal = "Taal";
    private const string c_AutoControle = "Autocontrole";

    public enum EDocumentType { IFCTabel, Tekst }
    public enum ESpellCheckerOptions { Onbepaald, Geen, CheckAfterEdit, CheckAfterCommand }

    private readonly ILanraVan _lanraVan = DependencyConfiguration.IoC.Resolve<ILanraVan>();
    private readonly ISpellCheckerConfiguration _spellCheckerConfiguration = DependencyConfiguration.IoC.Resolve<ISpellCheckerConfiguration>();
    private readonly IApplicatie _applicatie = DependencyConfiguration.IoC.Resolve<IApplicatie>();
    private ESpellCheckerOptions _spellCheckerOptions;
    private UltraSpellChecker _ultraSpellChecker;
    private readonly string _customDictionaryPath;
    private readonly string _customDictionary;
    private string? _dictionaryNaam;

    public ESpellCheckerOptions SpellCheckerOptions
    {
        get
        {
            // Any stored value other than Onbepaald is returned as is, so configuration is read
            // again on each call until the value resolves to CheckAfterEdit.
            if (_spellCheckerOptions != ESpellCheckerOptions.Onbepaald)
            {
                return _spellCheckerOptions;
            }

            // PJB-7286 Bij nieuwe series staat AutoControle standaard aan
            if (_lanraVan.AutoControle.Value ?? true)
            {
                // Starting from Onbepaald (0), OR-ing in CheckAfterEdit (2) stores 2, which later
                // calls return directly.
                _spellCheckerOptions |= ESpellCheckerOptions.CheckAfterEdit;
            }
            else
            {
                // Starting from Onbepaald, clearing the CheckAfterEdit bit leaves 0, so the next
                // call reads the setting again.
                _spellCheckerOptions &= ~ESpellCheckerOptions.CheckAfterEdit; // reset
            }

            return _spellCheckerOptions;
        }
    }

    /// <summary>
    /// Built from DictionaryNaam, so it gives the default file's path while no name is set.
    /// </summary>
    private string _dictionaryVolledigPad => Path.Combine(AppDictionaryPad, DictionaryNaam);

    public string DictionaryNaam
    {
        get
        {
            if (string.IsNullOrEmpty(_dictionaryNaam))
            {
                return c_DefaultDict;
            }

            return _dictionaryNaam;
        }
    }

    public static string AppDictionaryPad => Path.Combine(System.Windows.Forms.Application.StartupPath, c_WoordenboekenSubFolder);

    public BSpellChecker()
    {
        // Both paths must be set before ConfigureUltraSpellCheckerInstance runs, because
        // MaakCustomDictionary reads them.
        _customDictionaryPath = Path.Combine(_applicatie.UserFolderVersie, c_WoordenboekenSubFolder);
        _customDictionary = Path.Combine(_customDictionaryPath, c_DefaultUserDict);
        _ultraSpellChecker = new UltraSpellChecker();

        ConfigureUltraSpellCheckerInstance();

        // On this first call _dictionaryNaam is null, so the comparison in WijzigDictionary cannot
        // match and the dictionary is always assigned.
        WijzigDictionary(_spellCheckerConfiguration.Language.Value ?? c_DefaultDict);
    }

    public SpellCheckerDictionaryWijzigenResult WijzigDictionary(string dictionaryNaam)
    {
        // Case-insensitive match against the current name, so asking for "NL-Dutch-v2.dict" while
        // "nl-dutch-v2.dict" is active returns Onveranderd without touching the checker.
        if (string.Compare(_dictionaryNaam, dictionaryNaam, StringComparison.OrdinalIgnoreCase) == 0)
        {
            return SpellCheckerDictionaryWijzigenResult.Onveranderd;
        }

        _dictionaryNaam = dictionaryNaam;

        if (!File.Exists(_dictionaryVolledigPad))
        {
            // After this fallback the current name is the default, so a later request for the same
            // missing name does not match and goes through the file check again.
            _dictionaryNaam = c_DefaultDict;
        }

        _ultraSpellChecker.Dictionary = _dictionaryVolledigPad;
        // Persists the name as it was passed in, at "User" level, whether or not the fallback was
        // taken, and Gewijzigd is reported in both cases.
        _spellCheckerConfiguration.Language.SetValue(dictionaryNaam, "User");

        return SpellCheckerDictionaryWijzigenResult.Gewijzigd;
    }

    private string MaakCustomDictionary()
    {
        string customDictFile = _customDictionary;

        // An existing user dictionary is kept unchanged, so seeding happens only once.
        if (!File.Exists(customDictFile))
        {
            string path = _customDictionaryPath;
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // Without a user .dic file or an installed default the user dictionary starts empty.
            string origineel = BepaalOrigineleDictionary();
            if (File.Exists(origineel))
                File.Copy(origineel, customDictFile);
            else
                File.WriteAllText(customDictFile, string.Empty);
        }

        return customDictFile;
    }

    // PJB-3713 Er stond een bug in de code waardoor alleen de installatiefolder gebruikt werd als aanwezig,
    // aan PJB-8067 was gebleken dat dit in bepaalde gevallen niet werkt. Nu wordt bij aanwezigheid van niet de installatiefolder
    // (zeg maar de nieuwste versie), maar de onderliggende map met de nieuwste tijd gebruikt.
    private string BepaalOrigineleDictionary()
    {
        // Searches the whole user folder tree, so .dic files in any of its subfolders are
        // candidates.
        DirectoryInfo dirInfo = new(_applicatie.UserFolder);

        var files = dirInfo.GetFiles("*.dic", SearchOption.AllDirectories);

        var fileOrigineel = string.Empty;
        var datum = DateTime.MinValue;
        foreach (var fileInfo in files)
        {
            // The comparison is strict, so among files with equal timestamps the first one
            // enumerated wins.
            if (fileInfo.LastWriteTime > datum)
            {
                datum = fileInfo.LastWriteTime;
                fileOrigineel = fileInfo.FullName;
            }
        }

        if (!string.IsNullOrEmpty(fileOrigineel))
        {
            return fileOrigineel;
        }

        // This path is returned without checking that it exists; MaakCustomDictionary checks it
        // before copying.
        return Path.Combine(AppDictionaryPad, c_DefaultUserDict);
    }

    private void ConfigureUltraSpellCheckerInstance()
    {
        // Creates or seeds the user dictionary file as a side effect before the checker is pointed
        // at it.
        _ultraSpellChecker.UserDictionary = MaakCustomDictionary();
        _ultraSpellChecker.SpellOptions.SeparateHyphenWords = true; // Standaard staat SeparateHyphenWords uit, onder andere vanwege woorden als decibel-A.
        _ultraSpellChecker.SpellOptions.LanguageParser = LanguageType.Dutch;
    }

    public ErrorCollection CheckText(string tekst)
    {
        return _ultraSpellChecker.CheckText(tekst);
    }

    public bool AddWordToUserDictionary(string word)
    {
        var success = false;

        // A rejected word returns false without reaching the checker.
        if (!IsInvalidSpellingCheckerWord(word))
        {
            success = _ultraSpellChecker.AddWordToUserDictionary(word);
        }

        return success;
    }

    /// <summary>
    /// UltraSpellChecker kan geen dictionary maken voor woorden met de volgende karakters in is: 
    ///  " ", “.”, “_”, “&”, “/”, “;”, “+”, “@”, “#”, “%”, “^”, “*” 
    /// </summary>
    public static bool IsInvalidSpellingCheckerWord(string word)
    {
        // Besides the characters named in the summary, the set also holds parentheses, brackets,
        // braces, colon, quote, pipe, backslash, equals, angle brackets and question mark. A
        // hyphen is not in the set, so "decibel-A" passes while "a.b" or "m2/s" is rejected. An
        // empty string is accepted, and a null word throws NullReferenceException at IndexOfAny.
        const char space = ' ';
        const char dot = '.';
        const char ampersand = '&';
        const char slash = '/';
        const char semicolon = ';';
        const char underscore = '_';
        const char plus = '+';
        const char at = '@';
        const char hash = '#';
        const char percentage = '%';
        const char caret = '^';
        const char asterisk = '*';
        const char leftParenthesis = '(';
        const char rightParenthesis = ')';
        const char colon = ':';
        const char quote = '\'';
        const char pipe = '|';
        const char backslash = '\\';
        const char leftSquareBracket = '[';
        const char rightSquareBracket = ']';
        const char leftCurlyBracket = '{';
        const char rightCurlyBracket = '}';
        const char equals = '=';
        const char lessThan = '<';
        const char greaterThan = '>';
        const char questionmark = '?';
        if (word.IndexOfAny(new char[]{
              space, dot, ampersand, slash, semicolon, underscore, plus, at, hash, percentage, caret, asterisk,
              leftParenthesis, rightParenthesis, colon, quote, pipe, backslash, leftSquareBracket, rightSquareBracket,
              leftCurlyBracket, rightCurlyBracket, equals, lessThan, greaterThan, questionmark }) > -1)
        {
            return true;
        }

        return false;
    }
}
