/*
 * Holds the role and user row models and several rows tied to documents. Rapport and User each
 * reach roles through a link class, Rptrol or Usrrol, which references one Rol and one Rapport or
 * User. Rol lists both link classes plus Funrol and AutObjRol. Sjb, Stu, Ulb, Ulc, Valuta and Vzp
 * are separate rows, four of them tied to a Bgr document through Doc.
 */
using TalviNix.Business.Interfaces;
using System.Collections.Generic;

namespace TalviNix.Data.MSSQL.Models
{
    public partial class Rapport
    {
        public Rapport()
        {
            // Rptrol starts empty, so role links can be added to a new Rapport at once.
            Rptrol = new HashSet<Rptrol>();
        }

        public int Id { get; set; }
        public int Appid { get; set; }
        public string Nme { get; set; } = null!;
        public string Pth { get; set; } = null!;
        public string Hfdrpt { get; set; } = null!;

        public virtual ICollection<Rptrol> Rptrol { get; set; }
    }

    public partial class Rol
    {
        /// <summary>
        /// Unlike the Rapport and User constructors, this one creates none of Rol's four
        /// collections, so on a new Rol they are null until assigned or loaded.
        /// </summary>
        public Rol()
        {
        }

        public int Id { get; set; }
        public int Appid { get; set; }
        public string Oms { get; set; } = null!;
        public string Bdr { get; set; } = null!;
        public string Vw { get; set; } = null!;
        public string Stn { get; set; } = null!;

        public virtual ICollection<Funrol> Funrol { get; set; }
        public virtual ICollection<Rptrol> Rptrol { get; set; }
        public virtual ICollection<Usrrol> Usrrol { get; set; }
        public virtual ICollection<AutObjRol> AutObjRol { get; set; }
    }

    public partial class Rptrol
    {
        public Rptrol()
        { }

        public int Id { get; set; }
        public int Rptid { get; set; }
        /// <summary>
        /// Rptid and Rolid sit beside the Rpt and Rol references.
        /// </summary>
        public int Rolid { get; set; }

        public virtual Rol Rol { get; set; } = null!;
        public virtual Rapport Rpt { get; set; } = null!;
    }

    public partial class Sjb
    {
        public Sjb()
        {
        }

        public int Sjbid { get; set; }
        /// <summary>
        /// Sjb has no navigation property, so its Docid is a plain int with no Doc link.
        /// </summary>
        public int Docid { get; set; }
        public string Nme { get; set; } = null!;
        public string Oms { get; set; } = null!;
        public string Tblsrt { get; set; } = null!;
        public string Tblnme { get; set; } = null!;
        public int Snt { get; set; }
        public string Egsxml { get; set; } = null!;
    }

    public partial class Stu
    {
        public Stu()
        {
        }

        public int Docid { get; set; }
        public int Rglnr { get; set; }
        public string Tpe { get; set; } = null!;
        public int Rglid { get; set; }
        /// <summary>
        /// Stu has a Doc link for Docid but no link property for Rglid or Prtid.
        /// </summary>
        public int Prtid { get; set; }

        public virtual Bgr Doc { get; set; } = null!;
    }

    public partial class Ulb
    {
        public Ulb()
        {
            // Ulc starts empty, and each Ulc points back through its Ulb property.
            Ulc = new HashSet<Ulc>();
        }

        public int Docid { get; set; }
        /// <summary>
        /// Ulncde and Totuur also appear on each Ulc.
        /// </summary>
        public string Ulncde { get; set; } = null!;
        public string Oms { get; set; } = null!;
        public decimal Bdr { get; set; }
        public decimal Totuur { get; set; }

        public virtual Bgr Doc { get; set; } = null!;
        public virtual ICollection<Ulc> Ulc { get; set; }
    }

    public partial class Ulc
    {
        public Ulc()
        {
        }

        public int Docid { get; set; }
        public int Eltid { get; set; }
        public string Ulncde { get; set; } = null!;
        public decimal Totuur { get; set; }

        /// <summary>
        /// Doc, Elt and Ulb are non-nullable with null!, so they stay null until loaded or set.
        /// </summary>
        public virtual Bgr Doc { get; set; } = null!;
        public virtual Elt Elt { get; set; } = null!;
        public virtual Ulb Ulb { get; set; } = null!;
    }

    public partial class User
    {
        public User()
        {
            // Usrrol starts empty, unlike the collections on Rol.
            Usrrol = new HashSet<Usrrol>();
        }

        public int Id { get; set; }
        public string Nme { get; set; } = null!;
        public string Oms { get; set; } = null!;

        public virtual ICollection<Usrrol> Usrrol { get; set; }
    }

    public partial class Usrrol
    {
        public Usrrol()
        {
        }

        public int Id { get; set; }
        /// <summary>
        /// Usrid and Rolid sit beside the Usr and Rol references.
        /// </summary>
        public int Usrid { get; set; }
        public int Rolid { get; set; }

        public virtual Rol Rol { get; set; } = null!;
        public virtual User Usr { get; set; } = null!;
    }

    public partial class Valuta
    {
        public Valuta()
        {
        }
        /// <summary>
        /// Valuta has no integer id; Vlt is a string like Prj.Vlt, and Datum is kept as text rather
        /// than as a DateTime.
        /// </summary>
        public string Vlt { get; set; } = null!;
        public string Teken { get; set; } = null!;
        public decimal Koers { get; set; }
        public string Datum { get; set; } = null!;
        public string Oms { get; set; } = null!;
    }

    public partial class Vzp
    {
        public Vzp()
        {
        }

        public int Docid { get; set; }
        /// <summary>
        /// Vzpid is a string, the same type as Ktp.Vzpid.
        /// </summary>
        public string Vzpid { get; set; } = null!;
        public string Ntobto { get; set; } = null!;
        public decimal Totuur { get; set; }
        /// <summary>
        /// Ntoarb to Btotot repeat the Nto and Bto groups of Ktp. Bgharb to Bghtot and Bglarb to
        /// Bgltot add two more groups with the same suffixes arb, mta, mte, oda and tot.
        /// </summary>
        public decimal Ntoarb { get; set; }
        public decimal Ntomta { get; set; }
        public decimal Ntomte { get; set; }
        public decimal Ntooda { get; set; }
        public decimal Ntotot { get; set; }
        public decimal Btoarb { get; set; }
        public decimal Btomta { get; set; }
        public decimal Btomte { get; set; }
        public decimal Btooda { get; set; }
        public decimal Btotot { get; set; }
        /// <summary>
        /// Eltid sits beside the Elt reference, as on Ulc.
        /// </summary>
        public int Eltid { get; set; }
        public decimal Bgharb { get; set; }
        public decimal Bghmta { get; set; }
        public decimal Bghmte { get; set; }
        public decimal Bghoda { get; set; }
        public decimal Bghtot { get; set; }
        public decimal Bglarb { get; set; }
        public decimal Bglmta { get; set; }
        public decimal Bglmte { get; set; }
        public decimal Bgloda { get; set; }
        public decimal Bgltot { get; set; }

        public virtual Bgr Doc { get; set; } = null!;
        public virtual Elt Elt { get; set; } = null!;
    }
}
