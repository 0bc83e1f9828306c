/*
 * Stores the print settings and implements IPrintConfiguration. The properties fall into groups,
 * and one pattern repeats three times: a kopvoet file, print options and an opmaak, first for the
 * budget, then with a Filter prefix, then with a Meetstaat prefix. Other groups hold watermark
 * values, budget content switches, bools ending in Expanded, RAW switches with three header rows,
 * a control-code string, and four int margins with an orientation flag.
 */
using LanraVan.Interfaces;
using TalviNix.Configuratie.Interfaces;

namespace LanraVan.Secties;

/// <summary>
/// Print settings: the last choices of the print dialogs and the page setup.
/// </summary>
public class PrintConfiguration : ConfigurationBase, IPrintConfiguration
{
    public PrintConfiguration(ConfigurationStore store, string scope, string path)
        : base(store, scope, path)
    {
    }

    /// <summary>
    /// KopvoetBestand, PrintOpties and OpmaakBegroting form the base trio. FilterKopvoetBestand,
    /// FilterPrintOpties and FilterOpmaakBegroting mirror it with the same types: string, int and
    /// string.
    /// </summary>
    public IConfigurationValueRef<string> KopvoetBestand => ValueRef<string>();

    public IConfigurationValue<int> PrintOpties => Value<int>();

    public IConfigurationValueRef<string> OpmaakBegroting => ValueRef<string>();

    public IConfigurationValueRef<string> OpmaakBegrotingBlad => ValueRef<string>();

    public IConfigurationValueRef<string> FilterKopvoetBestand => ValueRef<string>();

    public IConfigurationValue<int> FilterPrintOpties => Value<int>();

    public IConfigurationValueRef<string> FilterOpmaakBegroting => ValueRef<string>();

    public IConfigurationValueRef<string> MeetstaatKopvoetBestand => ValueRef<string>();

    public IConfigurationValue<int> MeetstaatPrintOpties => Value<int>();

    public IConfigurationValueRef<string> MeetstaatOpmaakBegroting => ValueRef<string>();

    public IConfigurationValue<int> MeetstaatAfdrukken => Value<int>();

    public IConfigurationValue<int> MeetstaatBegrotingsRegels => Value<int>();

    public IConfigurationValue<int> RecapLevel => Value<int>();

    public IConfigurationValue<int> WaterMarkConfig => Value<int>();

    public IConfigurationValueRef<string> WaterMarkText => ValueRef<string>();

    public IConfigurationValue<bool> PrintGraph => Value<bool>();

    public IConfigurationValue<bool> BrutoBegroting => Value<bool>();

    public IConfigurationValue<bool> BrutoAlleBtwRegels => Value<bool>();

    public IConfigurationValue<bool> DoorgerekendeHoeveelheden => Value<bool>();

    public IConfigurationValue<bool> StaartNaBegrotingPost => Value<bool>();

    public IConfigurationValue<bool> GeneraalStaartblad => Value<bool>();

    /// <summary>
    /// The Expanded bools are independent. BegrotingWhatExpanded and BegrotingHowExpanded are read
    /// separately from BegrotingExpanded, and no rule here makes one depend on another.
    /// </summary>
    public IConfigurationValue<bool> BegrotingExpanded => Value<bool>();

    public IConfigurationValue<bool> BegrotingWhatExpanded => Value<bool>();

    public IConfigurationValue<bool> BegrotingHowExpanded => Value<bool>();

    public IConfigurationValue<bool> StaartExpanded => Value<bool>();

    public IConfigurationValue<bool> PrinterExpanded => Value<bool>();

    public IConfigurationValue<bool> OptionsExpanded => Value<bool>();

    public IConfigurationValue<bool> RAWVoorblad => Value<bool>();

    public IConfigurationValue<bool> RAWInschrijfbiljet => Value<bool>();

    public IConfigurationValue<bool> RAWBlancoStaartblad => Value<bool>();

    public IConfigurationValueRef<string> RAWHeaderRow1 => ValueRef<string>();

    public IConfigurationValueRef<string> RAWHeaderRow2 => ValueRef<string>();

    public IConfigurationValueRef<string> RAWHeaderRow3 => ValueRef<string>();

    public IConfigurationValueRef<string> AfdrukBgStuurCodes => ValueRef<string>();

    /// <summary>
    /// The four margins are plain ints; this class sets no unit and no lower bound. IsLandscape is
    /// a separate bool beside them.
    /// </summary>
    public IConfigurationValue<int> MarginLeft => Value<int>();

    public IConfigurationValue<int> MarginTop => Value<int>();

    public IConfigurationValue<int> MarginRight => Value<int>();

    public IConfigurationValue<int> MarginBottom => Value<int>();

    public IConfigurationValue<bool> IsLandscape => Value<bool>();
}
