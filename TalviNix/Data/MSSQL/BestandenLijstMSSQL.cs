/*
 * Keeps an in-memory list of file names for one directory string and exposes it through the list
 * interfaces it implements. Names enter only through BestandToevoegen and leave through
 * BestandVerwijderen. The list object does not exist until the first add, so GeefLijst returns
 * null before then while Aantal reports 0. Most interface members return fixed values (empty
 * strings, null, Tabel, no status), and Gegevens and Naam both give the stored name.
 */
using TalviNix.BL.Brink;
using System;
using System.Collections;
using System.Globalization;

namespace TalviNix.Data.MSSQL
{
    public class BestandenLijstMSSQL : IDirectoryLijst, ILijstGegevens
    {
        // Houdt alle bestanden bij in een directory
        ArrayList m_Lijst;
        // Directory
        string m_Directory;

        #region Properties

        /// <summary>
        /// The as cast yields null for a non-string entry, whereas Naam casts directly and throws.
        /// Both fail when the list was never created or the index is out of range.
        /// </summary>
        public string this[int index] => m_Lijst[index] as string;
        public string _Directory => m_Directory;

        #endregion

        /// <summary>
        /// BestandenLijst
        /// </summary>
        public BestandenLijstMSSQL(string directory)
        {
            m_Directory = directory;
        }

        /// <summary>
        /// GeefLijst
        /// </summary>
        public ArrayList GeefLijst()
        {
            // Returns the live list rather than a copy, so callers that change it change this
            // object. It is null until BestandToevoegen has run once.
            return m_Lijst;
        }

        /// <summary>
        /// BestandToevoegen
        /// </summary>
        public void BestandToevoegen(string bestandsnaam)
        {
            // Creates the list on first use, so the first add is what gives the other members a
            // non-null list.
            if (m_Lijst == null)
            {
                m_Lijst = new ArrayList();
            }
            m_Lijst.Add(bestandsnaam);
        }

        /// <summary>
        /// BestandVerwijderen
        /// </summary>
        public void BestandVerwijderen(string bestandsnaam)
        {
            if (m_Lijst != null)
            {
                // Walks backwards so RemoveAt does not shift entries not yet visited, and every
                // case-insensitive ordinal match is removed. For example, removing "b.txt" from
                // [a.txt, B.TXT, b.txt] drops index 2, then index 1, and leaves [a.txt].
                for (int lp = m_Lijst.Count - 1; lp >= 0; lp--)
                {
                    if (String.Compare(bestandsnaam, this[lp], StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        m_Lijst.RemoveAt(lp);
                    }
                }
            }
        }

        /// <summary>
        /// Verversen
        /// </summary>
        public void Verversen()
        {
        }

        /// <summary>
        /// Verversen mbv directory
        /// </summary>
        public void Verversen(string directory)
        {
            // The new directory is stored before the parameterless overload is called, and the
            // list of names is left as it is.
            m_Directory = directory;
            Verversen();
        }

        /// <summary>
        /// Verwijderen
        /// </summary>
        public void Verwijderen(int index)
        {
        }

        /// <summary>
        /// Aantal
        /// </summary>
        public int Aantal()
        {
            // A list that was never created counts as empty, which lets ZoekIdent return -1
            // instead of failing before any add.
            if (m_Lijst == null)
                return 0;
            return m_Lijst.Count;
        }

        public bool Details => true;

        public string Naam(int index)
        {
            return (string)m_Lijst[index];
        }

        /// <summary>
        /// Code
        /// </summary>
        public string Code(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// Gegeven naar kolom
        /// </summary>
        public string Gegeven(string kolomNaam, int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// Gegevens
        /// </summary>
        public string Gegevens(int index)
        {
            return Naam(index);
        }

        /// <summary>
        /// Locatie
        /// </summary>
        public string Locatie(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// ZoekIdent
        /// </summary>
        public int ZoekIdent(string zoekTekst)
        {
            int num = Aantal();
            for (int lp = 0; lp < num; lp++)
            {
                // Unlike BestandVerwijderen, this match uses the current culture. It returns the
                // first matching index, or -1 when nothing matches or the list is empty.
                if (String.Compare(Naam(lp), zoekTekst, ignoreCase: true, CultureInfo.CurrentCulture) == 0)
                {
                    return lp;
                }
            }
            return -1;
        }

        /// <summary>
        /// Oms
        /// </summary>
        public string Oms(int index)
        {
            return null;
        }

        /// <summary>
        /// DatumToonbaar
        /// </summary>
        public string DatumToonbaar(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// DatumSorteerbaar
        /// </summary>
        public string DatumSorteerbaar(int index)
        {
            return string.Empty;
        }

        /// <summary>
        /// LocatieType
        /// </summary>
        public ELocatieType LocatieType()
        {
            return ELocatieType.Tabel;
        }

        /// <summary>
        /// HeeftStatus
        /// </summary>
        public bool HeeftStatus()
        {
            return false;
        }

        /// <summary>
        /// Status
        /// </summary>
        public EDLStatus Status(int index)
        {
            return EDLStatus.StatusOnbekend;
        }
    }
}
