using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Begroting;

namespace TalviNix.BL;

public partial class BBegroting
{
    /// <summary>
    /// Indexes the selected lines with the percentages of the index dialog (Dialog.Index): the
    /// quantity of cost items (and, unless KostenpostOnly, of elements), and the hour norm and the
    /// material, equipment and subcontracting prices of their resources (each resource once); with
    /// the whole estimate table also its hourly wages. Only lines whose code in the chosen column
    /// (FieldNumber, 99 for none) matches the mask are indexed. New values are rounded as the
    /// dialog sets. Null when nothing changed.
    /// </summary>
    public BOpdracht? Indexeren(BSelectie selectie, IFCTabel tabel, bool begrotingTabel)
    {
        var opdracht = new BIndexeren(selectie, tabel, begrotingTabel);
        return OpdrachtUitvoeren(opdracht) ? opdracht : null;
    }

    private sealed class BIndexeren : BOpdracht
    {
        private const int c_GeenKolom = 99;
        private readonly List<int> m_StuIndexen;
        private readonly bool m_Uurlonen;
        private readonly int m_Kolom, m_Decimalen;
        private readonly string m_Masker;
        private readonly bool m_NegeerHoofdletters, m_AlleenKostenposten;
        private readonly double m_Hvh, m_MtaBruto, m_Mta, m_Mte, m_Norm, m_Oda, m_Uurloon;
        private readonly BAfronden.AfrondRegel m_Regel;
        private readonly List<Action> m_Herstel = new();

        public BIndexeren(BSelectie selectie, IFCTabel tabel, bool begrotingTabel)
        {
            var index = IoC.Resolve<ILanraVan>().Dialog.Index;
            // Rows of an estimate table (or a filtered view of it) are mapped to structure indexes.
            Func<int, int> stuIndex = tabel switch
            {
                IBegrotingTabel t => t.StuIndex,
                BBegrotingTabel t => t.StuIndex,
                _ => r => r
            };
            m_StuIndexen = selectie.GeefIndexen().Select(stuIndex).Distinct().ToList();
            m_Uurlonen = begrotingTabel;
            m_Kolom = index.FieldNumber.Value ?? c_GeenKolom;
            m_Masker = index.Mask.Value ?? string.Empty;
            m_NegeerHoofdletters = index.IgnoreCasing.Value ?? true;
            m_AlleenKostenposten = index.KostenpostOnly.Value ?? false;
            m_Hvh = index.Amount.Value ?? 0;
            m_MtaBruto = index.MateriaalBruto.Value ?? 0;
            m_Mta = index.Materiaal.Value ?? 0;
            m_Mte = index.Materieel.Value ?? 0;
            m_Norm = index.Norm.Value ?? 0;
            m_Oda = index.Onderaannemer.Value ?? 0;
            m_Uurloon = index.Uurloon.Value ?? 0;
            m_Regel = (BAfronden.AfrondRegel)(index.RoundRule.Value ?? 0);
            m_Decimalen = index.RoundDecimals.Value ?? 2;
            _Omschrijving = "Indexeren";
        }

        private BBegroting Begroting => (BBegroting)_Document!;

        /// <summary>Whether a code matches the mask: '?' stands for any character, '*' for any rest.</summary>
        private bool VoldoetAanMasker(string code) =>
            m_Kolom == c_GeenKolom || BTradBewerk.VoldoetAanMasker(code, m_Masker, m_NegeerHoofdletters);

        /// <summary>Raises a value by pct percent (rounded) and keeps how to put the old value back.</summary>
        private void Wijzig(double pct, Func<double> lees, Action<double> zet)
        {
            double oud = lees();
            if (pct == 0 || oud == 0) return;
            zet(IoC.Resolve<IBAfronden>().Getal(oud * (1 + pct / 100), m_Decimalen, m_Regel));
            m_Herstel.Add(() => zet(oud));
        }

        protected override bool Doen()
        {
            m_Herstel.Clear();
            var stu = Begroting._Stu;
            var middelen = new HashSet<BMiddel>();
            foreach (int i in m_StuIndexen.Where(i => i > 0 && i < stu._Aantal))
            {
                var regel = stu.LeesBegrotingsRegel(i)._Regel;
                if (regel == null || !VoldoetAanMasker(m_Kolom == c_GeenKolom ? string.Empty : regel.GeefString((BBegrotingsRegel.EGegeven)m_Kolom, false).Trim()))
                    continue;
                if (regel is BKostenpost kp)
                {
                    Wijzig(m_Hvh, () => kp._Hvh, v => kp.WijzigDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, v));
                    var m = kp._Middel;
                    if (m != null && middelen.Add(m))
                    {
                        int voor = m_Herstel.Count;
                        Wijzig(m_Norm, () => m._UurNrm, v => m._UurNrm = v);
                        // Net and gross material are exclusive in the dialog; with the same discount
                        // the net price follows the gross one.
                        Wijzig(m_Mta + m_MtaBruto, () => m._PrsMta, v => m._PrsMta = v);
                        Wijzig(m_MtaBruto, () => m._LevBrutoMateriaalPrijs, v => m._LevBrutoMateriaalPrijs = v);
                        Wijzig(m_Mte, () => m._PrsMte, v => m._PrsMte = v);
                        Wijzig(m_Oda, () => m._PrsOda, v => m._PrsOda = v);
                        if (m_Herstel.Count > voor) m.Gewijzigd();
                    }
                }
                else if (regel is BElement elt && !m_AlleenKostenposten)
                {
                    Wijzig(m_Hvh, () => elt._Hvh, v => elt.WijzigDouble(BBegrotingsRegel.EGegeven.Hoeveelheid, v));
                }
            }
            if (m_Uurlonen)
            {
                var vzl = Begroting.GeefUurloonBVzl();
                foreach (var u in vzl._Vzl.OfType<BUurloonB>().ToList())
                    Wijzig(m_Uurloon, () => u._Bdr.Waarde, v => vzl.WijzigUurloon(u._UlnCde, v));
            }
            if (m_Herstel.Count == 0) return false;
            Begroting.Rekenen(ERekendiepte.Alles);
            return true;
        }

        protected override void Herstellen()
        {
            for (int i = m_Herstel.Count - 1; i >= 0; i--) m_Herstel[i]();
            Begroting.Rekenen(ERekendiepte.Alles);
        }
    }
}
