namespace TalviNix.BL.Brink;

/// <summary>
/// An undoable change of a document. Uitvoeren makes the change and keeps what is needed to take
/// it back; OngedaanMaken takes it back; OpnieuwUitvoeren makes it again.
/// </summary>
public abstract class BOpdracht
{
    private bool m_Uitgevoerd;

    /// <summary>Where the change was made (view, line).</summary>
    public BContext? _Context { get; set; }

    /// <summary>Text shown for the command in undo and redo.</summary>
    public virtual string _Omschrijving { get; set; } = string.Empty;

    /// <summary>The document the command works on, set by Uitvoeren.</summary>
    protected object? _Document { get; private set; }

    public bool _IsUitgevoerd => m_Uitgevoerd;

    /// <summary>The view the command was given in (kept in its context).</summary>
    public EViewKey _ViewNr
    {
        get => _Context?._View ?? EViewKey.Geen;
        set => SetView(value);
    }

    /// <summary>The line the command was given on (kept in its context).</summary>
    public int _RegelNummer
    {
        get => _Context?._RegelNummer ?? -1;
        set
        {
            _Context ??= new BContext();
            _Context._RegelNummer = value;
        }
    }

    /// <summary>Remembers the view the command was given in.</summary>
    public void SetView(EViewKey view)
    {
        _Context ??= new BContext();
        _Context._View = view;
    }

    /// <summary>Takes over the place (view, line) the command was given in.</summary>
    public void SetView(BContext? context)
    {
        if (context != null) _Context = new BContext(context);
    }

    /// <summary>Makes the change on the document; false when nothing could be changed.</summary>
    public bool Uitvoeren(object document)
    {
        _Document = document;
        m_Uitgevoerd = Doen();
        return m_Uitgevoerd;
    }

    /// <summary>Takes the change back.</summary>
    public void OngedaanMaken()
    {
        if (!m_Uitgevoerd) return;
        Herstellen();
        m_Uitgevoerd = false;
    }

    /// <summary>Makes the change again after it was taken back.</summary>
    public void OpnieuwUitvoeren()
    {
        if (m_Uitgevoerd) return;
        m_Uitgevoerd = Doen();
    }

    /// <summary>Makes the change; called by Uitvoeren and OpnieuwUitvoeren.</summary>
    protected abstract bool Doen();

    /// <summary>Takes the change back; called by OngedaanMaken.</summary>
    protected abstract void Herstellen();
}
