/*
 * Base class for user controls that need a setup step after a module adds them.
 */
using System.Windows.Forms;

namespace Ixtavo.Configuratiebeheer.UI.Controls;

public class UserControlWithInitialization : UserControl
{
    protected UserControlWithInitialization()
    {
    }

    public virtual void Initialize()
    {
    }
}
