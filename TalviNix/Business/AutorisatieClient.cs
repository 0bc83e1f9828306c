using Microsoft.Extensions.Logging;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.Interfaces;

namespace TalviNix.Business;

/// <summary>
/// The authorisation of this program (program number 1 in the authorisation tables) as kept by
/// <see cref="IAutorisatieDB"/>; the signed-in user is the Windows user, as the SQL Server layer
/// registers users of documents.
/// </summary>
public class AutorisatieClient : IAutorisatieClient
{
    private const int c_AppId = 1;

    private readonly IAutorisatieDB m_AutorisatieDb;
    private readonly ILogger<AutorisatieClient> m_Logger;

    /// <summary>The objects (id, context) the signed-in user may use; null until asked for.</summary>
    private HashSet<(int, EMapContext)>? m_ObjectenVanGebruiker;

    public AutorisatieClient(IAutorisatieDB autorisatieDb, ILogger<AutorisatieClient> logger)
    {
        m_AutorisatieDb = autorisatieDb;
        m_Logger = logger;
    }

    /// <summary>Lists of the caller's own: the store clears its cached lists when it reads or writes.</summary>
    public IList<BRol> Rollen => m_AutorisatieDb.LeesRollen(c_AppId).ToList();

    public IList<BFunctieGroep> FunctieGroepen => m_AutorisatieDb.LeesFunctieGroepen(c_AppId).ToList();

    public void Verversen(bool direct)
    {
        m_AutorisatieDb.Verversen();
        m_ObjectenVanGebruiker = null;
        if (direct)
        {
            m_AutorisatieDb.LeesRollen(c_AppId);
            m_AutorisatieDb.LeesFunctieGroepen(c_AppId);
        }
    }

    public IList<BGebruiker> LeesUsers() => m_AutorisatieDb.LeesUsers();

    public void AutorisatieGewijzigd(bool gewijzigd)
    {
        if (gewijzigd)
            Verversen(false);
    }

    public BRol? SchrijfRol(BRol rol)
    {
        try
        {
            // The store writes a role and its folder links under the program of its last read.
            m_AutorisatieDb.LeesRollen(c_AppId);
            var id = m_AutorisatieDb.SchrijfRol(rol);
            if (rol._MutatieStatus == BewaarItemMutatieStatus.Nieuw)
            {
                // The store writes a new role with its unchanged links only (AsRol); its links
                // are then brought in line as for a changed role.
                rol._Id = id;
                rol.ZetMutatieStatus(BewaarItemMutatieStatus.Gewijzigd);
                m_AutorisatieDb.SchrijfRol(rol);
            }
            m_ObjectenVanGebruiker = null;
            return rol._MutatieStatus == BewaarItemMutatieStatus.Verwijderd ? rol : m_AutorisatieDb.LeesRol(id);
        }
        catch (Exception e)
        {
            m_Logger.LogError(e, "Rol {Omschrijving} niet geschreven", rol._Omschrijving);
            return null;
        }
    }

    /// <summary>
    /// The same user, with the id it is stored under; a user the store deleted keeps the status
    /// Verwijderd, one it refused to delete or rename keeps the status it had.
    /// </summary>
    public BGebruiker SchrijfUser(BGebruiker gebruiker)
    {
        var verwijderen = gebruiker._MutatieStatus == BewaarItemMutatieStatus.Verwijderd;
        var id = m_AutorisatieDb.SchrijfUser(gebruiker);
        m_ObjectenVanGebruiker = null;
        if (verwijderen && id == -1)
            gebruiker.ZetMutatieStatus(BewaarItemMutatieStatus.Verwijderd);
        else
            gebruiker._Id = id;
        return gebruiker;
    }

    public bool IsGebruikerGeautoriseerdVoorObject(int objectId, EMapContext context)
    {
        if (m_ObjectenVanGebruiker == null)
        {
            var gebruikerId = m_AutorisatieDb.LeesUser(Environment.UserName);
            m_ObjectenVanGebruiker = new HashSet<(int, EMapContext)>(Rollen
                .Where(rol => rol._GebruikerIds.Any(g => g._GebruikerId == gebruikerId && !g._Verwijderd))
                .SelectMany(rol => rol._AutObjVzl)
                .Where(obj => !obj._Verwijderd)
                .Select(obj => (obj._AutObjId, obj._ObjType)));
        }

        return m_ObjectenVanGebruiker.Contains((objectId, context));
    }
}
