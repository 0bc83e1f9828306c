/*
 * Declares the print settings as configuration values. Strings use the reference-value type, and
 * numbers and flags use the value type.
 */
using LanraVan.Interfaces;

namespace TalviNix.Configuratie.Interfaces;

/// <summary>
/// Print settings: the last choices of the print dialogs and the page setup.
/// </summary>
public interface IPrintConfiguration : IConfigurationBase
{
    /// <summary>
    /// KopvoetBestand, PrintOpties and OpmaakBegroting also appear with a Filter prefix and a
    /// Meetstaat prefix. Each prefix has its own separate values, so changing one set leaves the
    /// others as they are.
    /// </summary>
    IConfigurationValueRef<string> KopvoetBestand { get; }

    IConfigurationValue<int> PrintOpties { get; }

    IConfigurationValueRef<string> OpmaakBegroting { get; }

    IConfigurationValueRef<string> OpmaakBegrotingBlad { get; }

    IConfigurationValueRef<string> FilterKopvoetBestand { get; }

    IConfigurationValue<int> FilterPrintOpties { get; }

    IConfigurationValueRef<string> FilterOpmaakBegroting { get; }

    IConfigurationValueRef<string> MeetstaatKopvoetBestand { get; }

    IConfigurationValue<int> MeetstaatPrintOpties { get; }

    IConfigurationValueRef<string> MeetstaatOpmaakBegroting { get; }

    /// <summary>
    /// MeetstaatAfdrukken, MeetstaatBegrotingsRegels and RecapLevel are plain ints; their allowed
    /// values are not limited here.
    /// </summary>
    IConfigurationValue<int> MeetstaatAfdrukken { get; }

    IConfigurationValue<int> MeetstaatBegrotingsRegels { get; }

    IConfigurationValue<int> RecapLevel { get; }

    /// <summary>
    /// The watermark uses an int setting plus its own text.
    /// </summary>
    IConfigurationValue<int> WaterMarkConfig { get; }

    IConfigurationValueRef<string> WaterMarkText { get; }

    IConfigurationValue<bool> PrintGraph { get; }

    IConfigurationValue<bool> BrutoBegroting { get; }

    IConfigurationValue<bool> BrutoAlleBtwRegels { get; }

    IConfigurationValue<bool> DoorgerekendeHoeveelheden { get; }

    IConfigurationValue<bool> StaartNaBegrotingPost { get; }

    IConfigurationValue<bool> GeneraalStaartblad { get; }

    /// <summary>
    /// Each Expanded flag is a separate bool, stored apart from the others.
    /// </summary>
    IConfigurationValue<bool> BegrotingExpanded { get; }

    IConfigurationValue<bool> BegrotingWhatExpanded { get; }

    IConfigurationValue<bool> BegrotingHowExpanded { get; }

    IConfigurationValue<bool> StaartExpanded { get; }

    IConfigurationValue<bool> PrinterExpanded { get; }

    IConfigurationValue<bool> OptionsExpanded { get; }

    IConfigurationValue<bool> RAWVoorblad { get; }

    IConfigurationValue<bool> RAWInschrijfbiljet { get; }

    IConfigurationValue<bool> RAWBlancoStaartblad { get; }

    /// <summary>
    /// Three independent header lines, each a string of its own.
    /// </summary>
    IConfigurationValueRef<string> RAWHeaderRow1 { get; }

    IConfigurationValueRef<string> RAWHeaderRow2 { get; }

    IConfigurationValueRef<string> RAWHeaderRow3 { get; }

    IConfigurationValueRef<string> AfdrukBgStuurCodes { get; }

    /// <summary>
    /// The four margins are independent ints with no unit stated here; nothing ties one margin to
    /// another.
    /// </summary>
    IConfigurationValue<int> MarginLeft { get; }

    IConfigurationValue<int> MarginTop { get; }

    IConfigurationValue<int> MarginRight { get; }

    IConfigurationValue<int> MarginBottom { get; }

    /// <summary>
    /// One flag decides the orientation.
    /// </summary>
    IConfigurationValue<bool> IsLandscape { get; }
}
