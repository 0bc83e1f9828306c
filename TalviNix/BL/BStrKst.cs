namespace TalviNix.BL;

/// <summary>
/// One text per cost kind (EKst), e.g. the monitoring codes of a line.
/// </summary>
public class BStrKst
{
    private readonly string[] m_Waarden = new string[(int)EKst.kolomKosten];

    public BStrKst()
    {
        for (int i = 0; i < m_Waarden.Length; i++) m_Waarden[i] = string.Empty;
    }

    public BStrKst(BStrKst bron)
    {
        bron.m_Waarden.CopyTo(m_Waarden, 0);
    }

    public string this[EKst kst]
    {
        get => m_Waarden[(int)kst];
        set => m_Waarden[(int)kst] = value ?? string.Empty;
    }
}
