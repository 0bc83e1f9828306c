/*
 * Comparison callback type: a column index and two ListViewItem values in, an int out.
 */
using System.Windows.Forms;

namespace TalviNix.UI.Brink;

public delegate int ListViewItemComparerDlgte (int columnToSort, ListViewItem itemX, ListViewItem itemY);
