/*
 * Entity classes for a SQLite model: Afbeelding pairs a name with raw bytes, and Applicatie takes
 * an optional loader delegate that fills Caches on first read.
 */
using System;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace TalviNix.Data.SQLite.Models
{
  public class Afbeelding
  {
    public string Naam { get; set; }
    public byte[] Inhoud { get; set; }
  }
  
  public class Applicatie
  {
    public Applicatie()
    {
    }

    public Applicatie(Action<object, string> lazyLoader)
      : this()
    {
      LazyLoader = lazyLoader;
    }

    private Action<object, string> LazyLoader { get; }

    public int ApplicatieId { get; set; }

    public string Naam { get; set; }
    public string Omschrijving { get; set; }

    private ICollection<Cache> _caches;

    public ICollection<Cache> Caches
    {
      // With no loader, ?. yields null and the backing field is returned as set.
      get => LazyLoader?.Load(this, ref _caches) ?? _caches;
      set => _caches = value;
    }
  }
}
