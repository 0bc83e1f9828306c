/*
 * Acts as the parent of the dialog settings. Besides its own values, it returns typed child
 * sections through Section<T>(), so callers navigate paths such as
 * DialogConfiguration.Replace.SearchText. Single values come from Value<T>() for value types and
 * from ValueRef<T>() for reference types; lists come from CollectionRef<string>(). Every child
 * type takes the same (store, scope, path) constructor as this class. Because every member is
 * expression-bodied, each access calls the helper again.
 */
using LanraVan.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Settings of the dialogs: window positions, column widths and each dialog's last choices.
/// </summary>
public class DialogConfiguration : ConfigurationBase
{
    public DialogConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    /// <summary>
    /// ConfigurationBeheerForm holds a ConfigurationFormState through ValueRef, the only property
    /// here whose value is neither a primitive nor a string.
    /// </summary>
    public IConfigurationValueRef<ConfigurationFormState> ConfigurationBeheerForm => ValueRef<ConfigurationFormState>();

    /// <summary>
    /// FormLocations and Lijsten are string collections from CollectionRef&lt;string&gt;(); each
    /// holds many string entries rather than one value.
    /// </summary>
    public IConfigurationCollection<IConfigurationValueRef<string>> FormLocations => CollectionRef<string>();

    public IConfigurationCollection<IConfigurationValueRef<string>> Lijsten => CollectionRef<string>();

    public IConfigurationValueRef<string> StatusBarInfo => ValueRef<string>();

    public IConfigurationValue<int> KlmFormuleVeld => Value<int>();

    public PricesConfiguration Prices => Section<PricesConfiguration>();

    public Ixtavo2baDialogConfiguration Ixtavo2baDialog => Section<Ixtavo2baDialogConfiguration>();

    public CalculatorConfiguration Calculator => Section<CalculatorConfiguration>();

    public ReplaceConfiguration Replace => Section<ReplaceConfiguration>();

    public CopyColumnDialogConfiguration CopyColumnDialog => Section<CopyColumnDialogConfiguration>();

    public SearchDialogConfiguration SearchDialog => Section<SearchDialogConfiguration>();

    public InitializeDialogConfiguration InitializeDialog => Section<InitializeDialogConfiguration>();

    public SortDialogConfiguration SortDialog => Section<SortDialogConfiguration>();

    public GenerateDialogConfiguration GenerateDialog => Section<GenerateDialogConfiguration>();

    public CompressDialogConfiguration CompressDialog => Section<CompressDialogConfiguration>();

    public IndexConfiguration Index => Section<IndexConfiguration>();

    public UpdateDialogConfiguration UpdateDialog => Section<UpdateDialogConfiguration>();

    public MergeDialogConfiguration MergeDialog => Section<MergeDialogConfiguration>();

    public WerkbegrotingConfiguration Werkbegroting => Section<WerkbegrotingConfiguration>();

    public AdmiCodeConfiguration AdmiCode => Section<AdmiCodeConfiguration>();

    public OfferteDialoogConfiguration OfferteDialoog => Section<OfferteDialoogConfiguration>();

    public PrintMeetstaatConfiguration PrintMeetstaat => Section<PrintMeetstaatConfiguration>();
}
