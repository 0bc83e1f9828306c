using System.Globalization;
using System.Text;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.BL.Brink;

/// <summary>
/// Column edits of a table (Bewerken, kolom): a formula over a column, copying a column into
/// another, initialising a column, aligning a text column and checking a code column for doubles.
/// Each works on the selected rows, or on all rows when no selection is given, and takes its
/// settings from the dialog that asked for it (ILanraVan.Dialog).
/// </summary>
public static class BBewerk
{
    /// <summary>Copy actions of the copy dialog: replace, put before, put after the target's text.</summary>
    private const int c_KopieerVervang = 0;
    private const int c_KopieerToevoegenErvoor = 1;

    /// <summary>
    /// A column initialisation that was done: the column and what it was filled with.
    /// </summary>
    public class BInitialiseren
    {
        internal BInitialiseren(string kolomNaam, int aantalRijen)
        {
            _KolomNaam = kolomNaam;
            _AantalRijen = aantalRijen;
        }

        public string _KolomNaam { get; }

        public int _AantalRijen { get; }

        /// <summary>The caption of the command in the undo list.</summary>
        public string GeefOpdrachtTekst() => $"Kolom '{_KolomNaam}' initialiseren";
    }

    /// <summary>
    /// A column copy that was done: from which column into which.
    /// </summary>
    public class BKlmKopieren
    {
        internal BKlmKopieren(string vanKolomNaam, string naarKolomNaam, int aantalRijen)
        {
            _VanKolomNaam = vanKolomNaam;
            _NaarKolomNaam = naarKolomNaam;
            _AantalRijen = aantalRijen;
        }

        public string _VanKolomNaam { get; }

        public string _NaarKolomNaam { get; }

        public int _AantalRijen { get; }

        /// <summary>The caption of the command in the undo list.</summary>
        public string GeefOpdrachtTekst() => $"Kolom '{_VanKolomNaam}' kopiëren naar '{_NaarKolomNaam}'";
    }

    private static ILanraVan LanraVan => IoC.Resolve<ILanraVan>();

    /// <summary>Columns that hold text (also memo, code and control code columns).</summary>
    private static bool IsTekst(EDatatype datatype) =>
        datatype is EDatatype.Tekst or EDatatype.Memo or EDatatype.Code or EDatatype.Stuurcode;

    /// <summary>The rows to edit: the selection's rows within the table, or all rows.</summary>
    private static List<int> Rijen(IROTabel tabel, BSelectie? selectie)
    {
        int aantal = tabel.AantalRijen();
        return selectie == null
            ? Enumerable.Range(0, aantal).ToList()
            : selectie.GeefIndexen().Where(r => r >= 0 && r < aantal).Distinct().OrderBy(r => r).ToList();
    }

    /// <summary>
    /// Puts the calculator formula of the formula dialog over the chosen column
    /// (Dialog.KlmFormuleVeld): in each row W stands for the cell's value; the result is rounded as
    /// the calculator is set. Formula errors throw (FormatException, OverflowException,
    /// ArgumentException) before anything is written for that row.
    /// </summary>
    public static void KlmFormule(IFCTabel tabel, BSelectie? selectie)
    {
        var lanraVan = LanraVan;
        int kolom = lanraVan.Dialog.KlmFormuleVeld.Value ?? 0;
        string formule = lanraVan.Dialog.Calculator.FormuleText.Value ?? string.Empty;
        var regel = (BAfronden.AfrondRegel)(lanraVan.Dialog.Calculator.RoundRule.Value ?? 0);
        int decimalen = lanraVan.Dialog.Calculator.RoundDecimals.Value ?? 0;
        if (!tabel.KolomWijzigbaar(kolom))
        {
            return;
        }

        var afronden = IoC.Resolve<IBAfronden>();
        var rekenaar = new BFormule();
        foreach (int rij in Rijen(tabel, selectie))
        {
            double waarde = tabel.VeldDouble(kolom, rij, out _);
            double resultaat = rekenaar.Formule(VulWaardeIn(formule, waarde)).ToDouble();
            tabel.VeldDouble(kolom, rij, afronden.Getal(resultaat, decimalen, regel));
        }
    }

