using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// Asks what to do with the links of measurement sheets when lines are copied (intern: within the
/// same estimate); verstekwaarde is the answer without asking.
/// </summary>
public delegate BMeetstaat.EKopieerKoppeling VraagKopieerKoppelingDlgte(bool intern, BMeetstaat.EKopieerKoppeling verstekwaarde);
