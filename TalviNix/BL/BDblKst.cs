namespace TalviNix.BL;

/// <summary>
/// One number per cost kind (EKst), e.g. surcharge percentages or factors.
/// </summary>
public class BDblKst
{
    private readonly double[] m_Waarden = new double[(int)EKst.kolomKosten];

    public BDblKst()
    {
    }

    public BDblKst(BDblKst bron)
    {
        bron.m_Waarden.CopyTo(m_Waarden, 0);
    }

    public double this[EKst kst]
    {
        get => m_Waarden[(int)kst];
        set => m_Waarden[(int)kst] = value;
    }
}
