/*
 * Entity whose Functie collection holds the functions pointing back through Fungrp; the collection
 * starts empty.
 */
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models;

public class Fungroep
{
    public int Id { get; set; }

    public int Appid { get; set; }

    public string Cd { get; set; }

    public string Oms { get; set; }

    public ICollection<Functie> Functie { get; set; } = new HashSet<Functie>();
}
