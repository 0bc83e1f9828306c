using System.Windows.Forms;

namespace TalviNix.UI.MsixUpdate;

public partial class ErrorUpdateDialog : Form
{
}
