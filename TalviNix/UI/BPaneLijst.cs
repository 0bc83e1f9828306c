/*
 * Keeps an ordered list of keyed entries, each with a pinned and an active flag, and answers
 * lookups on them. Every method finds its entry through KeyIndex, a linear search by exact string
 * comparison, so each call costs time in proportion to the list length. Changes on an unknown key
 * do nothing, and the query methods fall back to fixed answers.
 */
using System.Collections.Generic;
using Infragistics.Win.UltraWinDock;

namespace TalviNix.UI
{
    internal class BPaneLijst
    {
        internal BPaneLijst()
        {
        }

        private class BPaneLijstItem
        {
            public string Key;
            public bool Pinned;
            public bool Active;

            public BPaneLijstItem(string key, bool pinned)
            {
                this.Key = key;
                this.Pinned = pinned;
                // New entries start active; calling Toevoegen again for an existing key leaves
                // Active as it is.
                this.Active = true;
            }
        }

        private readonly List<BPaneLijstItem> m_Lijst = new List<BPaneLijstItem>();

        /// <summary>
        /// Returns the position of the first entry whose key equals the given one, or -1 if there
        /// is none; Toevoegen never adds a key twice, so at most one entry can match.
        /// </summary>
        private int KeyIndex(string key)
        {
            var keyIndex = -1;
            for (var lp = 0; lp < this.m_Lijst.Count; lp++)
            {
                if (this.m_Lijst[lp].Key == key)
                {
                    keyIndex = lp;
                    break;
                }
            }
            return keyIndex;
        }

        internal bool HeeftKey(string key)
        {
            return this.KeyIndex(key) >= 0;
        }

        internal bool HeeftPinnen(string key)
        {
            // An unknown key counts as pinned, while IsActive below treats an unknown key as not
            // active.
            var isPinnend = true;
            var keyIndex = this.KeyIndex(key);
            if (keyIndex >= 0)
            {
                isPinnend = this.m_Lijst[keyIndex].Pinned;
            }
            return isPinnend;
        }

        internal bool IsActive(string key)
        {
            bool isActive = false;
            var keyIndex = this.KeyIndex(key);
            if (keyIndex >= 0)
            {
                isActive = this.m_Lijst[keyIndex].Active;
            }
            return isActive;
        }

        internal void Toevoegen(string key, bool pinned)
        {
            // A key already present is not added again; only its pinned flag is overwritten.
            var keyIndex = this.KeyIndex(key);
            if (keyIndex < 0)
            {
                // Toevoegen
                this.m_Lijst.Add(new BPaneLijstItem(key, pinned));
            }
            else
            {
                // Wijzig Pin
                this.m_Lijst[keyIndex].Pinned = pinned;
            }
        }

        internal void Verwijder(string key)
        {
            var keyIndex = this.KeyIndex(key);
            if (keyIndex >= 0)
            {
                this.m_Lijst.RemoveAt(keyIndex);
            }
        }

        internal void WijzigPinned(string key, bool pinned)
        {
            var keyIndex = this.KeyIndex(key);
            if (keyIndex >= 0)
            {
                this.m_Lijst[keyIndex].Pinned = pinned;
            }
        }

        internal void WijzigActive(string key, bool active)
        {
            var keyIndex = this.KeyIndex(key);
            if (keyIndex >= 0)
            {
                this.m_Lijst[keyIndex].Active = active;
            }
        }
    }
}
