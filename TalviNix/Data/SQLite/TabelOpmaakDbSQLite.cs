/*
 * Stores table layout templates and their grid properties in SQLite. Templates are rows in
 * Opmaken, or in MeetstaatOpmaken when the table kind is "mst"; an Opmaken row keeps its grid
 * properties as one XML-serialized list in EigenschappenXml. SchrijfEigenschap buffers properties
 * until an EgsID.Geen call flushes them, and LeesEigenschap returns them one per call. The
 * property methods close the connection only if it was closed on entry; the template methods
 * always close it in finally.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using TalviNix.BL.Brink;
using TalviNix.Configuratie;
using TalviNix.Data.Exceptions;
using TalviNix.Data.SQLite.Extensions;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Data.SQLite.Models;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.SQLite
{
  internal class TabelOpmaakDbSQLite : TabelOpmaakDb
  {
    private readonly IBrinkDatabaseSQLite _brinkDatabaseSQLite;

    /// <summary>
    /// Write buffer: SchrijfEigenschap fills it until an EGS_LEEG call flushes it to the database.
    /// </summary>
    private List<GridEigenschap> _gridEigenschappen;

    /// <summary>
    /// Read buffer: LeesEigenschap drains it one item per call for the template in _leesSjbId.
    /// </summary>
    private List<GridEigenschap> _leesEigenschappen;

    /// <summary>
    /// Template id whose XML filled _leesEigenschappen; a different sjbId in LeesEigenschap forces
    /// a fresh parse.
    /// </summary>
    private int _leesSjbId;

    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    public TabelOpmaakDbSQLite(Data.Interfaces.IBrinkDatabase database) : base(database)
    {
      // The cast throws InvalidCastException unless the injected database also implements
      // IBrinkDatabaseSQLite.
      _brinkDatabaseSQLite = (IBrinkDatabaseSQLite)database;
    }

    public override void Aanmaken()
    {
    }

    protected override int BepaalDatabaseVersie()
    {
      return 2;
    }

    protected override void ConverteerDatabase(int oudeVersie)
    {
    }

    public override Boolean LeesEigenschap(int sjbId, ref BToegepasteGridEigenschap tge, ref int kolomNr, ref int rijNr)
    {
      // v records whether the connection was already open; it starts true so that, if IsOpen
      // itself throws, finally does not close a connection this call never opened.
      Boolean v = true;
      try
      {
        v = _brinkDatabaseSQLite.IsOpen();
        if (!v)
        {
          _brinkDatabaseSQLite.Openen();
        }

        GridEigenschap ge;

        // The XML is parsed on the first call for a template; later calls for the same sjbId keep
        // draining the same buffer until it is empty.
        if (_leesEigenschappen == null || _leesSjbId != sjbId)
        {
          // Cleared first so a template with no row or empty XML cannot serve the previous
          // template's items; _leesSjbId changes only after a successful parse.
          _leesEigenschappen = null;
          var eigenschappenXml = _brinkDatabaseSQLite.Opmaken.FirstOrDefault(o => o.OpmaakId == sjbId)?.EigenschappenXml;
          if (string.IsNullOrEmpty(eigenschappenXml))
          {
            return false;
          }

          using (var reader = new StringReader(eigenschappenXml))
          {
            var serializer = new XmlSerializer(typeof(List<GridEigenschap>));
            _leesEigenschappen = (List<GridEigenschap>)serializer.Deserialize(reader);
            _leesSjbId = sjbId;
          }
        }
        
        if (_leesEigenschappen == null)
        {
          return false;
        }
        
        if (_leesEigenschappen.Count == 0)
        {
          // Resetting to null on exhaustion makes the next call for the same sjbId re-read the
          // XML: three stored items give three true results, false on the fourth call, and the
          // first item again on the fifth.
          _leesEigenschappen = null;
          return false;
        }

        // Items come out in stored order; tge, kolomNr and rijNr are only assigned on a true
        // result.
        ge = _leesEigenschappen[0];
        _leesEigenschappen.RemoveAt(0);

        tge = BToegepasteGridEigenschap.MaakTGE(ge.Id, ge.Waarde);
        kolomNr = ge.Kolom;
        rijNr = ge.Rij;

        return true;
      }
      finally
      {
        if (!v)
        {
          _brinkDatabaseSQLite.Sluiten();
        }
      }
    }

    /// <summary>
    /// Matches on name, table kind and table name together, takes the first hit, and copies
    /// description (empty when null), id and shortcut into the given template.
    /// </summary>
    protected override Boolean LeesSjabloon(BOpmaakSjabloon sjabloon)
    {
      try
      {
        if (!_brinkDatabaseSQLite.IsOpen())
        {
          _brinkDatabaseSQLite.Openen();
        }

        var opmaak = _brinkDatabaseSQLite.Opmaken.FirstOrDefault(o => o.Naam == sjabloon.Naam && o.TabelSoort == sjabloon.TabelSoort && o.TabelNaam == sjabloon.TabelNaam);
        if (opmaak == null)
        {
          return false;
        }

        sjabloon.Omschrijving = opmaak.Omschrijving ?? string.Empty;
        sjabloon.Id = opmaak.OpmaakId;
        sjabloon.Sneltoets = opmaak.Sneltoets;
        return true;
      }
      finally
      {
        _brinkDatabaseSQLite.Sluiten();
      }
    }

    public override List<BOpmaakSjabloon> LeesAlleSjablonen(string tabelSoort)
    {
      try
      {
        if (!_brinkDatabaseSQLite.IsOpen())
        {
          _brinkDatabaseSQLite.Openen();
        }

        // ToArray runs the query before the conversion extension; only Opmaken rows are listed,
        // not MeetstaatOpmaken.
        return _brinkDatabaseSQLite.Opmaken.Where(mo => mo.TabelSoort == tabelSoort).ToArray().ConvertToOpmaakSjablonen().ToList();
      }
      finally
      {
        _brinkDatabaseSQLite.Sluiten();
      }
    }

    protected override List<BOpmaakSjabloon> LeesSjablonen(string tabelSoort, string tabelNaam)
    {
      try
      {
        if (!_brinkDatabaseSQLite.IsOpen())
        {
          _brinkDatabaseSQLite.Openen();
        }
        
        return _brinkDatabaseSQLite.Opmaken.Where(o => o.TabelSoort == tabelSoort && o.TabelNaam == tabelNaam).ToArray().ConvertToOpmaakSjablonen().ToList();
      }
      finally
      {
        _brinkDatabaseSQLite.Sluiten();
      }
    }

    protected override void SchrijfEigenschap(int sjbId, EgsID egsId, int kolomNr, int rijNr, string waarde)
    {
      var openGehad = _brinkDatabaseSQLite.IsOpen();
      try
      {
        // EgsID.Geen is the flush signal: the buffered list is serialized and stored on row sjbId,
        // while every other id just appends to the buffer without touching the database.
        if (egsId == EgsID.Geen)
        {
          using (var stringWriter = new StringWriter())
          {
            using (var writer = XmlWriter.Create(stringWriter, new XmlWriterSettings { Indent = false, NewLineOnAttributes = false }))
            {
              var serializer = new XmlSerializer(typeof(List<GridEigenschap>));
              serializer.Serialize(writer, _gridEigenschappen);
              var eigenschappenXml = stringWriter.ToString();
              // The connection is opened only after serialization, and only if it was closed on
              // entry.
              if (!openGehad)
              {
                _brinkDatabaseSQLite.Openen();
              }

              var opmaak = _brinkDatabaseSQLite.Opmaken.FirstOrDefault(o => o.OpmaakId == sjbId);
              if (opmaak == null)
              {
                // With no row for sjbId the method returns before clearing the buffer, so those
                // items stay queued and go into the next flush.
                return;
              }

              opmaak.EigenschappenXml = eigenschappenXml;
              _brinkDatabaseSQLite.Opslaan(false);
              // Cleared only after Opslaan succeeds, so a failed save leaves the buffer intact.
              _gridEigenschappen = null;
            }
          }
        }
        else
        {
          if (_gridEigenschappen == null)
          {
            _gridEigenschappen = new List<GridEigenschap>();
          }

          // GridEigenschap takes row before column, the reverse of this method's parameter order.
          _gridEigenschappen.Add(new GridEigenschap(egsId, rijNr, kolomNr, waarde));
        }
      }
      catch (Exception e)
      {
        // Any failure, including serialization or save errors, surfaces as
        // FoutBijSchrijvenNaarSqlServerException with the original as inner exception.
        throw new FoutBijSchrijvenNaarSqlServerException(e.Message, e);
      }
      finally
      {
        if (!openGehad)
        {
          _brinkDatabaseSQLite.Sluiten();
        }
      }
    }

    protected override void SchrijfSjabloon(BOpmaakSjabloon sjabloon)
    {
      try
      {
        // A read-only connection is closed and switched to writable before reopening, since the
        // template save needs write access.
        if (_brinkDatabaseSQLite._AlleenLezen)
        {
          _brinkDatabaseSQLite.Sluiten();
          _brinkDatabaseSQLite.ZetAlleenLezen(false);
        }
        
        if (!_brinkDatabaseSQLite.IsOpen())
        {
          _brinkDatabaseSQLite.Openen();
        }

        // Table kind "mst" in any letter case routes to MeetstaatOpmaken; every other kind goes to
        // Opmaken.
        if (string.Compare(sjabloon.TabelSoort, "mst", StringComparison.InvariantCultureIgnoreCase) == 0)
        {
          SchrijfMeetstaatSjabloon(sjabloon);
        }
        else
        {
          SchrijfOpmaakSjabloon(sjabloon);
        }
      }
      finally
      {
        _brinkDatabaseSQLite.Sluiten();
      }
    }

    private void SchrijfOpmaakSjabloon(BOpmaakSjabloon sjabloon)
    {
      try
      {
        // Nieuw saves inside the case so the generated OpmaakId can be copied back to the
        // template, then saves again after the switch; Origineel, and a missing row for Gewijzigd
        // or Verwijderd, return without calling MutatieVerwerkt, leaving the status unchanged.
        switch (sjabloon._MutatieStatus)
        {
          case BewaarItemMutatieStatus.Nieuw:
            var opmaakModel = new Opmaak();
            opmaakModel.UpdateOpmaak(sjabloon);
            _brinkDatabaseSQLite.Opmaken.Add(opmaakModel);
            _brinkDatabaseSQLite.Opslaan(false);
            sjabloon.Id = opmaakModel.OpmaakId;
            break;
          case BewaarItemMutatieStatus.Origineel:
            return;
          case BewaarItemMutatieStatus.Gewijzigd:
            var opmaakModel1 = _brinkDatabaseSQLite.Opmaken.Find(sjabloon.Id);
            if (opmaakModel1 == null)
            {
              return;
            }

            opmaakModel1.UpdateOpmaak(sjabloon);
            break;
          case BewaarItemMutatieStatus.Verwijderd:
            var opmaakModel2 = _brinkDatabaseSQLite.Opmaken.Find(sjabloon.Id);
            if (opmaakModel2 == null)
            {
              return;
            }

            _brinkDatabaseSQLite.Opmaken.Remove(opmaakModel2);
            break;
          default:
            throw new ArgumentOutOfRangeException(nameof(sjabloon));
        }

        _brinkDatabaseSQLite.Opslaan(false);
      }
      catch (DbException)
      {
        // DbException passes through unchanged; every other exception is wrapped in
        // ErrorOnWritingToLocalDbException.
        throw;
      }
      catch (Exception e)
      {
        throw new ErrorOnWritingToLocalDbException(e.Message, e);
      }

      // Reached only after the final save, so the template is marked processed only when its
      // change is stored.
      sjabloon.MutatieVerwerkt();
    }

    private void SchrijfMeetstaatSjabloon(BOpmaakSjabloon sjabloon)
    {
      try
      {
        switch (sjabloon._MutatieStatus)
        {
          case BewaarItemMutatieStatus.Nieuw:
            var opmaakModel = new MeetstaatOpmaak();
            opmaakModel.UpdateMeetstaatOpmaak(sjabloon);
            // TabelNaam must be an integer string here; otherwise int.Parse throws
            // FormatException, which the catch below wraps.
            opmaakModel.MeetstaatModelId = int.Parse(sjabloon.TabelNaam);
            opmaakModel.TabelNaam = sjabloon.TabelNaam;
            _brinkDatabaseSQLite.MeetstaatOpmaken.Add(opmaakModel);
            _brinkDatabaseSQLite.Opslaan(false);
            sjabloon.Id = opmaakModel.OpmaakId;
            break;
          case BewaarItemMutatieStatus.Origineel:
            return;
          case BewaarItemMutatieStatus.Gewijzigd:
            var opmaakModel1 = _brinkDatabaseSQLite.MeetstaatOpmaken.Find(sjabloon.Id);
            if (opmaakModel1 == null)
            {
              return;
            }

            opmaakModel1.UpdateMeetstaatOpmaak(sjabloon);
            break;
          case BewaarItemMutatieStatus.Verwijderd:
            var opmaakModel2 = _brinkDatabaseSQLite.MeetstaatOpmaken.Find(sjabloon.Id);
            if (opmaakModel2 == null)
            {
              return;
            }

            _brinkDatabaseSQLite.MeetstaatOpmaken.Remove(opmaakModel2);
            break;
          default:
            throw new ArgumentOutOfRangeException(nameof(sjabloon));
        }

        _brinkDatabaseSQLite.Opslaan(false);
      }
      catch (DbException)
      {
        throw;
      }
      catch (Exception e)
      {
        throw new ErrorOnWritingToLocalDbException(e.Message, e);
      }

      sjabloon.MutatieVerwerkt();
    }

    /// <summary>
    /// Properties live in the template row's EigenschappenXml, so removing the row through
    /// VerwijderSjabloon takes them with it.
    /// </summary>
    protected override void VerwijderEigenschappen(int sjbId)
    {
    }

    protected override void VerwijderSjabloon(int sjabloonId)
    {
      try
      {
        if (!_brinkDatabaseSQLite.IsOpen())
        {
          _brinkDatabaseSQLite.Openen();
        }

        try
        {
          var opmaak = _brinkDatabaseSQLite.Opmaken.Find(sjabloonId);
          if (opmaak == null)
          {
            return;
          }

          _brinkDatabaseSQLite.Opmaken.Remove(opmaak);
          _brinkDatabaseSQLite.Opslaan(false);
        }
        catch (Exception e) when (e is not DbException)
        {
          // The filter lets DbException propagate as is; other errors are wrapped.
          throw new FoutBijSchrijvenNaarSqlServerException(e.Message, e);
        }
      }
      finally
      {
        _brinkDatabaseSQLite.Sluiten();
      }
    }

    protected override void SluitTabellen()
    {
      _brinkDatabaseSQLite.Sluiten();
      base.SluitTabellen();
    }

    public override Boolean IsBestandInGebruik(string bestandsNaam)
    {
      // Delegates to the IKopVoetBestand registered for the configured default database type, not
      // to this SQLite connection.
      return IoC.Resolve<Data.Interfaces.IKopVoetBestand>(ConfiguratieHelper.DefaultDatabaseType).IsBestandInGebruik(bestandsNaam);
    }
  }
}
