using System;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// A change of the tail sheet as a command. The first execution makes the change on the sheet
/// (the document the command runs on) and keeps the sections before and after it; undo and redo
/// put those back. After every step the estimate is calculated again.
/// </summary>
public class BBgrBladOpdracht : BOpdracht
{
    private readonly Func<BBegrotingBlad, bool>? m_Wijziging;
    private System.Collections.Generic.List<BBegrotingBladSectie>? m_Voor;
    private System.Collections.Generic.List<BBegrotingBladSectie>? m_Na;

    public BBgrBladOpdracht(string omschrijving, Func<BBegrotingBlad, bool> wijziging)
    {
        _Omschrijving = omschrijving;
        m_Wijziging = wijziging;
    }

    /// <summary>For commands that override Wijzigen.</summary>
    protected BBgrBladOpdracht(string omschrijving)
    {
        _Omschrijving = omschrijving;
    }

    /// <summary>Makes the change on the sheet; false when there was nothing to change.</summary>
    protected virtual bool Wijzigen(BBegrotingBlad blad) => m_Wijziging != null && m_Wijziging(blad);

    protected override bool Doen()
    {
        if (_Document is not BBegrotingBlad blad) return false;
        if (m_Na != null)
        {
            blad.ZetSecties(m_Na);
            return true;
        }
        m_Voor = blad.KopieSecties();
        if (!Wijzigen(blad))
        {
            blad.ZetSecties(m_Voor);
            return false;
        }
        m_Na = blad.KopieSecties();
        blad.Verwerken();
        return true;
    }

    protected override void Herstellen()
    {
        if (_Document is BBegrotingBlad blad && m_Voor != null) blad.ZetSecties(m_Voor);
    }
}
