/*
 * Keeps two parallel sets of sort options: seven properties for budgets, and the same seven with a
 * Meetstaat prefix for measurement sheets, each pair with matching types. Mask and MeetstaatMask
 * come from ValueRef<string>(), the rest from Value<T>().
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the sort dialog, for budgets and for measurement sheets.
/// </summary>
public class SortDialogConfiguration : ConfigurationBase
{
    public SortDialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    public IConfigurationValueRef<string> Mask => ValueRef<string>();

    public IConfigurationValue<bool> SelectedRowsOnly => Value<bool>();

    public IConfigurationValue<bool> IgnoreCase => Value<bool>();

    public IConfigurationValue<bool> CommentRowsKostenpost => Value<bool>();

    public IConfigurationValue<int> SortLevel => Value<int>();

    public IConfigurationValue<int> CodeColumn => Value<int>();

    public IConfigurationValue<bool> SortAssending => Value<bool>();

    /// <summary>
    /// The Meetstaat group mirrors the properties above it one for one, the SortAssending spelling
    /// included. Adding an option to one set without the other puts the two sets out of step.
    /// </summary>
    public IConfigurationValueRef<string> MeetstaatMask => ValueRef<string>();

    public IConfigurationValue<bool> MeetstaatSelectedRowsOnly => Value<bool>();

    public IConfigurationValue<bool> MeetstaatIgnoreCase => Value<bool>();

    public IConfigurationValue<bool> MeetstaatCommentRowsKostenpost => Value<bool>();

    public IConfigurationValue<int> MeetstaatSortLevel => Value<int>();

    public IConfigurationValue<int> MeetstaatCodeColumn => Value<int>();

    public IConfigurationValue<bool> MeetstaatSortAssending => Value<bool>();
}
