/*
 * Callback type taking DragEventArgs and two TreeNode arguments, doel then bron; returns bool.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public delegate bool TreeGridDragDropDlgte (DragEventArgs e, TreeNode doel, TreeNode bron);
