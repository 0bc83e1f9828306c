/*
 * Packs a value and its command, post action and calculation action into event data. At
 * construction, a double value is replaced by the result of _afronden.Getal with 5. Only the
 * complementary flag can change afterwards.
 */
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink;

public class BDigiEventArgs : System.EventArgs
{
    private readonly EDigiCommand m_Command;
    private readonly EDigiCommand m_OrgCommand;
    private readonly EPostActie m_PostActie;
    private readonly ERekenActie m_RekenActie;
    private readonly object m_Waarde;

    /// <summary>
    /// Resolved from the container for each instance. Field initializers run before the constructor
    /// body, so it is ready when the constructor rounds the value.
    /// </summary>
    private readonly IBAfronden _afronden = TalviNix.DependencyConfiguration.IoC.Resolve<IBAfronden>();

    /// <summary>
    /// Starts false and stays so until a handler or sender sets it.
    /// </summary>
    private bool m_IsComplementair = false;

    public EDigiCommand _Command
    {
        get
        {
            return m_Command;
        }
    }

    public EDigiCommand _OrgCommand
    {
        get
        {
            return m_OrgCommand;
        }
    }

    public EPostActie _PostActie
    {
        get
        {
            return m_PostActie;
        }
    }

    public ERekenActie _RekenActie
    {
        get
        {
            return m_RekenActie;
        }
    }

    public object _Waarde
    {
        get
        {
            return m_Waarde;
        }
    }

    public bool _IsComplementair
    {
        get
        {
            return m_IsComplementair;

        }
        set
        {
            m_IsComplementair = value;
        }
    }

    public BDigiEventArgs(object waarde, EDigiCommand command, EPostActie postactie, ERekenActie rekenactie, EDigiCommand orgcommand)
    {
        // Only a boxed double matches here; float, decimal, int or null values are stored
        // unchanged.
        if (waarde is double)
        {
            waarde = _afronden.Getal((double)waarde, 5);
        }

        m_Waarde = waarde;
        m_Command = command;
        m_PostActie = postactie;
        m_RekenActie = rekenactie;
        m_OrgCommand = orgcommand;
    }
}
