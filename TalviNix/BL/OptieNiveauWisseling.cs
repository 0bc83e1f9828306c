using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TalviNix.BL;

/// <summary>
/// The messages of level changes during a paste, shown in one message box at the end.
/// </summary>
public class OptieNiveauWisseling : IOptieNiveauWisseling
{
    private readonly List<string> m_Meldingen = new();
    private bool m_ToonMelding = true;

    public void ZetPromoveerMelding(bool toonMelding)
    {
        m_ToonMelding = toonMelding;
        m_Meldingen.Clear();
    }

    public void Melding(string tekst)
    {
        if (!string.IsNullOrEmpty(tekst)) m_Meldingen.Add(tekst);
    }

    public void ToonBoodschapVenster()
    {
        if (m_ToonMelding && m_Meldingen.Count > 0)
            MessageBox.Show(string.Join(Environment.NewLine, m_Meldingen), "TalviNix", MessageBoxButtons.OK, MessageBoxIcon.Information);
        m_Meldingen.Clear();
    }
}
