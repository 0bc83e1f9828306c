using System.IO;
using TalviNix.BL.Brink;

namespace TalviNix.Data.Interfaces;

public static class BegrotingDbExtensions
{
    /// <summary>
    /// De controle van de meetstaatkoppelingen van deze begroting (bijvoorbeeld een prijzenboek), of
    /// null als er geen begroting is ingelezen.
    /// </summary>
    public static BegrotingConsistentieControle? AlsBegrotingMskControle(this IBegrotingDb begrotingDb)
    {
        return begrotingDb._Begroting == null
            ? null
            : new BegrotingConsistentieControle(begrotingDb._Begroting, begrotingDb.GeefLocatie(), begrotingDb._AlleenLezen);
    }

    /// <summary>Leest de begroting en daarna haar meetstaten.</summary>
    public static bool InlezenInclMeetstaten(this IBegrotingDb begrotingDb, bool allesLezen)
    {
        if (!begrotingDb.Inlezen(allesLezen))
        {
            return false;
        }

        begrotingDb.LeesMeetstaten();
        return true;
    }

    public static BMetingKoppeling MaakMetingKoppeling(this IBegrotingDb begrotingDb, EMetingRegelSoort rglSoort, int mstId, int goId, int rglId, int klmId)
    {
        return begrotingDb._MetingDb.MaakMetingKoppeling(rglSoort, mstId, goId, rglId, klmId);
    }

    /// <summary>
    /// Kopieert de begroting naar het doelbestand: een begroting in tabellen kopieert zich in de
    /// opslag, een begroting als bestand wordt als bestand gekopieerd.
    /// </summary>
    public static void KopieerBgr(this IBegrotingDb begrotingDb, string doelBestand)
    {
        if (begrotingDb is BegrotingDb tabelBegroting)
        {
            tabelBegroting.KopieerBgr(doelBestand);
            return;
        }

        File.Copy(begrotingDb.GeefLocatie(), doelBestand, false);
    }
}
