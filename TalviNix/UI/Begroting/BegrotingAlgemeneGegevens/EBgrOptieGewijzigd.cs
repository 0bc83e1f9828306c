/*
 * Bit flags for changed general-data options, each member a distinct power of two from 1 to 1024.
 */
namespace TalviNix.UI.Begroting.BegrotingAlgemeneGegevens
{
    /// <summary>
    /// Gewijzigde opties voor dialog Algemene gegevens
    /// </summary>
    [System.Flags]
    public enum EBgrOptieGewijzigd
    {
        /// <summary>
        /// Combined with OR, BgrUmc and BgrValuta give 1 + 8 = 9; test each option with AND.
        /// </summary>
        BgrUmc = 1,
        BgrNiveauTekens = 2,
        StrBgrPstToepassen = 4,
        BgrValuta = 8,
        RekenMethodiek = 16,
        BgrMiddelElement = 32,
        BgrKostenbestand = 64,
        BgrVastPrijsToepassen = 128,
        BgrBtwToepassen = 256,
        BgrVasteHoeveelheidIndicatie = 512,
        BgrKlantkortingToepassen = 1024
    }
}
