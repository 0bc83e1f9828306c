using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// The tail sheet (begrotingblad) of an estimate: sections of lines that add surcharges, fixed
/// amounts and VAT to the net amounts of the estimate.
/// </summary>
public interface IBegrotingBlad
{
    List<BBegrotingBladSectie> _Secties { get; }

    /// <summary>Set when the sheet changed and its table must be built again.</summary>
    bool _IsGewijzigd { get; }

    void BgrBladGewijzigd();

    bool OpdrachtUitvoeren(BOpdracht opdracht);

    /// <summary>The tail per cost kind over the given net amounts.</summary>
    BDblKst BerekenStaart(BXtoKst netto);

    bool GebruiktBegrotingspostSecties();

    bool OntbrekendeVerzamelPostenInDeStaartSectie(BElement element, bool toevoegen, bool melden);
}