    /// <summary>
    /// Replaces every W of a calculator formula by the value; a digit right before or after W
    /// multiplies (2W is 2*W), as the calculator reads it.
    /// </summary>
    private static string VulWaardeIn(string formule, double waarde)
    {
        string getal = "(" + waarde.ToString("0.###############", CultureInfo.InvariantCulture) + ")";
        var resultaat = new StringBuilder();
        for (int i = 0; i < formule.Length; i++)
        {
            char c = formule[i];
            if (c != 'W')
            {
                resultaat.Append(c);
                continue;
            }

            if (i > 0 && char.IsDigit(formule[i - 1]))
            {
                resultaat.Append('*');
            }

            resultaat.Append(getal);
            if (i + 1 < formule.Length && char.IsDigit(formule[i + 1]))
            {
                resultaat.Append('*');
            }
        }

        return resultaat.ToString();
    }

    /// <summary>
    /// Writes the calculator's result (Dialog.Calculator.Formule) into one cell; a result that is
    /// no number throws FormatException.
    /// </summary>
    public static void FormuleCalculator(IFCTabel tabel, int kolom, int rij, string formule)
    {
        string tekst = (formule ?? string.Empty).Trim();
        EDatatype datatype = tabel.KolomDatatype(kolom)._Datatype;
        if (IsTekst(datatype))
        {
            tabel.VeldString(kolom, rij, tekst);
            return;
        }

        double waarde = tekst.ToDouble();
        if (datatype == EDatatype.Integer)
        {
            tabel.VeldInteger(kolom, rij, (int)Math.Round(waarde));
        }
        else
        {
            tabel.VeldDouble(kolom, rij, waarde);
        }
    }

    /// <summary>
    /// Copies the column chosen in the copy dialog (CopyColumnDialog.FromColumnIndex) into the
    /// target column (ToColumnIndex). Into a text column the value replaces the text or is put
    /// before or after it (ReplaceAction 0, 1, 2); other columns take the value.
    /// </summary>
    public static BKlmKopieren KlmKopieren(IFCTabel tabel, BSelectie? selectie)
    {
        var instellingen = LanraVan.Dialog.CopyColumnDialog;
        int van = instellingen.FromColumnIndex.Value ?? 0;
        int naar = instellingen.ToColumnIndex.Value ?? 0;
        int actie = instellingen.ReplaceAction.Value ?? c_KopieerVervang;

        var rijen = Rijen(tabel, selectie);
        if (tabel.KolomWijzigbaar(naar))
        {
            EDatatype naarType = tabel.KolomDatatype(naar)._Datatype;
            foreach (int rij in rijen)
            {
                switch (IsTekst(naarType) ? EDatatype.Tekst : naarType)
                {
                    case EDatatype.Tekst:
                        string tekst = tabel.VeldString(van, rij) ?? string.Empty;
                        string bestaand = tabel.VeldString(naar, rij) ?? string.Empty;
                        tabel.VeldString(naar, rij, actie == c_KopieerVervang ? tekst
                            : actie == c_KopieerToevoegenErvoor ? tekst + bestaand
                            : bestaand + tekst);
                        break;
                    case EDatatype.Integer:
                        tabel.VeldInteger(naar, rij, tabel.VeldInteger(van, rij, out _));
                        break;
                    case EDatatype.Datum:
                        tabel.VeldDatum(naar, rij, tabel.VeldDatum(van, rij, out _));
                        break;
                    case EDatatype.Boolean:
                        tabel.VeldBoolean(naar, rij, tabel.VeldBoolean(van, rij));
                        break;
                    default:
                        tabel.VeldDouble(naar, rij, tabel.VeldDouble(van, rij, out _));
                        break;
                }
            }
        }

        return new BKlmKopieren(tabel.KolomNaam(van), tabel.KolomNaam(naar), rijen.Count);
    }

