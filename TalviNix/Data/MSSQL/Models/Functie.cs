/*
 * Entity linked to an optional Fungroep through the nullable Fungrpid and the Fungrp reference,
 * and to roles through its Funrol entries.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models;

public class Functie
{
    public int Id { get; set; }

    public int Appid { get; set; }

    public string Cd { get; set; }

    public int? Fungrpid { get; set; }

    public string Oms { get; set; }

    public string Mdl { get; set; }

    public Fungroep Fungrp { get; set; }

    public ICollection<Funrol> Funrol { get; set; } = new HashSet<Funrol>();
}
