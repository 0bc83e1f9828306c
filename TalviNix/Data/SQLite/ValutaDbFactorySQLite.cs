/*
 * Keeps currencies in a local database in step with the in-memory BValuta registry. The factory
 * resolves one IValutaDbSQLite at construction and returns that same instance from both members.
 * Reading turns every stored row into a BValuta entry; writing inserts or updates each listed
 * currency by code and removes rows whose code is no longer listed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Interfaces;
using TalviNix.Data.SQLite.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;

namespace TalviNix.Data.SQLite;

public class ValutaDbFactorySQLite : IValutaDbFactory
{
  public IValutaDb ValutaDb => _valutaDbSQLite;

  private readonly IValutaDbSQLite _valutaDbSQLite = IoC.Resolve<IValutaDbSQLite>();

  public IValutaDb CreateValutaDb()
  {
    return _valutaDbSQLite;
  }
}

internal class ValutaDbSQLite : IValutaDbSQLite, IValutaDb
{
  private readonly IBrinkDatabaseLocal _brinkDatabaseLocal = IoC.Resolve<IBrinkDatabaseLocal>();
  private bool _isInitialized;

  public void Aanmaken()
  {
  }

  public void LeesValuta()
  {
    if (!_brinkDatabaseLocal.IsOpen())
    {
      _brinkDatabaseLocal.Openen();
    }

    _brinkDatabaseLocal.Valutas
      .ToList()
      .ForEach(v =>
      {
        // Koers becomes a double and Datum a yyyyMMdd string, or null when unset;
        // ConvertToDateTime below parses that format back.
        BValuta.MaakValuta(v.ValutaCode, Convert.ToDouble(v.Koers), v.Omschrijving, v.Teken, v.Datum?.ToString("yyyyMMdd"));
      }
      );

    _brinkDatabaseLocal.Sluiten();
  }

  public void LeesValuta(bool verversen)
  {
    // After the first load, calls without verversen return without touching the database; a
    // refresh calls BValuta.WisDatumValuta before reading again.
    if (_isInitialized && !verversen)
    {
      return;
    }

    if (!_brinkDatabaseLocal.IsOpen())
    {
      _brinkDatabaseLocal.Openen();
    }

    if (verversen)
    {
      BValuta.WisDatumValuta();
    }

    LeesValuta();
    _isInitialized = true;

    if (_brinkDatabaseLocal.IsOpen())
    {
      _brinkDatabaseLocal.Sluiten();
    }
  }

  public void SchrijfValuta()
  {
    var valutaList = BValuta.ValutaList.ToList();
    // A read-only connection is closed and made writable before reopening for the writes.
    if (_brinkDatabaseLocal._AlleenLezen)
    {
      _brinkDatabaseLocal.Sluiten();
      _brinkDatabaseLocal.ZetAlleenLezen(false);
    }

    if (!_brinkDatabaseLocal.IsOpen())
    {
      _brinkDatabaseLocal.Openen();
    }

    valutaList.ForEach(SchrijfValutaPrivate);

    // Verwijder ook de valuta die niet meer voorkomt in de valutaList
    bool IsNietInValutaLijst(Valuta v)
    {
      return valutaList.All(vl => vl._Aanduiding != v.ValutaCode);
    }

    // Rows are copied to a list before filtering so removal does not alter the set being
    // enumerated; with rows EUR, USD and GBP and a list of EUR and USD, only GBP is removed, and
    // codes must match exactly.
    _brinkDatabaseLocal.Valutas.ToList().Where(IsNietInValutaLijst).ToList().ForEach(v => _brinkDatabaseLocal.Valutas.Remove(v));

    _brinkDatabaseLocal.Opslaan(true);
  }

  public void WisValuta()
  {
    if (!_brinkDatabaseLocal.IsOpen())
    {
      _brinkDatabaseLocal.Openen();
    }

    WisValutaPrivate();

    _brinkDatabaseLocal.Opslaan(true);
  }
  
  private void WisValutaPrivate()
  {
    _brinkDatabaseLocal.Valutas.RemoveRange(_brinkDatabaseLocal.Valutas);
  }

  public void SchrijfValuta(IValuta valuta)
  {
    if (!_brinkDatabaseLocal.IsOpen())
    {
      _brinkDatabaseLocal.Openen();
    }

    SchrijfValutaPrivate(valuta);
    _brinkDatabaseLocal.Opslaan(true);
  }


  private void SchrijfValutaPrivate(IValuta valuta)
  {
    // Matches on currency code: a new code adds a row, and an existing one has its other fields
    // overwritten.
    var valutaModel = _brinkDatabaseLocal.Valutas.FirstOrDefault(v => v.ValutaCode == valuta._Aanduiding);
    if (valutaModel == null)
    {
      _brinkDatabaseLocal.Valutas.Add(
        new Valuta
        {
          ValutaCode = valuta._Aanduiding,
          Omschrijving = valuta._Omschrijving,
          Teken = valuta._Teken,
          Koers = valuta._Koers,
          Datum = ConvertToDateTime(valuta._Datum),
        }
      );
    }
    else
    {
      valutaModel.Omschrijving = valuta._Omschrijving;
      valutaModel.Teken = valuta._Teken;
      valutaModel.Koers = valuta._Koers;
      valutaModel.Datum = ConvertToDateTime(valuta._Datum);
    }
  }

  private DateTime? ConvertToDateTime(string datum)
  {
    // Only an exactly eight-character string is parsed, as year, month and day at positions 0, 4
    // and 6; non-digits make int.Parse throw and an impossible month or day makes DateTime throw.
    if (datum == null || datum.Length != 8)
    {
      return null;
    }

    var strJaar = datum.Substring(0, 4);
    var strMaand = datum.Substring(4, 2);
    var strDag = datum.Substring(6, 2);
    
    return new DateTime(int.Parse(strJaar), int.Parse(strMaand), int.Parse(strDag));
  }
}
