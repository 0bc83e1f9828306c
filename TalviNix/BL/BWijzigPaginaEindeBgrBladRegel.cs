namespace TalviNix.BL;

/// <summary>
/// Switches the page break before a tail-sheet line (row rij of the sheet's table): the caller
/// passes whether the line now starts a new page, and the command turns that around.
/// </summary>
public class BWijzigPaginaEindeBgrBladRegel : BBgrBladOpdracht
{
    private readonly int m_Rij;
    private readonly bool m_NieuwePagina;

    public BWijzigPaginaEindeBgrBladRegel(int rij, bool nieuwePagina) : base("Pagina-einde wijzigen")
    {
        m_Rij = rij;
        m_NieuwePagina = nieuwePagina;
    }

    protected override bool Wijzigen(BBegrotingBlad blad)
    {
        if (blad._Tabel.GeefRegel(m_Rij)?._Functie is not { } functie) return false;
        functie._NieuwePagina = !m_NieuwePagina;
        return true;
    }
}
