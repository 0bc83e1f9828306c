namespace TalviNix.BL;

/// <summary>
/// The view (screen) something belongs to. (Declared here by the brink area for the log; the model
/// area owns this type and its values.)
/// </summary>
public enum EViewKey
{
}
