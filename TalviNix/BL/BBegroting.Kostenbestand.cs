using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.UI.BrinkKostenbestand;

namespace TalviNix.BL;

public partial class BBegroting
{
    #region kostenbestand

    /// <summary>
    /// For an estimate made from cost database lines (IBBegrotingFactory): the leading chain of
    /// elements (the classification lines above the picked lines, each under the one before) that
    /// the target estimate already has, each found by its code under the one found before, gets
    /// level -1 so it is not copied again; invoegenVanaf becomes the target's index of the last one
    /// found. True when any line was filtered.
    /// </summary>
    public bool KbFilterClassificatieRegels(IBegroting doel, IList<IKostenbestandRaadplegenItem> kbRegels, ref int invoegenVanaf)
    {
        bool gefilterd = false;
        int doelIndex = -1;
        for (int i = 1; i < m_Stu._Aantal && m_Stu[i]._Tpe == EOnderbouwing.Element; i++)
        {
            if (i > 1 && m_Stu[i]._PrtId != m_Stu[i - 1]._Id) break;
            int gevonden = KbZoekElement(doel, doelIndex, GeefBegrotingsRegel(i)?._CclCde);
            if (gevonden < 0) break;
            m_Stu[i]._Niveau = -1;
            invoegenVanaf = doelIndex = gevonden;
            gefilterd = true;
        }
        return gefilterd;
    }

    /// <summary>
    /// Where lines taken from the cost database without their superstructure go: -1 (the active
    /// row) when the active row is, or lies under, an element with the code of the picked cost
    /// database element or handeling, else that element's index in this estimate (-1 when absent).
    /// </summary>
    public int KbBepaalInvoegLocatie(int actieRij, IList<IKostenbestandRaadplegenItem> kbRegels)
    {
        string code = (kbRegels ?? []).Select(r => r switch
        {
            BElementEnOnderbouwing e => e.Element?.code,
            BElementOnderhoudEnOnderbouwing e => e.Element?.code,
            BHandelingEnOnderbouwing h => h.Handeling?.code,
            _ => null
        }).FirstOrDefault(c => !string.IsNullOrWhiteSpace(c))?.Trim() ?? string.Empty;
        if (code.Length == 0) return -1;
        if (actieRij > 0 && actieRij < m_Stu._Aantal)
        {
            var rijen = m_Stu.ZoekAlleParents(actieRij).Select(p => p._Id).Prepend(m_Stu[actieRij]._Id);
            if (rijen.Any(id => IsElementMetCode(this, m_Stu.ZoekElement(id), code))) return -1;
        }
        return KbZoekElement(this, -1, code);
    }

    /// <summary>Index in begroting of an element with the code: under the element at prtIndex, or anywhere when prtIndex is -1.</summary>
    private static int KbZoekElement(IBegroting begroting, int prtIndex, string? code)
    {
        code = code?.Trim() ?? string.Empty;
        if (code.Length == 0) return -1;
        var stu = begroting._Stu;
        int prtId = prtIndex < 0 ? -1 : stu[prtIndex]._Id;
        for (int i = 1; i < stu._Aantal; i++)
        {
            if ((prtId < 0 || stu[i]._PrtId == prtId) && IsElementMetCode(begroting, i, code)) return i;
        }
        return -1;
    }

    private static bool IsElementMetCode(IBegroting begroting, int index, string code) =>
        index >= 0 && begroting._Stu[index]._Tpe == EOnderbouwing.Element &&
        string.Equals(begroting.GeefBegrotingsRegel(index)?._CclCde.Trim(), code, StringComparison.OrdinalIgnoreCase);

    #endregion
}
