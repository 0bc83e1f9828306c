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

    /// <summary>The sheet as a table (rows follow the sections at every calculation).</summary>
    BBgrBladTabel _Tabel { get; }

    /// <summary>Set when the sheet changed and its table must be built again.</summary>
    bool _IsGewijzigd { get; }

    void BgrBladGewijzigd();

    bool OpdrachtUitvoeren(BOpdracht opdracht);

    /// <summary>Runs a command on the sheet; with registreren it is kept for undo.</summary>
    bool OpdrachtUitvoeren(BOpdracht opdracht, bool registreren);

    /// <summary>The measurement sheet a tail line is linked with, or null.</summary>
    BMeetstaat? GeefMeetstaat(BBgrBladRegel regel);

    /// <summary>The tail per cost kind over the given net amounts.</summary>
    BDblKst BerekenStaart(BXtoKst netto);

    bool GebruiktBegrotingspostSecties();

    /// <summary>True when a fixed amount or surcharge comes after the VAT lines of the sheet.</summary>
    bool HeeftVastBedragofOpslagNaBtw();

    /// <summary>
    /// True when the gross total of the estimate equals the total of its original net amounts with
    /// the tail; melding gets the difference when it does not.
    /// </summary>
    bool TotaalBrutoBegrotingGelijkAanTotaalOorspronkelijkeBegroting(ref string melding);

    bool OntbrekendeVerzamelPostenInDeStaartSectie(BElement element, bool toevoegen, bool melden);
}
