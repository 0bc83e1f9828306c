/*
 * Rebuilds a BVerzamelpost from a stored Vzp record. The id and total hours are copied, and the
 * text flag Ntobto becomes a bool. The netto and bruto amounts of the four cost kinds and the
 * total go into a BXtoKst created for currency vlt with the list valutaVzl.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.MSSQL.Models;
using TalviNix.DependencyConfiguration;
using LazyProxy.ServiceProvider;

namespace TalviNix.Data.MSSQL.Extensions;

internal static class VzpExtensions {
    public static BVerzamelpost AsBVerzamelpost(this Vzp vzp, IList<BValutaDeco> valutaVzl, int vlt) {
        string id = vzp.Vzpid;
        // Only the exact text "NTO" gives true; "BTO", other casing or null give false without
        // throwing.
        bool nto = vzp.Ntobto == "NTO";
        // Decimal-to-double conversion never throws, but values with more than about 15
        // significant digits lose precision.
        double totuur = (double)vzp.Totuur;
        BXtoKst bedragen = new(vlt, valutaVzl);
        BBedrag nieuwBedrag = new() {
                                        Valuta = vlt,
                                        Waarde = (double)vzp.Ntoarb,
                                    };
        // Only the Netto and Bruto cells are filled here, and every amount carries currency vlt.
        bedragen[EXto.Netto, EKst.Arbeid] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Ntomta;
        bedragen[EXto.Netto, EKst.Materiaal] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Ntomte;
        bedragen[EXto.Netto, EKst.Materieel] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Ntooda;
        bedragen[EXto.Netto, EKst.Onderaanneming] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Ntotot;
        bedragen[EXto.Netto, EKst.Totaal] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Btoarb;
        bedragen[EXto.Bruto, EKst.Arbeid] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Btomta;
        bedragen[EXto.Bruto, EKst.Materiaal] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Btomte;
        bedragen[EXto.Bruto, EKst.Materieel] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Btooda;
        bedragen[EXto.Bruto, EKst.Onderaanneming] = nieuwBedrag;
        nieuwBedrag.Waarde              = (double)vzp.Btotot;
        bedragen[EXto.Bruto, EKst.Totaal] = nieuwBedrag;
        return new BVerzamelpost(id, nto, totuur, bedragen);
    }
}
