/*
 * Runs a modal spell-check session over an ISpellingDocument. The document's cells are addressed
 * by a column and row index, and each cell's text is checked with the injected ISpellChecker;
 * flagged words are shown one at a time with their suggestions. InitSpelling must be called first:
 * it stores the document, and StartSpelling resets the session and finds the first text with
 * errors. The button handlers move through m_Errors using m_FoutIndex, replace words in m_Tekst
 * and write the text back to the document. They also record "ignore all" and "change all"
 * decisions, which ErrorVerwerken applies to later errors without asking. At the end of the
 * document the user may be asked to continue from the beginning. The session closes when the start
 * location comes round again or no further text with errors is found.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Extensions;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinSpellChecker;

namespace TalviNix.UI.Spelling;

public class BSpellCheckerDlg : BDialog, IBSpellCheckerDlg
{
    /// <summary>
    /// Resolved once per dialog and used to check text, add words to the user dictionary and switch
    /// dictionaries.
    /// </summary>
    private readonly ISpellChecker _spellChecker = DependencyConfiguration.IoC.Resolve<ISpellChecker>();
    /// <summary>
    /// Words chosen with "ignore all" for this session; ErrorVerwerken compares each error's
    /// CheckedWord against them, and StartSpelling clears them.
    /// </summary>
    private readonly List<string> m_AllenNegeren = new List<string>();
    /// <summary>
    /// Maps a flagged word (the edit box text at the time) to the replacement chosen with "change
    /// all".
    /// </summary>
    private readonly Dictionary<string, string> m_AllenWijzigen = new Dictionary<string, string>();

    /// <summary>
    /// Errors of the current text; null while the next text is still being searched for.
    /// </summary>
    private ErrorCollection? m_Errors;
    private int m_FoutIndex;

    private string? m_Tekst;
    /// <summary>
    /// Running offset between error positions, which were computed on the unchanged text, and
    /// positions in the edited m_Tekst. Example: replacing a 4-character word with a 6-character
    /// one adds 2, so a later error at StartIndex 20 is cut at 22.
    /// </summary>
    private int m_PositieCorrectie;

    /// <summary>
    /// Passed by ref to SpellingNaarVolgendeLocatie, which moves it through the document; -1 until
    /// StartSpelling sets it.
    /// </summary>
    private int m_CurrentKolomIndex = -1;
    private int m_CurrentRijIndex = -1;
    /// <summary>
    /// Number of replacements; the undo button stays enabled while this is above zero.
    /// </summary>
    private int m_WoordenGewijzigd;
    /// <summary>
    /// Incremented on every error display, not per distinct word; a nonzero value makes
    /// ControleAfsluiten show a closing message.
    /// </summary>
    private int m_WoordenGecontroleerd;
    /// <summary>
    /// Set once the user agrees to wrap to the start; it stops the question being asked twice and
    /// makes reaching the start location end the session.
    /// </summary>
    private bool m_DoorgaanVanafBegin;

    public BSpellChecker.EDocumentType DocumentType { get; set; }
    public ISpellingDocument? SpellingDocument { get; set; }

    /// <summary>
    /// Assigning a non-empty text also shows the current error through ZetFout, so setting Tekst
    /// refreshes the display; null or empty leaves the controls unchanged.
    /// </summary>
    private string? Tekst
    {
        get => m_Tekst;
        set
        {
            m_Tekst = value;

            if (!string.IsNullOrEmpty(value))
            {
                ZetFout();
            }
        }
    }

    private int AantalFouten => m_Errors?.Count ?? 0;

    public BSpellCheckerDlg()
    {
        // This call is required by the Windows Form Designer.
        InitializeComponent();
        _RegSubKey = "Optie";
    }

    /// <summary>
    /// Returns false when no text with errors was found; in that case ControleAfsluiten has already
    /// closed the dialog and cleared SpellingDocument.
    /// </summary>
    public bool InitSpelling(BSpellChecker.EDocumentType documentType, ISpellingDocument spelDocument)
    {
        SpellingDocument = spelDocument;
        DocumentType = documentType;
        return StartSpelling();
    }

    private bool StartSpelling()
    {
        // The document is started before its start row and column are read.
        SpellingDocument!.SpellingStarten();

        m_AllenNegeren.Clear();
        m_AllenWijzigen.Clear();
        m_WoordenGewijzigd = 0;
        m_WoordenGecontroleerd = 0;
        m_DoorgaanVanafBegin = false;

        m_FoutIndex = 0;

        m_CurrentRijIndex = SpellingDocument.SpellingGeefStartRij();
        // One before the start column, so that moving to the next location lands on the start
        // column.
        m_CurrentKolomIndex = SpellingDocument.SpellingGeefStartKolom() - 1;
        Tekst = VolgendeTekstEnDefaultVerwerken();

        if (!string.IsNullOrEmpty(Tekst))
        {
            // Checks m_Tekst again and restarts at its first error, with index and position offset
            // reset.
            InitTekst(null);
        }

        return !string.IsNullOrEmpty(Tekst);
    }

    /// <summary>
    /// Asks only when the dialog is alive, has not wrapped yet, and the check did not start at row
    /// 0 and column 0 (in that case the whole document has been covered). The result is true only
    /// if the user answers Yes.
    /// </summary>
    private bool VraagControlerenVanafBeginBijLaatsteRegel()
    {
        if (IsDisposed)
        {
            return false;
        }

        if (m_DoorgaanVanafBegin)
        {
            return false;
        }

        if ((SpellingDocument!.SpellingGeefStartRij() <= 0) && (SpellingDocument.SpellingGeefStartKolom() <= 0))
        {
            return false;
        }

        return MessageBox.Show(ProjectResources.BRB08135, _lanraVan.GeefApplicatieNaam(),
                              MessageBoxButtons.YesNo) == DialogResult.Yes;
    }

    /// <summary>
    /// A negative start column means the document offers no text columns to check.
    /// </summary>
    private bool SpellingstekstKolommenAanwezig() => SpellingDocument!.SpellingGeefStartKolom() >= 0;

    /// <summary>
    /// Clears SpellingDocument before Close, so no later step can use the document.
    /// </summary>
    private void ControleAfsluiten()
    {
        if (m_WoordenGecontroleerd != 0)
        {
            ToonMeldingStr(ProjectResources.BRB08136);
        }

        SpellingDocument = null;
        Close();
    }

    /// <summary>
    /// Walks document locations until one has spelling errors, then selects it in the document and
    /// returns its text with m_Errors filled. It returns null after closing the dialog when there
    /// are no columns, no start row (-1), the user declines to wrap, or the start is reached again
    /// after wrapping.
    /// </summary>
    private string? VolgendeFoutGespeldeTekst()
    {
        if (!SpellingstekstKolommenAanwezig() || (SpellingDocument!.SpellingGeefStartRij() == -1))
        {
            ControleAfsluiten();
            return null;
        }

        m_Errors = null;

        string? s;

        do
        {
            // Bij geen error in de eerstvolgende regel maar in een latere regel gaan we op zoek
            var resultaat = SpellingDocument.SpellingNaarVolgendeLocatie(
                ref m_CurrentKolomIndex, ref m_CurrentRijIndex);

            // At the end of the document, wrap to column 0, row 0 only if the user agrees.
            if (resultaat == SpellingDocumentVolgendeLocatieResultaat.EindelocatieIngesteld)
            {
                if (!VraagControlerenVanafBeginBijLaatsteRegel())
                {
                    ControleAfsluiten();
                    return null;
                }

                m_DoorgaanVanafBegin = true;
                m_CurrentRijIndex = m_CurrentKolomIndex = 0;
            }

            // Before wrapping, the start location is checked like any other; after wrapping,
            // reaching it means everything has been seen.
            if (SpellingDocument.SpellingLocatieIsStartPositie(m_CurrentKolomIndex, m_CurrentRijIndex) &&
                m_DoorgaanVanafBegin)
            {
                ControleAfsluiten();
                return null;
            }

            s = SpellingDocument.SpellingGeefTekst(m_CurrentKolomIndex, m_CurrentRijIndex);

            // Blank text is not checked, so m_Errors stays null, AantalFouten is 0 and the loop
            // moves on.
            if (!string.IsNullOrWhiteSpace(s))
            {
                // controleer de tekst; herhaal zolang er geen fouten zijn gevonden
                m_Errors = _spellChecker.CheckText(s);
            }
        } while (AantalFouten == 0);

        m_PositieCorrectie = 0;
        m_FoutIndex = 0;

        // Hier wordt de pijl in het document neergzet op de gevonden positie.
        // Het gekozen veld wordt ook geselecteerd.
        SpellingDocument.SpellingGaNaarLocatie(m_CurrentKolomIndex, m_CurrentRijIndex);

        // Setting Tekst shows the first error through ZetFout.
        Tekst = s;
      return s;
    }

    /// <summary>
    /// Uses the given errors if there are any; otherwise it checks m_Tekst again, as after a
    /// dictionary switch. If the check finds nothing, it moves on to the next text with errors.
    /// </summary>
    private void InitTekst(ErrorCollection? spellErrors)
    {
        m_ubtWijzigen.Enabled = true;
        m_FoutIndex = 0;
        m_PositieCorrectie = 0;

        if (spellErrors != null)
        {
            m_Errors = spellErrors;
        }
        else
        {
            m_Errors = _spellChecker.CheckText(m_Tekst);

            if (m_Errors.Count == 0)
            {
                // geen fouten in eerste regel ga naar volgende.
                VolgendeFoutGespeldeTekst();
            }
        }

        ZetFout();
    }

    /// <summary>
    /// Does nothing when m_FoutIndex is past the last error. Otherwise it shows the flagged word
    /// and its suggestions and selects the first suggestion, so Change has an ActiveItem without a
    /// click.
    /// </summary>
    private void ZetFout()
    {
        if (m_FoutIndex < AantalFouten)
        {
            // Setting the edit box fires TextChanged, which re-enables the buttons that depend on
            // the word being unedited.
            m_utbNietInWoordenlijst.Text = m_Errors![m_FoutIndex].CheckedWord;
            ToonSuggestie();
            m_ubtEenmaalNegeren.Focus();

            if (m_ulvSuggesties.Enabled && m_ulvSuggesties.Items.Count > 0)
            {
                m_ulvSuggesties.ActiveItem = m_ulvSuggesties.Items[0];
                m_ulvSuggesties.SelectedItems.Add(m_ulvSuggesties.ActiveItem);
            }
        }
    }

    /// <summary>
    /// When there are no suggestions, the list holds one placeholder entry and the change buttons
    /// are disabled; auto-correct is disabled in both branches.
    /// </summary>
    private void ToonSuggestie()
    {
        m_ulvSuggesties.Items.Clear();
        m_WoordenGecontroleerd++;
        if (AantalFouten != 0)
        {
            if (m_Errors![m_FoutIndex].Suggestions.Count == 0)
            {
                m_ulvSuggesties.Items.Add(null!, ProjectResources.BRB08137);
                m_ulvSuggesties.Enabled = false;
                m_ubtWijzigen.Enabled = false;
                m_ubtAllesWijzigen.Enabled = false;
                m_ubtAutoCorrectie.Enabled = false;
            }
            else
            {
                m_ulvSuggesties.Enabled = true;
                m_ubtWijzigen.Enabled = true;
                m_ubtAllesWijzigen.Enabled = true;
                m_ubtAutoCorrectie.Enabled = false;

                foreach (var suggesties in m_Errors[m_FoutIndex].Suggestions)
                {
                    m_ulvSuggesties.Items.Add(null!, suggesties);
                }
            }
        }
    }

    /// <summary>
    /// Ignore once: steps past the current error to the next one that ErrorVerwerken leaves for the
    /// user. When no errors remain, it loads the next text.
    /// </summary>
    private void VolgendeError()
    {
        while (m_FoutIndex < m_Errors!.Count - 1)
        {
            m_FoutIndex++;

            if (ErrorVerwerken())
            {
                ZetFout();
                return;
            }
        }

        Tekst = VolgendeTekstEnDefaultVerwerken();
    }

    /// <summary>
    /// Applies stored decisions to the current error. It returns false when the word is ignored and
    /// a later error exists; the index has then already been advanced and shown, so callers loop.
    /// Otherwise it returns true: the word is new and shown, it was replaced through "change all",
    /// or it was the last error and the next text was loaded.
    /// </summary>
    private bool ErrorVerwerken()
    {
        var volgendeError = true;
        var checkedWord = m_Errors![m_FoutIndex].CheckedWord;

        // indien alles met deze tekst moet worden genegeerd dan alleen naar de
        // volgende error gaan
        if (m_AllenNegeren.IndexOf(m_Errors[m_FoutIndex].CheckedWord) >= 0)
        {
            if (m_FoutIndex < m_Errors.Count - 1)
            {
                m_FoutIndex++;
                ZetFout();
                volgendeError = false;
            }
            else
            {
                Tekst = VolgendeTekstEnDefaultVerwerken();
            }
        }
        else
        {
            if ((m_AllenWijzigen.Count > 0) && m_AllenWijzigen.ContainsKey(checkedWord))
            {
                // The edit box is set to the flagged word so that Wijzigen sees no manual edit and
                // uses the stored replacement.
                m_utbNietInWoordenlijst.Text = checkedWord;
                Wijzigen(m_AllenWijzigen[checkedWord]);
            }
        }

        return volgendeError;
    }

    /// <summary>
    /// Advances one error, then lets ErrorVerwerken apply stored decisions until an error needs the
    /// user.
    /// </summary>
    private void VolgendeErrorEnDefaultVerwerken()
    {
        // verwerk fout
        m_FoutIndex++;

        if (m_FoutIndex >= m_Errors!.Count)
        {
            // geen fouten meer in deze tekst
            Tekst = VolgendeTekstEnDefaultVerwerken();
            return;
        }

        // ga op zoek naar volgende error dat verwerkt moet worden
        while (!ErrorVerwerken())
        {
        }

        ZetFout();
    }

    /// <summary>
    /// Replacement priority: edit box text that differs from the flagged word (ignoring case), then
    /// wijzigenIn, then the selected suggestion. Nothing happens when there is neither a selected
    /// suggestion nor wijzigenIn.
    /// </summary>
    private void Wijzigen(string? wijzigenIn = null, bool toNextError = true)
    {
        // Als er een tekst is gekozen die moet worden gewijzigd
        if ((m_ulvSuggesties!.ActiveItem != null) || (wijzigenIn != null))
        {
            var textInError = m_Errors![m_FoutIndex].CheckedWord;
            var textInEditFeld = m_utbNietInWoordenlijst.Text;

            if (string.Compare(textInError, textInEditFeld, StringComparison.OrdinalIgnoreCase) != 0)
            {
                wijzigenIn = textInEditFeld;
            }

            if (wijzigenIn == null)
            {
                wijzigenIn = m_ulvSuggesties?.ActiveItem?.Text;
            }

            var startIndex = m_Errors![m_FoutIndex].StartIndex + m_PositieCorrectie;
            // Length of the flagged word, since EndIndex is inclusive: StartIndex 5 and EndIndex 8
            // give 4; with an offset of 2 the cut starts at 7.
            var endIndex = m_Errors[m_FoutIndex].EndIndex - m_Errors[m_FoutIndex].StartIndex + 1;

            m_utbNietInWoordenlijst.Text = wijzigenIn;

            var lengteNieuwWoord = m_utbNietInWoordenlijst.Text.Length;
            var voorTekst = m_Tekst!.Substring(0, startIndex);
            var nieuwWoord = wijzigenIn;
            var naTekst = m_Tekst.Substring(startIndex + endIndex);

            m_Tekst = $"{voorTekst}{nieuwWoord}{naTekst}";
            // Replacing those 4 characters with a 6-character word raises the offset by 2 for
            // later errors in the same text.
            m_PositieCorrectie = m_PositieCorrectie + lengteNieuwWoord - endIndex;

            // The whole cell text is written back, then the document refreshes its current
            // location.
            SpellingDocument!.SpellingWijzigTekst(m_CurrentKolomIndex, m_CurrentRijIndex, m_Tekst);
            SpellingDocument.SpellingVerversLocatie();

            m_WoordenGewijzigd++;

            if (m_WoordenGewijzigd > 0)
            {
                m_ubtLaatsteOngedaanMaken.Enabled = true;
            }

            if (toNextError)
            {
                if (m_FoutIndex < m_Errors.Count - 1)
                {
                    VolgendeErrorEnDefaultVerwerken();
                }
                else
                {
                    Tekst = VolgendeTekstEnDefaultVerwerken();
                }
            }
        }
    }

    /// <summary>
    /// Finds the next text with errors and applies stored decisions until an error needs the user.
    /// It returns Tekst rather than the local variable, because nested calls in ErrorVerwerken may
    /// have loaded a later text; null means the session ended.
    /// </summary>
    private string? VolgendeTekstEnDefaultVerwerken()
    {
        string? volgendeTekst;
        Tekst = volgendeTekst = VolgendeFoutGespeldeTekst();

        while (!string.IsNullOrEmpty(volgendeTekst) && !ErrorVerwerken())
        {
        }

        return Tekst;
    }

    private void LeesInstellingen()
    {
        m_uceTaalWoordenlijst.Text = _spellChecker.DictionaryNaam;
    }

    /// <summary>
    /// Lists the *.dict files at the top level of the dictionary folder by file name only.
    /// </summary>
    private void VulLandenCombo()
    {
        m_uceTaalWoordenlijst.Items.Clear();
        foreach (var fileName in Directory.GetFiles(BSpellChecker.AppDictionaryPad, "*.dict", SearchOption.TopDirectoryOnly))
        {
            m_uceTaalWoordenlijst.Items.Add(Path.GetFileName(fileName));
        }
    }

#region Form Overrides

    /// <summary>
    /// Design mode stops here, because filling the combo needs the dictionary folder and the spell
    /// checker.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        if (this.IsInDesignMode())
        {
            return;
        }

        VulLandenCombo();
        LeesInstellingen();

        ZetTitel(m_uceTaalWoordenlijst.Text);
    }

    protected override void OnClosed(EventArgs e)
    {
        SpellingDocument = null;
        base.OnClosed(e);
    }

    protected override void OnClosing(CancelEventArgs e)
    {
        base.OnClosing(e);
    }

#endregion

#region Eventhandlers

    private void m_ubtEenmaalNegeren_Click(object sender, EventArgs e)
    {
        VolgendeError();
    }

    /// <summary>
    /// Stores the edit box text, which is normally the flagged word, and then skips every error
    /// stored decisions cover.
    /// </summary>
    private void m_ubtAllesNegeren_Click(object sender, EventArgs e)
    {
        // voeg toe aan lijst met woorden die moeten worden genegeerd
        if (!m_AllenNegeren.Contains(m_utbNietInWoordenlijst.Text))
        {
            m_AllenNegeren.Add(m_utbNietInWoordenlijst.Text);
        }

        VolgendeErrorEnDefaultVerwerken();
    }

    /// <summary>
    /// Advances only when the word was added; otherwise the current error stays on screen.
    /// </summary>
    private void m_ubtToevoegenAanWoordenlijst_Click(object sender, EventArgs e)
    {
        // voeg toe aan woordenlijst
        if (_spellChecker.AddWordToUserDictionary(m_utbNietInWoordenlijst.Text))
        {
            VolgendeError();
        }
    }

    private void m_ubtWijzigen_Click(object sender, EventArgs e)
    {
        Wijzigen();
    }

    /// <summary>
    /// A suggestion must be selected, and a word already in the map is not added again, because
    /// Dictionary.Add would throw on a duplicate key.
    /// </summary>
    private void m_ubtAllesWijzigen_Click(object sender, EventArgs e)
    {
        if ((m_ulvSuggesties!.ActiveItem != null) && !m_AllenWijzigen.ContainsKey(m_utbNietInWoordenlijst.Text))
        {
            m_AllenWijzigen.Add(m_utbNietInWoordenlijst.Text, m_ulvSuggesties.ActiveItem.Text);
            Wijzigen(m_ulvSuggesties.ActiveItem.Text);
        }
    }

    private void m_ubtAutoCorrectie_Click(object sender, EventArgs e)
    {
    }

    private void m_ubtOpties_Click(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Undo is delegated to the document; the button is disabled once the change count drops to
    /// zero.
    /// </summary>
    private void m_ubtLaatsteOngedaanMaken_Click(object sender, EventArgs e)
    {
        SpellingDocument!.SpellingLaatsteOngedaanMaken();
        if (--m_WoordenGewijzigd <= 0)
        {
            m_ubtLaatsteOngedaanMaken.Enabled = false;
        }
    }

    private void m_ubtAnnuleren_Click(object sender, EventArgs e)
    {
        // Setting DialogResult closes a form that is shown modally.
        DialogResult = DialogResult.Cancel;
    }

    private void m_ulvSuggesties_ItemDoubleClick(object sender, Infragistics.Win.UltraWinListView.ItemDoubleClickEventArgs e)
    {
        Wijzigen();
    }

    /// <summary>
    /// Ignore-all, add-to-dictionary and change-all are enabled only while the edit box still
    /// matches the flagged word (ignoring case); a typed replacement can only be applied with
    /// Change. This needs m_Errors to be set.
    /// </summary>
    private void m_utbNietInWoordenlijst_TextChanged(object sender, EventArgs e)
    {
        var enabled = string.Compare(m_Errors![m_FoutIndex].CheckedWord, m_utbNietInWoordenlijst.Text, StringComparison.OrdinalIgnoreCase) == 0;

        m_ulvSuggesties.Enabled = enabled;
        m_ubtAllesNegeren.Enabled = enabled;
        m_ubtToevoegenAanWoordenlijst.Enabled = enabled;
        m_ubtAllesWijzigen.Enabled = enabled;
    }

    private void m_uceTaalWoordenlijst_ValueChanged(object sender, EventArgs e)
    {
        var newDictionary = m_uceTaalWoordenlijst.SelectedItem.DisplayText;
        // Only a successful switch rechecks the current text from its first error.
        if (_spellChecker.WijzigDictionary(newDictionary) == SpellCheckerDictionaryWijzigenResult.Gewijzigd)
        {
            ZetTitel(newDictionary);
            InitTekst(null);
        }
    }

#endregion

    /// <summary>
    /// Builds the title from the dictionary file name: a name containing "german", in any case,
    /// shows "Deutsch". When no known key matches, the file name itself is used.
    /// </summary>
    private void ZetTitel(string dictionary)
    {
        var taalDictionaryNaam = new Dictionary<string, string>();
        taalDictionaryNaam.Add("dutch", "Nederlands");
        taalDictionaryNaam.Add("german", "Deutsch");
        taalDictionaryNaam.Add("english", "English");
        taalDictionaryNaam.Add("french", "Français");

        var talenNaam = string.Empty;
        foreach (var dictNaam in taalDictionaryNaam)
        {
            if (dictionary.IndexOf(dictNaam.Key, StringComparison.OrdinalIgnoreCase) >= 0)
            {
                talenNaam = dictNaam.Value;
                break;
            }
        }

        if (string.IsNullOrEmpty(talenNaam))
        {
            talenNaam = dictionary;
        }

        Text = string.Format(ProjectResources.BRSpellingTitel, talenNaam);
    }

#region Windows Form Designer generated code

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            components?.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        var resources = new ComponentResourceManager(typeof(BSpellCheckerDlg));
        m_utbNietInWoordenlijst = new UltraTextEditor();
        m_ubtWijzigen = new UltraButton();
        m_ulbNietInWoordenlijst = new UltraLabel();
        m_ulvSuggesties = new UltraListView();
        m_ulbSuggesties = new UltraLabel();
        m_ubtAnnuleren = new UltraButton();
        m_ulbTaalWoordenlijst = new UltraLabel();
        m_ubtEenmaalNegeren = new UltraButton();
        m_ubtAllesNegeren = new UltraButton();
        m_ubtToevoegenAanWoordenlijst = new UltraButton();
        m_ubtAllesWijzigen = new UltraButton();
        m_ubtAutoCorrectie = new UltraButton();
        m_ubtOpties = new UltraButton();
        m_ubtLaatsteOngedaanMaken = new UltraButton();
        m_uceTaalWoordenlijst = new UltraComboEditor();
        ((ISupportInitialize)(m_utbNietInWoordenlijst)).BeginInit();
        ((ISupportInitialize)(m_ulvSuggesties)).BeginInit();
        ((ISupportInitialize)(m_uceTaalWoordenlijst)).BeginInit();
        SuspendLayout();
        // 
        // m_utbNietInWoordenlijst
        // 
        resources.ApplyResources(m_utbNietInWoordenlijst, "m_utbNietInWoordenlijst");
        m_utbNietInWoordenlijst.AlwaysInEditMode = true;
        m_utbNietInWoordenlijst.Name = "m_utbNietInWoordenlijst";
        m_utbNietInWoordenlijst.TextChanged += m_utbNietInWoordenlijst_TextChanged;
        // 
        // m_ubtWijzigen
        // 
        resources.ApplyResources(m_ubtWijzigen, "m_ubtWijzigen");
        m_ubtWijzigen.Name = "m_ubtWijzigen";
        m_ubtWijzigen.Click += m_ubtWijzigen_Click;
        // 
        // m_ulbNietInWoordenlijst
        // 
        resources.ApplyResources(m_ulbNietInWoordenlijst, "m_ulbNietInWoordenlijst");
        m_ulbNietInWoordenlijst.Name = "m_ulbNietInWoordenlijst";
        // 
        // m_ulvSuggesties
        // 
        resources.ApplyResources(m_ulvSuggesties, "m_ulvSuggesties");
        m_ulvSuggesties.ItemSettings.HideSelection = false;
        m_ulvSuggesties.MainColumn.AllowMoving = DefaultableBoolean.False;
        m_ulvSuggesties.MainColumn.AllowSizing = DefaultableBoolean.False;
        m_ulvSuggesties.MainColumn.AllowSorting = DefaultableBoolean.False;
        m_ulvSuggesties.MainColumn.DataType = typeof(string);
        m_ulvSuggesties.MainColumn.Text = resources.GetString("m_ulvSuggesties.MainColumn.Text");
        m_ulvSuggesties.Name = "m_ulvSuggesties";
        m_ulvSuggesties.View = Infragistics.Win.UltraWinListView.UltraListViewStyle.List;
        m_ulvSuggesties.ViewSettingsDetails.ImageSize = new Size(0, 0);
        m_ulvSuggesties.ViewSettingsList.ImageSize = new Size(0, 0);
        m_ulvSuggesties.ViewSettingsList.MultiColumn = false;
        m_ulvSuggesties.ItemDoubleClick += m_ulvSuggesties_ItemDoubleClick;
        // 
        // m_ulbSuggesties
        // 
        resources.ApplyResources(m_ulbSuggesties, "m_ulbSuggesties");
        m_ulbSuggesties.Name = "m_ulbSuggesties";
        // 
        // m_ubtAnnuleren
        // 
        resources.ApplyResources(m_ubtAnnuleren, "m_ubtAnnuleren");
        m_ubtAnnuleren.DialogResult = DialogResult.Cancel;
        m_ubtAnnuleren.Name = "m_ubtAnnuleren";
        m_ubtAnnuleren.Click += m_ubtAnnuleren_Click;
        // 
        // m_ulbTaalWoordenlijst
        // 
        resources.ApplyResources(m_ulbTaalWoordenlijst, "m_ulbTaalWoordenlijst");
        m_ulbTaalWoordenlijst.Name = "m_ulbTaalWoordenlijst";
        // 
        // m_ubtEenmaalNegeren
        // 
        resources.ApplyResources(m_ubtEenmaalNegeren, "m_ubtEenmaalNegeren");
        m_ubtEenmaalNegeren.Name = "m_ubtEenmaalNegeren";
        m_ubtEenmaalNegeren.Click += m_ubtEenmaalNegeren_Click;
        // 
        // m_ubtAllesNegeren
        // 
        resources.ApplyResources(m_ubtAllesNegeren, "m_ubtAllesNegeren");
        m_ubtAllesNegeren.Name = "m_ubtAllesNegeren";
        m_ubtAllesNegeren.Click += m_ubtAllesNegeren_Click;
        // 
        // m_ubtToevoegenAanWoordenlijst
        // 
        resources.ApplyResources(m_ubtToevoegenAanWoordenlijst, "m_ubtToevoegenAanWoordenlijst");
        m_ubtToevoegenAanWoordenlijst.Name = "m_ubtToevoegenAanWoordenlijst";
        m_ubtToevoegenAanWoordenlijst.Click += m_ubtToevoegenAanWoordenlijst_Click;
        // 
        // m_ubtAllesWijzigen
        // 
        resources.ApplyResources(m_ubtAllesWijzigen, "m_ubtAllesWijzigen");
        m_ubtAllesWijzigen.Name = "m_ubtAllesWijzigen";
        m_ubtAllesWijzigen.Click += m_ubtAllesWijzigen_Click;
        // 
        // m_ubtAutoCorrectie
        // 
        resources.ApplyResources(m_ubtAutoCorrectie, "m_ubtAutoCorrectie");
        m_ubtAutoCorrectie.Name = "m_ubtAutoCorrectie";
        m_ubtAutoCorrectie.Click += m_ubtAutoCorrectie_Click;
        // 
        // m_ubtOpties
        // 
        resources.ApplyResources(m_ubtOpties, "m_ubtOpties");
        m_ubtOpties.Name = "m_ubtOpties";
        m_ubtOpties.Click += m_ubtOpties_Click;
        // 
        // m_ubtLaatsteOngedaanMaken
        // 
        resources.ApplyResources(m_ubtLaatsteOngedaanMaken, "m_ubtLaatsteOngedaanMaken");
        m_ubtLaatsteOngedaanMaken.Name = "m_ubtLaatsteOngedaanMaken";
        m_ubtLaatsteOngedaanMaken.Click += m_ubtLaatsteOngedaanMaken_Click;
        // 
        // m_uceTaalWoordenlijst
        // 
        resources.ApplyResources(m_uceTaalWoordenlijst, "m_uceTaalWoordenlijst");
        m_uceTaalWoordenlijst.Name = "m_uceTaalWoordenlijst";
        m_uceTaalWoordenlijst.ValueChanged += m_uceTaalWoordenlijst_ValueChanged;
        // 
        // BSpellCheckerDlg
        // 
        resources.ApplyResources(this, "$this");
        CancelButton = m_ubtAnnuleren;
        Controls.Add(m_uceTaalWoordenlijst);
        Controls.Add(m_ubtLaatsteOngedaanMaken);
        Controls.Add(m_ubtOpties);
        Controls.Add(m_ubtAutoCorrectie);
        Controls.Add(m_ubtAllesWijzigen);
        Controls.Add(m_ubtToevoegenAanWoordenlijst);
        Controls.Add(m_ubtAllesNegeren);
        Controls.Add(m_ubtEenmaalNegeren);
        Controls.Add(m_ulbTaalWoordenlijst);
        Controls.Add(m_ubtAnnuleren);
        Controls.Add(m_ulbSuggesties);
        Controls.Add(m_ulvSuggesties);
        Controls.Add(m_ulbNietInWoordenlijst);
        Controls.Add(m_ubtWijzigen);
        Controls.Add(m_utbNietInWoordenlijst);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        Name = "BSpellCheckerDlg";
        ((ISupportInitialize)(m_utbNietInWoordenlijst)).EndInit();
        ((ISupportInitialize)(m_ulvSuggesties)).EndInit();
        ((ISupportInitialize)(m_uceTaalWoordenlijst)).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private IContainer components = null;

    private UltraTextEditor m_utbNietInWoordenlijst;
    private UltraButton m_ubtWijzigen;
    private UltraLabel m_ulbNietInWoordenlijst;
    private UltraListView m_ulvSuggesties;
    private UltraLabel m_ulbSuggesties;
    private UltraButton m_ubtAnnuleren;
    private UltraButton m_ubtAutoCorrectie;
    private UltraButton m_ubtAllesWijzigen;
    private UltraButton m_ubtToevoegenAanWoordenlijst;
    private UltraButton m_ubtAllesNegeren;
    private UltraButton m_ubtEenmaalNegeren;
    private UltraLabel m_ulbTaalWoordenlijst;
    private UltraButton m_ubtLaatsteOngedaanMaken;
    private UltraButton m_ubtOpties;
    private UltraComboEditor m_uceTaalWoordenlijst;
#endregion

    /// <summary>
    /// Exposes the modal ShowDialog with an owner window through the dialog interface.
    /// </summary>
    DialogResult IBSpellCheckerDlg.ShowDialog(IWin32Window parent)
    {
        return ShowDialog(parent);
    }
}
