using System.Collections.Generic;
using System.Threading;

using TalviNix.BL;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Begroting;

/// <summary>
/// Geselecteerde regels van een begroting die gekopieerd of gesleept worden. Op het clipboard en
/// in een sleepactie staat alleen het nummer waaronder de selectie bewaard is
/// (<see cref="Bewaren"/>); met dat nummer wordt zij weer opgehaald
/// (<see cref="GeefBegrotingSelectie"/>).
/// </summary>
public class BBegrotingSelectie
{
    /// <summary>
    /// De bijzondere nummers op het clipboard: Tekst betekent dat er geen bewaarde selectie is en
    /// alleen de tekst geplakt kan worden.
    /// </summary>
    public enum EVersion
    {
        Tekst = 0
    }

    static readonly object s_Slot = new();
    static readonly Dictionary<int, BBegrotingSelectie> s_Bewaard = new();
    static int s_LaatsteNummer;

    int m_Nummer;
    int m_ThreadId;
    bool m_VoorClipboard;

    public BBegrotingSelectie(IBegroting begroting, BSelectie selectie)
        : this(begroting, selectie, null, string.Empty)
    {
    }

    /// <summary>
    /// Neemt kopieën van de regels van de selectie over, met de regels onder een geselecteerd
    /// element; met een niet lege lijst alleen de regels (stu-indexen) die daarin staan,
    /// bijvoorbeeld de regels die een filter toont.
    /// </summary>
    public BBegrotingSelectie(IBegroting begroting, BSelectie selectie, IList<int>? lijst, string bron)
    {
        _Begroting = begroting;
        _Selectie = selectie;
        _Locatie = bron;
        var stu = begroting._Stu;
        var indexen = new SortedSet<int>();
        foreach (int index in selectie.GeefIndexen())
        {
            if (index > 0 && index < stu._Aantal && (lijst == null || lijst.Count == 0 || lijst.Contains(index)))
            {
                for (int i = index; i < stu.EindeElement(index); i++) indexen.Add(i);
            }
        }
        foreach (int i in indexen)
        {
            var regel = stu.LeesBegrotingsRegel(i);
            var kopie = new BStructuurRegel(regel._Id, regel._Tpe, regel._PrtId) { _Niveau = regel._Niveau };
            kopie.SetRegel(regel._Regel switch
            {
                BElement e => e.Kopie(e._Id),
                BKostenpost k => k.Kopie(k._Id, k._Middel?.Kopie(k._Middel._Id)!),
                BOpslagpost o => o.Kopie(o._Id),
                BCommentaar c => c.Kopie(c._Id),
                var r => r
            });
            _Structuur.Add(kopie);
        }
    }

    public IBegroting _Begroting { get; }

    public BSelectie _Selectie { get; }

    /// <summary>
    /// De locatie van de begroting waaruit gekopieerd is.
    /// </summary>
    public string _Locatie { get; }

    /// <summary>
    /// Kopieën van de geselecteerde regels (met hun middelen), in volgorde, zoals zij bij het
    /// kopiëren waren: een later ingevoegde of gewijzigde regel verandert niet wat geplakt wordt.
    /// </summary>
    public List<BStructuurRegel> _Structuur { get; } = new();

    /// <summary>
    /// Bewaart de selectie en geeft het nummer waaronder zij op te halen is. Een selectie voor het
    /// clipboard vervangt de vorige clipboardselectie van deze thread, een selectie om te slepen
    /// de vorige sleepselectie.
    /// </summary>
    public int Bewaren(bool voorClipboard)
    {
        lock (s_Slot)
        {
            m_ThreadId = Thread.CurrentThread.ManagedThreadId;
            m_VoorClipboard = voorClipboard;
            var vorige = new List<int>();
            foreach (var paar in s_Bewaard)
            {
                if (paar.Value.m_ThreadId == m_ThreadId && paar.Value.m_VoorClipboard == voorClipboard)
                {
                    vorige.Add(paar.Key);
                }
            }
            foreach (int nummer in vorige)
            {
                s_Bewaard.Remove(nummer);
            }

            m_Nummer = ++s_LaatsteNummer;
            if (m_Nummer == (int)EVersion.Tekst)
            {
                m_Nummer = ++s_LaatsteNummer;
            }
            s_Bewaard[m_Nummer] = this;
            return m_Nummer;
        }
    }

    /// <summary>
    /// De selectie die onder het nummer bewaard is; null wanneer die er niet is of (met
    /// alleenDezeThread) op een andere thread bewaard is.
    /// </summary>
    public static BBegrotingSelectie? GeefBegrotingSelectie(int nummer, bool alleenDezeThread = true)
    {
        lock (s_Slot)
        {
            if (!s_Bewaard.TryGetValue(nummer, out var selectie))
            {
                return null;
            }
            if (alleenDezeThread && selectie.m_ThreadId != Thread.CurrentThread.ManagedThreadId)
            {
                return null;
            }
            return selectie;
        }
    }

    /// <summary>
    /// True wanneer het nummer een selectie aanduidt die niet op deze thread bewaard is (op een
    /// andere thread of in een ander programma); die kan alleen als tekst geplakt worden.
    /// </summary>
    public static bool IsAndereThread(int nummer)
    {
        if (nummer == (int)EVersion.Tekst)
        {
            return false;
        }
        lock (s_Slot)
        {
            return !s_Bewaard.TryGetValue(nummer, out var selectie) || selectie.m_ThreadId != Thread.CurrentThread.ManagedThreadId;
        }
    }
}
