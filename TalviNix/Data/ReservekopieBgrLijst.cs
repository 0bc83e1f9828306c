using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data;

/// <summary>
/// De reservekopieën van begrotingen in de map van de reservekopieën.
/// </summary>
public class ReservekopieBgrLijst : BegrotingenLijst
{
    public ReservekopieBgrLijst(string directory)
        : base(directory, EMapContext.Backup, "*")
    {
    }

    /// <summary>De begroting waarvan dit de reservekopie is: daarheen zet Openen de kopie terug.</summary>
    public override string Oms(int index) => GeefBegrotingDb(index)?._Begroting?._RKOrg ?? string.Empty;

    /// <summary>
    /// Een kopie waarvan de begroting na een onverwacht einde nog als geopend geldt (maar niet in
    /// dit programma open is) staat op Geopend: alleen zulke kopieën zet Openen terug; de andere
    /// hebben de status van de kopie zelf, zodat ze hernoemd en verwijderd kunnen worden.
    /// </summary>
    public override EDLStatus Status(int index)
    {
        var origineel = Oms(index);
        var begrotingDb = File.Exists(origineel)
            ? IoC.Resolve<IBegrotingFactory>().GeefBegrotingen(Path.GetDirectoryName(origineel), Path.GetFileNameWithoutExtension(origineel)).FirstOrDefault()
            : null;
        return begrotingDb != null && IsBegrotingOpen?.Invoke(begrotingDb) is BegrotingDb.EOpenBegrotingStatus.GealloceerdDoorIxtavoProces or BegrotingDb.EOpenBegrotingStatus.GealloceerdMaarNietGebruikt
            ? EDLStatus.StatusGeopend
            : base.Status(index);
    }
}
