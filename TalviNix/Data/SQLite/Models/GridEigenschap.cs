/*
 * Holds one grid cell property as an id, row, column and text value, which XmlSerializer writes as
 * XML attributes.
 */
using TalviNix.BL.Brink;
using System.Xml.Serialization;

namespace TalviNix.Data.SQLite.Models;

public class GridEigenschap
    {
        [XmlAttribute]
        public EgsID Id { get; set; }
        [XmlAttribute]
        public int Kolom { get; set; }
        [XmlAttribute]
        public int Rij { get; set; }
        [XmlAttribute]
        public string Waarde { get; set; }

        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to create instances when
        /// reading.
        /// </summary>
        public GridEigenschap() { }
        /// <summary>
        /// Takes the row before the column, the reverse of the declaration order of Kolom and Rij.
        /// </summary>
        public GridEigenschap(EgsID id, int rij, int kolom, string waarde)
        {
            Id = id;
            Rij = rij;
            Kolom = kolom;
            Waarde = waarde;
        }
    }
