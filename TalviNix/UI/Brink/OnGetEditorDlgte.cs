/*
 * Delegate type for a callback that receives only the sender object.
 */
namespace TalviNix.UI.Brink;

public delegate void OnGetEditorDlgte (object sender);
