/*
 * Callback type taking an identification string and a nieuwbouw flag.
 */
namespace TalviNix.UI.BrinkKostenbestand;

public delegate void KdbWijzigKostenBestandDlgte (string kbIdentificatie, bool nieuwbouw);
