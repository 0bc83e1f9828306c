namespace TalviNix.BL.Brink;

/// <summary>
/// Editing of measurement sheet formulas in the model dialogs: the pairs of standard and local
/// function names, and inserting a column, variable or function name at the caret.
/// </summary>
public static class BBrinkFormule
{
    /// <summary>Rows of the function table the dialogs fill (row 0 is the heading).</summary>
    private const int c_FunctiePi = 3;
    private const int c_FunctieE = 4;
    private const int c_FunctieAfronden1 = 14;
    private const int c_FunctieAfronden2 = 15;

    /// <summary>The characters that bound a name in a formula.</summary>
    private const string c_Operatoren = "@+-*/()^<>=()";

    /// <summary>
    /// A function name as it is stored in a formula (standard) and as the user sees it (local).
    /// </summary>
    public class BFunctienaamVertaling
    {
        public BFunctienaamVertaling(string naamStd, string naamLokaal)
        {
            _NaamStd = naamStd ?? string.Empty;
            _NaamLokaal = naamLokaal ?? string.Empty;
        }

        public string _NaamStd { get; }

        public string _NaamLokaal { get; }
    }

    /// <summary>
    /// What to insert into a formula and where: the formula and caret position (both updated by
    /// <see cref="VerwerkWijziging"/>), the picked name, and for a function its row in the
    /// function table (name, opening text, closing text after the operand).
    /// </summary>
    public class FormuleWijzigingArgs
    {
        public bool VerwerkFunctie { get; init; }

        public string Formule { get; set; } = string.Empty;

        public int Positie { get; set; }

        public string NaamKolVarFunc { get; init; } = string.Empty;

        public string[,] Functies { get; init; } = new string[0, 3];

        public int FunctieIndex { get; init; }

        /// <summary>
        /// The name inserted for the rounding functions with one or two arguments.
        /// </summary>
        public string AfrondenAanduiding { get; init; } = string.Empty;
    }

    /// <summary>
    /// Inserts the picked name at the caret, replacing the word around it. A function wraps that
    /// word as its (first) argument; the caret ends inside the function's brackets (after them
    /// for pi and e), or after an inserted column or variable name.
    /// </summary>
    public static string VerwerkWijziging(FormuleWijzigingArgs args)
    {
        string formule = args.Formule ?? string.Empty;
        int positie = Math.Min(Math.Max(args.Positie, 0), formule.Length);
        string naam = args.NaamKolVarFunc ?? string.Empty;
        if (args.VerwerkFunctie && (args.FunctieIndex == c_FunctieAfronden1 || args.FunctieIndex == c_FunctieAfronden2))
        {
            naam = args.AfrondenAanduiding;
        }

        int start = positie;
        int einde = positie;
        if (positie < formule.Length)
        {
            if (einde > 0 && ";;;)(;()".IndexOf(formule.Substring(einde - 1, 2), StringComparison.Ordinal) > -1)
            {
                start = einde - 1;
            }
            else
            {
                while (start > 0 && c_Operatoren.IndexOf(formule[start]) < 0)
                {
                    start--;
                }

                while (einde < formule.Length && c_Operatoren.IndexOf(formule[einde]) < 0)
                {
                    einde++;
                }
            }

            if (start == einde && start > 0
                && ((formule[start] == ')' && formule[start - 1] == ';') || (formule[start] == ';' && formule[start - 1] == ';')))
            {
                start--;
            }
        }

        string eerste = string.Empty;
        string middel = string.Empty;
        string laatste = string.Empty;
        if (formule.Length > start + 1)
        {
            if (start == 0)
            {
                laatste = formule;
            }
            else
            {
                if (einde - start - 1 > 0)
                {
                    eerste = formule.Substring(0, start + 1);
                    middel = formule.Substring(start + 1, einde - start - 1);
                }
                else
                {
                    eerste = formule.Substring(0, start);
                }

                laatste = formule.Substring(einde);
            }
        }
        else
        {
            eerste = formule;
        }

        if (args.VerwerkFunctie && args.FunctieIndex >= 0 && args.FunctieIndex < args.Functies.GetLength(0))
        {
            string openen = args.Functies[args.FunctieIndex, 1] ?? string.Empty;
            string sluiten = args.Functies[args.FunctieIndex, 2] ?? string.Empty;
            positie = args.FunctieIndex == c_FunctiePi || args.FunctieIndex == c_FunctieE
                ? eerste.Length + naam.Length + openen.Length + sluiten.Length + 1
                : eerste.Length + naam.Length + openen.Length;
            formule = eerste + naam + openen + middel + sluiten + laatste;
        }
        else
        {
            formule = eerste + naam + middel + laatste;
            positie = eerste.Length + naam.Length;
        }

        args.Formule = formule;
        args.Positie = Math.Min(positie, formule.Length);
        return formule;
    }
}
