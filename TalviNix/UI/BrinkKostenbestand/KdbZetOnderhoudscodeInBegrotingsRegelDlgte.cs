/*
 * Callback type taking a single onderhoudsCode string and returning nothing.
 */
namespace TalviNix.UI.BrinkKostenbestand;

public delegate void KdbZetOnderhoudscodeInBegrotingsRegelDlgte (string onderhoudsCode);
