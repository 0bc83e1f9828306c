namespace TalviNix.BL;

/// <summary>
/// Attributes of an estimate line that the article portal reads, as the table column of that
/// datum of the line (BBegrotingsRegel.EGegeven).
/// </summary>
public enum EBgrxAttribuut
{
    /// <summary>The type description of the line's resource (its hour-norm type): only a direct cost line with a resource has one.</summary>
    BgrxGstrTypeOmsch = (int)BBegrotingsRegel.EGegeven.Uurnormtype,

    /// <summary>The article's link (information URL) of the line's resource.</summary>
    BgrxGstrIBlLink_ = (int)BBegrotingsRegel.EGegeven.Url,
}
