/*
 * Reads and writes roles, users and function groups of the authorisation model, with each method
 * resolving its own Entity Framework context from the IoC container. Roles and function groups
 * read for a program number are cached in instance lists, and the callers get those same list
 * objects back. Switching to another program number or calling Verversen empties both caches. The
 * static s_AppId holds the program number of the last read; new roles and their folder links are
 * written with it, so a read for the right program must come before SchrijfRol. SchrijfRol picks
 * insert, update, delete or link sync from the role's mutation status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Business.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.Data.MSSQL.Extensions;
using TalviNix.Data.MSSQL.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.MSSQL
{
    public class AutorisatieDb : IAutorisatieDB
    {
        private readonly ILogger<AutorisatieDb> _logger = IoC.ResolveLogger<AutorisatieDb>();
        /// <summary>
        /// Yes/no flags are stored as one-character strings in the Stn, Bdr and Vw columns of the
        /// role table, built from these two characters.
        /// </summary>
        private const char c_JaChar = 'J';
        private const char c_NeeChar = 'N';

        /// <summary>
        /// Static, so it is shared by every instance. Each roles or function group read sets it,
        /// and AsRol and the folder-link queries in WijzigRol and VerwijderRol read it.
        /// </summary>
        private static int s_AppId;
        /// <summary>
        /// Program numbers the two caches were filled for. They start at 0, and a cache is reused
        /// only when it is also non-empty.
        /// </summary>
        private int _rollenAppId;
        private int _functieGroepenAppId;

        private readonly List<BRol> _rollen = new List<BRol>();
        private readonly List<BFunctieGroep> _functieGroepen = new List<BFunctieGroep>();

        /// <summary>
        /// Clears both caches, not only the one being loaded. Loading roles for program 2 therefore
        /// empties the function groups of program 1, which are then reloaded because their Count is
        /// 0.
        /// </summary>
        private void ProgrammaNummer(int appId)
        {
            s_AppId = appId;
            _functieGroepen.Clear();
            _rollen.Clear();
        }

        public void Verversen()
        {
            _functieGroepen.Clear();
            _rollen.Clear();
        }

        public IList<BRol> LeesRollen(int appId)
        {
            // A cache hit needs the same program number and at least one cached role, so a program
            // without roles is queried on every call. s_AppId is set again because a read for
            // another program may have changed it in between.
            if (_rollenAppId == appId && _rollen.Count > 0)
            {
                s_AppId = appId;
                return _rollen;
            }

            ProgrammaNummer(appId);
            _rollenAppId = appId;
            try
            {
                var ct = IoC.Resolve<TalviNixContext>();
                // Users, functions, reports and folder links come along untracked. Each row is
                // mapped to a BRol and appended to the cache that ProgrammaNummer just cleared.
                _rollen.AddRange(ct.Rol.Where(rol => rol.Appid == appId).Include(rol => rol.Usrrol).ThenInclude(usrrol => usrrol.Usr).Include(rol => rol.Funrol).Include(rol => rol.Rptrol).ThenInclude(rptrol => rptrol.Rpt).Include(rol => rol.AutObjRol).AsNoTracking().Select(rol => rol.AsBRol()));
            }
            catch (Exception e)
            {
                // The error is only logged. The cache is then returned as it stands after the
                // failure.
                _logger.LogExceptionWithMessage(e);
            }

            return _rollen;
        }

        public BRol LeesRol(int rolId)
        {
            // First throws when no role has this id, so a missing role gives an exception rather
            // than null.
            var brol = IoC.Resolve<TalviNixContext>().Rol.Include(rol => rol.Usrrol).ThenInclude(usrrol => usrrol.Usr).Include(rol => rol.Funrol).Include(rol => rol.Rptrol).ThenInclude(rptrol => rptrol.Rpt).Include(rol => rol.AutObjRol).Where(rol => rol.Id == rolId).AsNoTracking().First().AsBRol();
            brol.MutatieVerwerkt();
            return brol;
        }

        public int SchrijfRol(BRol rol)
        {
            // Emptying the cache makes the next LeesRollen for the same program reload from the
            // database, because Count is 0.
            _rollen.Clear();

            switch (rol._MutatieStatus)
            {
                case BewaarItemMutatieStatus.Verwijderd:
                    VerwijderRol(rol);
                    return rol._Id;

                case BewaarItemMutatieStatus.Gewijzigd:
                    WijzigRol(rol);
                    return rol._Id;

                case BewaarItemMutatieStatus.Nieuw:
                    // nieuwe rol
                    var ct = IoC.Resolve<TalviNixContext>();
                    // The new row gets the program number of the last read. SaveChanges fills in
                    // newRol.Id, which becomes the return value.
                    var newRol = rol.AsRol(s_AppId);
                    ct.Rol.Add(newRol);
                    ct.SaveChanges();
                    return newRol.Id;

                case BewaarItemMutatieStatus.Origineel:
                    // Only children marked Gewijzigd or Verwijderd count. A role whose children
                    // are all Nieuw or unchanged falls through without any write.
                    if (HasChangedChild(rol))
                    {
                        WijzigRolChilds(rol);
                        return rol._Id;
                    }

                    break;
            }

            // Reached for an unchanged role without changed children. The id is returned as is and
            // nothing is saved.
            return rol._Id;
        }

        /// <summary>
        /// The role itself is unchanged: WijzigRol writes its stored values again and brings its
        /// user, function, report and folder links in line.
        /// </summary>
        private void WijzigRolChilds(BRol brol)
        {
            WijzigRol(brol);
        }

        private static bool HasChangedChild(BRol rol)
        {
            // Example: a role whose user list holds one entry marked Verwijderd returns true, so
            // its links are synced even though the role itself is Origineel.
            return rol._GebruikerIds.Any(g => g._MutatieStatus is BewaarItemMutatieStatus.Gewijzigd or BewaarItemMutatieStatus.Verwijderd)
                   || rol._FunctieIds.Any(f => f._MutatieStatus is BewaarItemMutatieStatus.Gewijzigd or BewaarItemMutatieStatus.Verwijderd)
                   || rol._RapportIds.Any(r => r._MutatieStatus is BewaarItemMutatieStatus.Gewijzigd or BewaarItemMutatieStatus.Verwijderd)
                   || rol._AutObjVzl.Any(a => a._MutatieStatus is BewaarItemMutatieStatus.Gewijzigd or BewaarItemMutatieStatus.Verwijderd);
        }

        /// <summary>
        /// Each link table is synced by set difference. A database row with no kept entry is
        /// removed, a kept entry with no row is added, and matching rows stay. Example: the
        /// database holds users 3 and 5 while the role keeps 5 and 7, so 3 is removed and 7 is
        /// added.
        /// </summary>
        private static TalviNixContext WijzigRol(BRol rol)
        {
            var ct = IoC.Resolve<TalviNixContext>();
            // Only one role may be the default. Every other row with Stn 'J' is set to 'N', looked
            // up over the whole Rol table regardless of Appid, and saved together with the rest.
            if (rol._Standaard)
                foreach (var standaardRol in ct.Rol.Where(r => r.Stn == $"{c_JaChar}" && r.Id != rol._Id))
                    standaardRol.Stn = $"{c_NeeChar}";

            // Throws before anything is changed when the role row does not exist.
            var rolDb = ct.Rol.Where(r => r.Id == rol._Id).First();
            rolDb.Oms = rol._Omschrijving;
            rolDb.Bdr = rol._Bedrag ? $"{c_JaChar}" : $"{c_NeeChar}";
            rolDb.Vw = rol._View ? $"{c_JaChar}" : $"{c_NeeChar}";
            rolDb.Stn = rol._Standaard ? $"{c_JaChar}" : $"{c_NeeChar}";

            var usrrols = ct.Usrrol.Where(ur => ur.Rolid == rol._Id).ToList();
            // Lazy query, evaluated again for each Any check below. Users and functions are
            // filtered on _Verwijderd, reports on _MutatieStatus.
            var gebruikersRollen = rol._GebruikerIds.Where(gi => !gi._Verwijderd);
            foreach (var usrrol in usrrols.Where(ur => !gebruikersRollen.Any(gi => gi._GebruikerId == ur.Usrid)))
            {
                ct.Usrrol.Remove(usrrol);
            }

            foreach (var gebruikerRol in gebruikersRollen.Where(gi => !usrrols.Any(ur => ur.Usrid == gi._GebruikerId)))
            {
                ct.Usrrol.Add(new Usrrol { Usrid = gebruikerRol._GebruikerId, Rolid = rol._Id });
            }

            var funrols = ct.Funrol.Where(fr => fr.Rolid == rol._Id).ToList();
            var functieRollen = rol._FunctieIds.Where(fi => !fi._Verwijderd);
            foreach (var funrol in funrols.Where(fr => !functieRollen.Any(fi => fi._FunctieId == fr.Funid)))
            {
                ct.Funrol.Remove(funrol);
            }

            foreach (var functieRol in functieRollen.Where(fi => !funrols.Any(fr => fr.Funid == fi._FunctieId)))
            {
                ct.Funrol.Add(new Funrol { Funid = functieRol._FunctieId, Rolid = rol._Id });
            }

            var rptrols = ct.Rptrol.Where(rr => rr.Rolid == rol._Id).ToList();
            var rapportRollen = rol._RapportIds.Where(ri => ri._MutatieStatus != BewaarItemMutatieStatus.Verwijderd);
            foreach (var rptrol in rptrols.Where(rr => !rapportRollen.Any(ri => ri._RapportId == rr.Rptid)))
            {
                ct.Rptrol.Remove(rptrol);
            }

            foreach (var rapportRol in rapportRollen.Where(ri => !rptrols.Any(rr => rr.Rptid == ri._RapportId)))
            {
                ct.Rptrol.Add(new Rptrol { Rptid = rapportRol._RapportId, Rolid = rol._Id });
            }

            // Folder links are limited to the last-read program number. A link matches on both
            // object id and object type, and the type is stored as text, converted with VanTekst
            // and AlsTekst.
            var autobjrols = ct.AutObjRol.Where(aor => aor.AppId == s_AppId && aor.RolId == rol._Id).ToList();
            var autobjRollen = rol._AutObjVzl.Where(ao => !ao._Verwijderd);

            foreach (var autobjrol in autobjrols.Where(aor => !autobjRollen.Any(ao => ao._AutObjId == aor.ObjId && ao._ObjType == aor.ObjType.VanTekst())))
            {
                ct.AutObjRol.Remove(autobjrol);
            }

            foreach (var autobjRol in autobjRollen.Where(ao => !autobjrols.Any(aor => aor.ObjId == ao._AutObjId && aor.ObjType.VanTekst() == ao._ObjType)))
            {
                ct.AutObjRol.Add(new AutObjRol { ObjId = autobjRol._AutObjId, ObjType = autobjRol._ObjType.AlsTekst(), RolId = rol._Id, AppId = s_AppId });
            }

            // A single SaveChanges commits the default-flag reset, the role fields and all link
            // changes together.
            ct.SaveChanges();
            return ct;
        }

        /// <summary>
        /// User, function and folder links are removed before the role row itself, all committed by
        /// one SaveChanges.
        /// </summary>
        private static void VerwijderRol(BRol rol)
        {
            var ct = IoC.Resolve<TalviNixContext>();
            // First throws when the role is missing, before any link is touched.
            var rolDb = ct.Rol.Where(r => r.Id == rol._Id).First();

            foreach (var usrrol in ct.Usrrol.Where(ur => ur.Rolid == rol._Id).ToList())
            {
                ct.Usrrol.Remove(usrrol);
            }

            foreach (var funrol in ct.Funrol.Where(fr => fr.Rolid == rol._Id).ToList())
            {
                ct.Funrol.Remove(funrol);
            }

            foreach (var autobjrol in ct.AutObjRol.Where(aor => aor.AppId == s_AppId && aor.RolId == rol._Id).ToList())
            {
                ct.AutObjRol.Remove(autobjrol);
            }

            ct.Remove(rolDb);
            ct.SaveChanges();
        }


        /// <summary>
        /// Returns -1 after a delete, the new id after an insert, and the incoming id in all other
        /// cases.
        /// </summary>
        public int SchrijfUser(BGebruiker gebruiker)
        {
            int userId = gebruiker._Id;
            _logger.LogTrace("SchrijfUser");
            var ct = IoC.Resolve<TalviNixContext>();
            switch (gebruiker._MutatieStatus)
            {
                case BewaarItemMutatieStatus.Verwijderd:
                    // Verwijder eerst de usrrols
                    var userd = ct.User.FirstOrDefault(u => u.Id == userId);
                    // An unknown user returns at once. MutatieVerwerkt is then not called and the
                    // roles cache is kept.
                    if (userd == null) return userId;
                    foreach (var ur in ct.Usrrol.Where(ur => ur.Usrid == userId).ToList())
                    {
                        ct.Usrrol.Remove(ur);
                    }

                    ct.Remove(userd);
                    ct.SaveChanges();
                    userId = -1;
                    break;
                case BewaarItemMutatieStatus.Gewijzigd:
                    // _Id, _Omschrijving worden door de gebruikerbeheer gezet, Rollen worden apart gezet
                    var userb = ct.User.FirstOrDefault(u => u.Id == userId);
                    if (userb == null) return userId;
                    // The duplicate-name check runs only when the name actually changes. Renaming
                    // to a name that is already taken returns the old id without saving.
                    if (userb.Nme != gebruiker._Naam)
                    {
                        var dubuser = ct.User
                            .FirstOrDefault(u => u.Nme == gebruiker._Naam);
                        if (dubuser != null) return userId;
                    }

                    userb.Nme = gebruiker._Naam;
                    userb.Oms = gebruiker._Omschrijving;
                    ct.SaveChanges();
                    break;
                case BewaarItemMutatieStatus.Nieuw:
                    // _Id en _Omschrijving worden door de gebruikerbeheer gezet, Rollen moeten niet worden gezet
                    var newUser = new User()
                    {
                        Nme = gebruiker._Naam,
                        Oms = gebruiker._Omschrijving,
                    };
                    ct.User.Add(newUser);
                    // The first SaveChanges is needed because the generated user id must exist
                    // before the Usrrol row can refer to it.
                    ct.SaveChanges();
                    userId = newUser.Id;

                    // The default role is looked up for program number 1, not s_AppId. With
                    // several default rows, FirstOrDefault takes any one of them.
                    var rol = ct.Rol.FirstOrDefault(r => r.Appid == 1 && r.Stn == c_JaChar.ToString()); // Rols hebben alleen een rechte als ze standaard zijn
                    if (rol != null)
                    {
                        // alleen als er een standaard rol is maak een nieuwe rol aan 
                        // (zo niet is het een instellingsfout en willen we zo min mogelijk verwarring)
                        var usrRol = new Usrrol()
                        {
                            Usrid = userId,
                            Rolid = rol.Id
                        };
                        ct.Usrrol.Add(usrRol);
                        ct.SaveChanges();
                    }

                    break;
            }

            // Only reached when no early return happened. The roles cache is cleared because
            // cached roles carry their users.
            gebruiker.MutatieVerwerkt();
            _rollen.Clear();

            _logger.LogTrace("Gebruiker succesvol geschreven id={id} oms={oms}", userId, gebruiker._Omschrijving);
            return userId;
        }

        public int LeesUser(string usernaam)
        {
            try
            {
                // Returns 0 both for an unknown name and on a database error, so callers cannot
                // tell the two apart.
                return IoC.Resolve<TalviNixContext>().User.AsNoTracking().FirstOrDefault(u => u.Nme == usernaam)?.Id ?? 0;
            }
            catch (Exception e)
            {
                _logger.LogExceptionWithMessage(e);
                return 0;
            }
        }


        public IList<BGebruiker> LeesUsers()
        {
            try
            {
                var ct = IoC.Resolve<TalviNixContext>();
                List<BGebruiker> users = [];
                // Unlike roles and function groups, users are not cached. Each call queries the
                // database again.
                users.AddRange(ct.User.AsNoTracking().Select(u => u.AsBGebruiker()));

                return users;
            }
            catch (Exception e)
            {
                _logger.LogExceptionWithMessage(e);
                // A failure gives an empty list after logging, the same as a database without
                // users.
                return new List<BGebruiker>();
            }
        }

        /// <summary>
        /// Opvragen van de functiegroepen
        /// </summary>
        /// <param name="appId">Programmanummer</param>
        /// <returns>De functiegroepen van het programma</returns>
        public IList<BFunctieGroep> LeesFunctieGroepen(int appId)
        {
            // Same cache rule as LeesRollen: same program number and a non-empty list.
            if (_functieGroepenAppId == appId && _functieGroepen.Count > 0)
            {
                s_AppId = appId;
                return _functieGroepen;
            }

            ProgrammaNummer(appId);
            _functieGroepenAppId = appId;
            var ct = IoC.Resolve<TalviNixContext>();
            // Groups come with their functions, sorted by description. Unlike LeesRollen, database
            // errors here are not caught.
            _functieGroepen.AddRange(ct.Fungroep.Include(fg => fg.Functie).Where(fg => fg.Appid == appId).OrderBy(fg => fg.Oms).AsNoTracking().Select(fg => fg.AsBFunctieGroep()));
            return _functieGroepen;
        }
    }
}
