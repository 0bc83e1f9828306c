using TalviNix.DependencyConfiguration;

namespace TalviNix.BL.Brink;

/// <summary>
/// The code kinds (code lists) of the code file shown as a file list; Verversen reads them again.
/// </summary>
public class CodesoortLijst : BestandenLijst, IDirectoryLijst
{
    public CodesoortLijst()
        : base(IoC.Resolve<ICodeBeheer>().GeefCodeSoorten())
    {
    }

    /// <summary>Reads the code kinds again from the code file.</summary>
    public new void Verversen()
    {
        while (Aantal() > 0)
        {
            Verwijderen(0);
        }

        BestandenToevoegen(IoC.Resolve<ICodeBeheer>().GeefCodeSoorten());
    }
}
