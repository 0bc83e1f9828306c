namespace TalviNix.BL.Brink;

/// <summary>
/// Base of the stored items: holds the mutation status and its rules.
/// </summary>
public abstract class BBewaarItem : IBewaarItem
{
    private BewaarItemMutatieStatus m_MutatieStatus;

    protected BBewaarItem(BewaarItemMutatieStatus status = BewaarItemMutatieStatus.Nieuw)
    {
        m_MutatieStatus = status;
    }

    public BewaarItemMutatieStatus _MutatieStatus => m_MutatieStatus;

    public virtual void ZetMutatieStatus(BewaarItemMutatieStatus status)
    {
        m_MutatieStatus = status;
    }

    public BewaarItemMutatieStatus GeefMutatieStatus(bool alleenWijzigingen)
    {
        if (alleenWijzigingen || m_MutatieStatus == BewaarItemMutatieStatus.Verwijderd)
        {
            return m_MutatieStatus;
        }

        return BewaarItemMutatieStatus.Nieuw;
    }

    /// <summary>
    /// Marks a stored item as changed; a new item stays new until it is written.
    /// </summary>
    public void OpslaanAlsGewijzigd()
    {
        if (m_MutatieStatus == BewaarItemMutatieStatus.Origineel)
        {
            m_MutatieStatus = BewaarItemMutatieStatus.Gewijzigd;
        }
    }

    public virtual void MutatieVerwerkt()
    {
        m_MutatieStatus = BewaarItemMutatieStatus.Origineel;
    }
}
