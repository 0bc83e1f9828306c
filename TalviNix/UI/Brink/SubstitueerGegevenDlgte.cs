/*
 * Callback type that maps one variable string to a returned string.
 */
namespace TalviNix.UI.Brink;

public delegate string SubstitueerGegevenDlgte (string variabele);
