namespace TalviNix.BL;

/// <summary>
/// The year version of the RAW standard a RAW estimate follows; the value is the year, so
/// versions compare by age (a year without a name here is still a valid value).
/// </summary>
public enum RawJaarversie
{
    Onbekend = 0,
    Raw2020 = 2020
}
