namespace TalviNix.BL.Brink;

/// <summary>
/// Stored bytes of a picture or other binary value, as a database field holds them.
/// </summary>
public class BBlob
{
    private readonly byte[] m_Bytes;

    public BBlob(byte[] bytes)
    {
        m_Bytes = bytes ?? Array.Empty<byte>();
    }

    public byte[] GeefBytes()
    {
        return m_Bytes;
    }
}
