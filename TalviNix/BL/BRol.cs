using System.Linq;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// A role: what its users may do (functions, reports, folders) and how they see amounts.
/// </summary>
public class BRol : BBewaarItem
{
    public BRol(int id, string omschrijving, bool bedrag, bool view, bool standaard)
    {
        _Id = id;
        _Omschrijving = omschrijving ?? string.Empty;
        _Bedrag = bedrag;
        _View = view;
        _Standaard = standaard;
    }

    public BRol(int id, int appId, string omschrijving, bool bedrag, bool view, bool standaard)
        : this(id, omschrijving, bedrag, view, standaard)
    {
        _AppId = appId;
        MutatieVerwerkt();
    }

    /// <summary>
    /// A new role as a copy of another: its amount and view settings with its functions, reports
    /// and folders (not its users, and not as the default role).
    /// </summary>
    public BRol(BRol bron) : this(0, bron._Omschrijving, bron._Bedrag, bron._View, false)
    {
        _AppId = bron._AppId;
        foreach (var functie in bron._FunctieIds.Where(f => !f._Verwijderd)) _FunctieIds.Toevoegen(new BFunctieRol(functie._FunctieId, 0));
        foreach (var rapport in bron._RapportIds.Where(r => r._MutatieStatus != BewaarItemMutatieStatus.Verwijderd)) _RapportIds.Toevoegen(new BRapportRol(0, rapport._RapportId, 0, rapport._Naam));
        foreach (var obj in bron._AutObjVzl.Where(o => !o._Verwijderd)) _AutObjVzl.Toevoegen(new BAutObjRol(obj._AutObjId, 0, obj._ObjType));
    }

    public int _Id { get; set; }

    public int _AppId { get; set; }

    public string _Omschrijving { get; private set; }

    /// <summary>Users of the role see amounts.</summary>
    public bool _Bedrag { get; private set; }

    /// <summary>Users of the role may only view.</summary>
    public bool _View { get; private set; }

    /// <summary>The role new users get.</summary>
    public bool _Standaard { get; private set; }

    public BBewaarItemLijst<BGebruikerRol> _GebruikerIds { get; } = new();

    public BFunctieRolVzl _FunctieIds { get; } = new();

    public BBewaarItemLijst<BRapportRol> _RapportIds { get; } = new();

    public BAutObjRolVzl _AutObjVzl { get; } = new();

    public void WijzigOmschrijving(string omschrijving)
    {
        _Omschrijving = omschrijving ?? string.Empty;
        OpslaanAlsGewijzigd();
    }

    public void WijzigBedrag(bool bedrag)
    {
        _Bedrag = bedrag;
        OpslaanAlsGewijzigd();
    }

    public void WijzigView(bool view)
    {
        _View = view;
        OpslaanAlsGewijzigd();
    }

    public void WijzigStandaard(bool standaard)
    {
        _Standaard = standaard;
        OpslaanAlsGewijzigd();
    }

    public override void MutatieVerwerkt()
    {
        base.MutatieVerwerkt();
        _GebruikerIds.MutatiesVerwerkt();
        _FunctieIds.MutatiesVerwerkt();
        _RapportIds.MutatiesVerwerkt();
        _AutObjVzl.MutatiesVerwerkt();
    }
}
