/*
 * Wraps one row of a cost-file data table as a record whose fields are set once by the constructor
 * and read through getters. Integer columns are unboxed as long and narrowed to int; the other
 * columns are cast straight to string or double. The hierarchy value is split by the getters into
 * a hundreds group and a remainder below 100. For example, 305 gives group 3 and 5, and any
 * negative value gives -1 for both. A planning list is created only for rows whose ondregelnr is
 * zero or more.
 */
namespace TalviNix.UI.MJOBRapportage
{
    using System.Collections.Generic;
    using System.Data;

    /// <summary>
    /// data van onderdelen uit het kostenbestand
    /// </summary>
    internal class BRapportDataRegel
    {
        ///<summary>Gets bgrregelnr value</summary>
        internal int _BgrRegelNr { get { return m_BgrRegelNr; } }
        ///<summary>Gets ondregelnr value</summary>
        internal int _OndRegelNr { get { return m_OndRegelNr; } }
        ///<summary>Gets niveau value</summary>
        internal int _Niveau { get { return m_Niveau; } }
        ///<summary>Gets bgrcode value</summary>
        internal string _BgrCode { get { return m_BgrCode; } }
        ///<summary>Gets bgroms value</summary>
        internal string _BgrOms { get { return m_BgrOms; } }
        ///<summary>Gets ondcode value</summary>
        internal string _OndCode { get { return m_OndCode; } }
        ///<summary>Gets ondhoevh value</summary>
        internal double _OndHoevh { get { return m_OndHoevh; } }
        ///<summary>Gets ondeenh value</summary>
        internal string _OndEenh { get { return m_OndEenh; } }
        ///<summary>Gets hndcode value</summary>
        internal string _HndCode { get { return m_HndCode; } }
        ///<summary>Gets hndhoevh value</summary>
        internal double _HndHoevh { get { return m_HndHoevh; } }
        ///<summary>Gets hndeenh value</summary>
        internal string _HndEenh { get { return m_HndEenh; } }
        ///<summary>Gets hndoms value</summary>
        internal string _HndOms { get { return m_HndOms; } }
        ///<summary>Gets bedrag value</summary>
        internal double _Bedrag { get { return m_Bedrag; } }
        ///<summary>Gets drktot value</summary>
        internal double _Drktot { get { return m_Drktot; } }
        ///<summary>Gets cyclus value</summary>
        internal int _Cyclus { get { return m_Cyclus; } }            
        ///<summary>Gets hierarch value</summary>
        internal int _Hierarch { get { return m_Hierarch; } }
        ///<summary>Gets 100-eental van hierarch value</summary>
        internal int _HieGroep { get { if (m_Hierarch < 0) return -1; return m_Hierarch / 100; } }
        ///<summary>Gets resterend deel (maximaal 99) van hierarch value</summary>
        internal int _Hie { get { if (m_Hierarch < 0) return -1; return m_Hierarch % 100; } }
        ///<summary>Gets planning</summary>
        internal List<int> _Planning { get { return m_Planning; } }
                      
        /// <summary>
        /// Every field is readonly and is assigned only in the constructor below.
        /// </summary>
        private readonly int m_BgrRegelNr;
        private readonly int m_OndRegelNr;
        private readonly int m_Niveau;
        private readonly string m_BgrCode;
        private readonly string m_BgrOms;
        private readonly string m_OndCode;
        private readonly double m_OndHoevh;
        private readonly string m_OndEenh;
        private readonly string m_HndCode;
        private readonly double m_HndHoevh;
        private readonly string m_HndEenh;
        private readonly string m_HndOms;
        private readonly double m_Bedrag;
        private readonly double m_Drktot;
        private readonly int m_Cyclus;
        private readonly int m_Hierarch;

        /// <summary>
        /// Stays null for rows with a negative ondregelnr, so code that reads _Planning must handle
        /// null.
        /// </summary>
        private readonly List<int> m_Planning;

        internal BRapportDataRegel(DataRow dataRow)
        {
            // The inner cast unboxes the stored long before narrowing it. Unboxing a boxed long
            // straight to int throws InvalidCastException. A DBNull value in the column also
            // throws here.
            m_BgrRegelNr = (int)((long)dataRow["bgrregelnr"]);
            m_OndRegelNr = (int)((long)dataRow["ondregelnr"]);
            m_Niveau = (int)((long)dataRow["niveau"]);
            // A direct string cast, so a DBNull value throws InvalidCastException instead of
            // giving null.
            m_BgrCode = (string)dataRow["bgrcode"];
            m_BgrOms = (string)dataRow["bgroms"];
            m_OndCode = (string)dataRow["ondcode"];
            // Unboxing needs an exact boxed double, so a column typed float or decimal throws
            // here.
            m_OndHoevh = (double)dataRow["ondhoevh"];
            m_OndEenh = (string)dataRow["ondeenh"];
            m_HndCode = (string)dataRow["hndcode"];
            m_HndHoevh = (double)dataRow["hndhoevh"];
            m_HndEenh = (string)dataRow["hndeenh"];
            m_HndOms = (string)dataRow["hndoms"];
            m_Bedrag = (double)dataRow["bedrag"];
            m_Drktot = (double)dataRow["drktot"];
            m_Cyclus = (int)((long)dataRow["cyclus"]);
            m_Hierarch = (int)((long)dataRow["hierarch"]);
            // For example, a row with ondregelnr -1 leaves m_Planning null.
            if (m_OndRegelNr >= 0)
                m_Planning = [];
        }

    }
}
