/*
 * Parameterless callback type with no return value.
 */
namespace TalviNix.UI.Brink;

public delegate void VoorRestControlDlgte ();
