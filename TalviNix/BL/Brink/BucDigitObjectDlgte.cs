namespace TalviNix.BL.Brink;

/// <summary>
/// Tells the digitizer that a graphic measurement object was added, changed or removed.
/// </summary>
public delegate void BucDigitObjectDlgte(BGrafischObject grafischObject, EDigitObjectActie actie);