    /// <summary>
    /// Fills the column as the initialise dialog is set (InitializeDialog.DataType): numbers from
    /// the start value on with the step; text through the mask (a '?' keeps the character of the
    /// cell, a '*' keeps the rest, any other character is put in place); dates with the date. With
    /// <paramref name="vanuitElement"/> on a table with a hierarchy, the numbers start again from
    /// the start value under each element.
    /// </summary>
    public static BInitialiseren Initialiseren(IFCTabel tabel, int kolom, BSelectie? selectie, bool vanuitElement)
    {
        var instellingen = LanraVan.Dialog.InitializeDialog;
        var soort = (EDatatype)(instellingen.DataType.Value ?? (int)EDatatype.Double);
        double start = instellingen.StartValue.Value ?? 0;
        double stap = instellingen.StepValue.Value ?? 0;
        string masker = instellingen.Mask.Value ?? string.Empty;
        DateTime datum = instellingen.Date.Value ?? DateTime.MinValue;
        bool perElement = vanuitElement && tabel is IInitialiseerHierarchie;

        var rijen = Rijen(tabel, selectie);
        EDatatype kolomType = tabel.KolomDatatype(kolom)._Datatype;
        double waarde = start;
        foreach (int rij in rijen)
        {
            if (perElement && tabel.RijSoort(rij) == 'E')
            {
                waarde = start;
                continue;
            }

            switch (soort)
            {
                case EDatatype.Tekst:
                    tabel.VeldString(kolom, rij, PasMaskerToe(tabel.VeldString(kolom, rij) ?? string.Empty, masker));
                    break;
                case EDatatype.Datum:
                    tabel.VeldDatum(kolom, rij, datum);
                    break;
                default:
                    if (IsTekst(kolomType))
                    {
                        tabel.VeldString(kolom, rij, waarde.ToString(CultureInfo.CurrentCulture));
                    }
                    else if (kolomType == EDatatype.Integer)
                    {
                        tabel.VeldInteger(kolom, rij, (int)Math.Round(waarde));
                    }
                    else
                    {
                        tabel.VeldDouble(kolom, rij, waarde);
                    }

                    waarde += stap;
                    break;
            }
        }

        return new BInitialiseren(tabel.KolomNaam(kolom), rijen.Count);
    }

    /// <summary>
    /// The text through the mask: '?' keeps the character at that place, '*' keeps the rest of the
    /// text, any other character replaces it.
    /// </summary>
    private static string PasMaskerToe(string tekst, string masker)
    {
        var resultaat = new StringBuilder();
        for (int i = 0; i < masker.Length; i++)
        {
            char m = masker[i];
            if (m == '*')
            {
                if (i < tekst.Length)
                {
                    resultaat.Append(tekst, i, tekst.Length - i);
                }

                return resultaat.ToString();
            }

            if (m == '?')
            {
                if (i < tekst.Length)
                {
                    resultaat.Append(tekst[i]);
                }
            }
            else
            {
                resultaat.Append(m);
            }
        }

        return resultaat.ToString();
    }

    /// <summary>
    /// Aligns the text of a column to the left: the spaces around each text are taken away.
    /// </summary>
    public static void Uitlijnen(IFCTabel tabel, int kolom, BSelectie? selectie)
    {
        if (!tabel.KolomWijzigbaar(kolom) || !IsTekst(tabel.KolomDatatype(kolom)._Datatype))
        {
            return;
        }

        foreach (int rij in Rijen(tabel, selectie))
        {
            string tekst = tabel.VeldString(kolom, rij) ?? string.Empty;
            string uitgelijnd = tekst.Trim();
            if (uitgelijnd != tekst)
            {
                tabel.VeldString(kolom, rij, uitgelijnd);
            }
        }
    }

    /// <summary>
    /// Reports every code of the column that occurs more than once (empty codes left out) in the
    /// logbook, with the line it stands on (turned into the line the user sees by
    /// <paramref name="regelAlias"/>).
    /// </summary>
    public static void ControleerDubbeleCodes(IROTabel tabel, int kolom, BSelectie? selectie, BRegelAliasDlgte? regelAlias)
    {
        var logboek = IoC.Resolve<ILogboek>();
        var gezien = new Dictionary<string, int>(StringComparer.CurrentCultureIgnoreCase);
        foreach (int rij in Rijen(tabel, selectie))
        {
            string code = (tabel.VeldString(kolom, rij) ?? string.Empty).Trim();
            if (code.Length == 0)
            {
                continue;
            }

            if (!gezien.TryGetValue(code, out int eerste))
            {
                gezien[code] = rij;
                continue;
            }

            var context = new BContext { _RegelNummer = rij };
            if (regelAlias != null)
            {
                regelAlias(context);
            }
            else
            {
                context._ExtraNummer = rij;
                context._RegelNummer = rij + 1;
            }

            logboek.Toevoegen(tabel.TabelNaam(), context._RegelNummer,
                $"Code '{code}' in kolom '{tabel.KolomNaam(kolom)}' komt dubbel voor (ook op regel {eerste + 1}).", context);
        }
    }
}
