/*
 * Holds result types that pair a B-entity with the collections nested beneath it. BElement is
 * paired with activities or with handlings, BHandeling with activities, and BActiviteit with its
 * BMiddel list. BKbExceptionHandling shows a feedback message in a message box.
 */
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using TalviNix.BL.BrinkKostenbestand;
using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.UI.BrinkKostenbestand
{
    class BKbExceptionHandling
    {
        internal void KbFoutAfhandeling(BTerugKoppeling terugkoppeling, string tekst)
        {
            // The feedback's Melding is appended directly after tekst, so tekst "A: " with Melding
            // "B" shows "A: B".
            MessageBox.Show(string.Format(tekst + "{0}", terugkoppeling.Melding), ProjectResources.KBKostenDatabase, MessageBoxButtons.OK);
        }

    }
    public class BElementEnOnderbouwing : IKostenbestandRaadplegenItem
    {
        public BElement Element { get; set; }
        /// <summary>
        /// The collection has no initializer and stays null until it is assigned.
        /// </summary>
        public ICollection<BActiviteitEnOnderbouwing> Activiteiten { get; set; }
    }

    public class BElementOnderhoudEnOnderbouwing : IKostenbestandRaadplegenItem
    {
        public BElement Element { get; set; }
        public ICollection<BHandelingEnOnderbouwing> Handelingen { get; set; }
    }

    public class BHandelingEnOnderbouwing : IKostenbestandRaadplegenItem 
    {
        public BHandeling Handeling { get; set; }
        public ICollection<BActiviteitEnOnderbouwing> Activiteiten { get; set; }
    }

    public class BActiviteitEnOnderbouwing : IKostenbestandRaadplegenItem
    {
        public BActiviteitEnOnderbouwing(BActiviteit activiteit)
        {
            this.Activiteit = activiteit;
        }

        public BActiviteit Activiteit { get; set; }

        /// <summary>
        /// Unlike the other collections here, Middelen starts as an empty list, so items can be
        /// added without assigning it first.
        /// </summary>
        public ICollection<BMiddel> Middelen { get; set; } = new List<BMiddel>();
    }
}
