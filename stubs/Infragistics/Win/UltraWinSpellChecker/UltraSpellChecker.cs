// Stand-in for Infragistics (Infragistics.Win.UltraWinSpellChecker): written from the program's callers, not the vendor's code.
// The checking is done by WeCantSpell.Hunspell with a Hunspell dictionary (Debian's hunspell-nl).
using System.ComponentModel;
using System.Text.RegularExpressions;
using WeCantSpell.Hunspell;

namespace Infragistics.Win.UltraWinSpellChecker;

/// <summary>
/// Finds misspelt words in a text and suggests corrections. <see cref="Dictionary"/> names a
/// Hunspell dictionary (.dic with its .aff beside it); when it names another kind of file, the
/// system's Hunspell dictionary for <see cref="SpellOptions.LanguageParser"/> is used
/// (/usr/share/hunspell, e.g. nl.dic from Debian's hunspell-nl). Words in
/// <see cref="UserDictionary"/> (a text file, one word a line) count as correct.
/// </summary>
[ToolboxItem(true)]
public class UltraSpellChecker : Component
{
    /// <summary>Where the system's Hunspell dictionaries are.</summary>
    public const string SystemDictionaryFolder = "/usr/share/hunspell";

    private static readonly Dictionary<string, WordList> s_Loaded = new(StringComparer.Ordinal);
    private static readonly Regex s_Word = new(@"[\p{L}\p{M}]+(?:['’][\p{L}\p{M}]+)*(?:-[\p{L}\p{M}]+(?:['’][\p{L}\p{M}]+)*)*", RegexOptions.Compiled);
    private string m_Dictionary, m_UserDictionary;
    private HashSet<string> m_UserWords = new(StringComparer.Ordinal);

    public UltraSpellChecker() { }
    public UltraSpellChecker(IContainer container) : this() => container?.Add(this);

    public SpellOptions SpellOptions { get; } = new SpellOptions();

    /// <summary>The main dictionary file.</summary>
    public string Dictionary { get => m_Dictionary; set => m_Dictionary = value; }

    /// <summary>The user's word list (one word a line); read when set, added to by <see cref="AddWordToUserDictionary"/>.</summary>
    public string UserDictionary
    {
        get => m_UserDictionary;
        set
        {
            m_UserDictionary = value;
            m_UserWords = new HashSet<string>(StringComparer.Ordinal);
            if (!string.IsNullOrEmpty(value) && File.Exists(value))
                foreach (var line in File.ReadAllLines(value))
                    if (line.Trim().Length > 0) m_UserWords.Add(line.Trim());
        }
    }

    /// <summary>The misspelt words of the text, in order, each with its place and suggestions.</summary>
    public ErrorCollection CheckText(string text)
    {
        var errors = new ErrorCollection();
        if (string.IsNullOrEmpty(text)) return errors;
        var words = WordList();
        foreach (Match match in s_Word.Matches(text))
        {
            if (SpellOptions.SeparateHyphenWords && match.Value.Contains("-"))
            {
                var offset = 0;
                foreach (var part in match.Value.Split('-'))
                {
                    Check(words, part, match.Index + offset, errors);
                    offset += part.Length + 1;
                }
            }
            else Check(words, match.Value, match.Index, errors);
        }
        return errors;
    }

    private void Check(WordList words, string word, int start, ErrorCollection errors)
    {
        if (word.Length == 0 || IsCorrect(words, word)) return;
        errors.Add(new Error(word, start, start + word.Length - 1, () => words.Suggest(word).Take(SpellOptions.MaxSuggestions).ToList()));
    }

    private bool IsCorrect(WordList words, string word)
    {
        if (m_UserWords.Contains(word) || (SpellOptions.IgnoreWordsWithCapitalLetters && word.Skip(1).Any(char.IsUpper))) return true;
        if (SpellOptions.AllowCaseInsensitiveSuggestions && m_UserWords.Contains(word.ToLowerInvariant())) return true;
        return words.Check(word);
    }

    /// <summary>Adds the word to the user's word list (and its file); false when it was there already.</summary>
    public bool AddWordToUserDictionary(string word)
    {
        if (string.IsNullOrWhiteSpace(word) || !m_UserWords.Add(word)) return false;
        if (!string.IsNullOrEmpty(m_UserDictionary))
        {
            var folder = Path.GetDirectoryName(m_UserDictionary);
            if (!string.IsNullOrEmpty(folder)) Directory.CreateDirectory(folder);
            File.AppendAllText(m_UserDictionary, word + Environment.NewLine);
        }
        return true;
    }

    public void RemoveWordFromUserDictionary(string word)
    {
        if (!m_UserWords.Remove(word) || string.IsNullOrEmpty(m_UserDictionary) || !File.Exists(m_UserDictionary)) return;
        File.WriteAllLines(m_UserDictionary, File.ReadAllLines(m_UserDictionary).Where(l => l.Trim() != word));
    }

    /// <summary>The Hunspell word list for the current settings (loaded once per file).</summary>
    private WordList WordList()
    {
        var dic = HunspellFile(m_Dictionary) ?? Path.Combine(SystemDictionaryFolder, SpellOptions.LanguageParser switch
        {
            LanguageType.English => "en_US.dic",
            LanguageType.German => "de_DE.dic",
            LanguageType.French => "fr.dic",
            _ => "nl.dic"
        });
        lock (s_Loaded)
        {
            if (!s_Loaded.TryGetValue(dic, out var words))
            {
                if (!File.Exists(dic)) throw new FileNotFoundException("Hunspell dictionary not found (install the hunspell dictionary package for the language).", dic);
                s_Loaded[dic] = words = WeCantSpell.Hunspell.WordList.CreateFromFiles(dic, Path.ChangeExtension(dic, ".aff"));
            }
            return words;
        }
    }

    /// <summary>The path when it is a Hunspell .dic with its .aff beside it, else null.</summary>
    private static string HunspellFile(string path) =>
        !string.IsNullOrEmpty(path) && path.EndsWith(".dic", StringComparison.OrdinalIgnoreCase) && File.Exists(path) && File.Exists(Path.ChangeExtension(path, ".aff")) ? path : null;
}

/// <summary>How the spell checker reads a text.</summary>
public class SpellOptions
{
    /// <summary>Checks the parts of hyphenated words separately.</summary>
    public bool SeparateHyphenWords { get; set; }
    public LanguageType LanguageParser { get; set; } = LanguageType.Dutch;
    public bool IgnoreWordsWithCapitalLetters { get; set; }
    public bool AllowCaseInsensitiveSuggestions { get; set; }
    public int MaxSuggestions { get; set; } = 10;
}

public enum LanguageType { English, Dutch, German, French }

/// <summary>A misspelt word: where it is (start and end index, inclusive) and what could be meant.</summary>
public class Error
{
    private readonly Func<List<string>> m_Suggest;
    private List<string> m_Suggestions;

    internal Error(string checkedWord, int startIndex, int endIndex, Func<List<string>> suggest)
    {
        CheckedWord = checkedWord;
        StartIndex = startIndex;
        EndIndex = endIndex;
        m_Suggest = suggest;
    }

    public string CheckedWord { get; }
    public int StartIndex { get; }
    public int EndIndex { get; }

    /// <summary>Corrections, best first (worked out when first asked for).</summary>
    public List<string> Suggestions => m_Suggestions ??= m_Suggest();
}

public class ErrorCollection : List<Error>
{
}
