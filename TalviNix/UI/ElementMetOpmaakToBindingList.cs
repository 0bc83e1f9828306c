/*
 * Turns model records, each pairing an item with its breakdown, into BindingList collections of
 * display objects for the UI. Each nested class copies the plain fields of its base model type
 * from the wrapped record. It then builds its Onderbouwing list by constructing the next level
 * down. New-build elements nest activities, and each activity nests its resources. Maintenance
 * elements nest handlings, which then nest activities and resources in the same way. The whole
 * tree is built eagerly in the constructors, so a converted list is complete when it is returned
 * and needs no later call.
 */
using System.Collections.Generic;
using System.ComponentModel;
using TalviNix.Data.Kostenbestand.Models;
using TalviNix.UI.BrinkKostenbestand;

namespace TalviNix.UI
{
    /// <summary>
    /// Holds no state, so one instance can convert any number of collections.
    /// </summary>
    internal class ElementMetOpmaakToBindingList
    {
        /// <summary>
        /// The compiler picks this overload or the maintenance one from the collection's element
        /// type, so the two never compete at run time.
        /// </summary>
        internal BindingList<EltNieuwbouw> Convert(System.Collections.ObjectModel.Collection<BElementEnOnderbouwing> elementen)
        {
            return ElementMetOpmaak2BindingList(elementen);
        }


        /// <summary>
        /// Same as the new-build overload, but each element is wrapped as EltOnderhoud, which goes
        /// one level deeper through handlings.
        /// </summary>
        internal BindingList<EltOnderhoud> Convert(System.Collections.ObjectModel.Collection<BElementOnderhoudEnOnderbouwing> elementen)
        {
            return ElementMetOpmaak2BindingList(elementen);
        }

        /// <summary>
        /// Output order follows the enumeration order of the input, one EltNieuwbouw per item, with
        /// no filtering or de-duplication.
        /// </summary>
        private BindingList<EltNieuwbouw> ElementMetOpmaak2BindingList(System.Collections.ObjectModel.Collection<BElementEnOnderbouwing> elementen)
        {
            var rval = new BindingList<EltNieuwbouw>();

            // A null collection makes the foreach throw NullReferenceException, while an empty one
            // gives an empty BindingList.
            foreach (var element in elementen)
            {
                EltNieuwbouw elt = new EltNieuwbouw(element);
                rval.Add(elt);
            }

            return rval;
        }

        private BindingList<EltOnderhoud> ElementMetOpmaak2BindingList(System.Collections.ObjectModel.Collection<BElementOnderhoudEnOnderbouwing> elementen)
        {
            // The list is filled before anyone can subscribe, so its ListChanged events during
            // these Adds reach no handler.
            var rval = new BindingList<EltOnderhoud>();

            foreach (var element in elementen)
            {
                EltOnderhoud elt = new EltOnderhoud(element);
                rval.Add(elt);
            }

            return rval;
        }

        /// <summary>
        /// New-build element for display: the element's own fields plus a computed unit price and
        /// its activities.
        /// </summary>
        public class EltNieuwbouw : BElement
        {
            public decimal eenheidsprijs;
            /// <summary>
            /// The initializer runs before the constructor body, so the list already exists when
            /// the constructor adds activities to it.
            /// </summary>
            public List<Act> Onderbouwing { get; set; } = new List<Act>();


            public EltNieuwbouw(BElementEnOnderbouwing elementEnOnderbouwing)
            {
                // If the wrapper's Element is null, the first field read throws
                // NullReferenceException, and no partial object is returned.
                BElement element = elementEnOnderbouwing.Element;
                id = element.id;
                code = element.code;
                ohcode = element.ohcode;
                oms = element.oms;
                hoeveelheid = element.hoeveelheid;
                eenheid = element.eenheid;
                uurnorm = element.uurnorm;
                arbeid = element.arbeid;
                materiaal = element.materiaal;
                materieel = element.materieel;
                onderaanneming = element.onderaanneming;
                bestekcode = element.bestekcode;
                altcode = element.altcode;
                wijzigdatum = element.wijzigdatum;

                // Unit price is the sum of the four cost components, for example arbeid 10 +
                // materiaal 20 + materieel 5 + onderaanneming 0 = 35. It is fixed at construction
                // and does not follow later changes to those fields.
                eenheidsprijs = element.onderaanneming + element.arbeid + element.materiaal + element.materieel;

                // Runs after the fields are copied; each activity builds its own resources before
                // it is added.
                AddActiviteitenMetOpmaak2BindingList(elementEnOnderbouwing);
            }

            /// <summary>
            /// Voeg alle activiteiten van deze handeling met opmaak aan BindingList toe.
            /// </summary>
            /// <param name="element"></param>
            public void AddActiviteitenMetOpmaak2BindingList(BElementEnOnderbouwing element)
            {
                // A null Activiteiten leaves Onderbouwing empty instead of throwing.
                if (element.Activiteiten == null)
                    return;

                foreach (var actOnd in element.Activiteiten)
                {
                    AddActiviteit2BindingList(actOnd);
                }
            }

            /// <summary>
            /// Voeg deze activiteit met opmaak toe aan Bindinglist.
            /// </summary>
            /// <param name="actOnd"></param>
            public void AddActiviteit2BindingList(BActiviteitEnOnderbouwing actOnd)
            {
                // Onderbouwing is a plain List, so activities added after construction raise no
                // change notification to bound controls.
                var act = new Act(actOnd);
                Onderbouwing.Add(act);
            }
        }

        /// <summary>
        /// Maintenance element: unlike EltNieuwbouw it has no computed unit price, and its
        /// breakdown goes through handlings instead of straight to activities.
        /// </summary>
        public class EltOnderhoud : BElement
        {
            public List<Hnd> Onderbouwing { get; set; } = new List<Hnd>();


            public EltOnderhoud(BElementOnderhoudEnOnderbouwing elementOnderhoudEnOnderbouwing)
            {
                BElement element = elementOnderhoudEnOnderbouwing.Element;
                id = element.id;
                code = element.code;
                ohcode = element.ohcode;
                oms = element.oms;
                hoeveelheid = element.hoeveelheid;
                eenheid = element.eenheid;
                uurnorm = element.uurnorm;
                arbeid = element.arbeid;
                materiaal = element.materiaal;
                materieel = element.materieel;
                onderaanneming = element.onderaanneming;
                bestekcode = element.bestekcode;
                altcode = element.altcode;
                wijzigdatum = element.wijzigdatum;

                // Each handling in turn builds its activities and their resources, so this one
                // call builds the full three-level tree.
                AddHandelingMetOpmaak2BindingList(elementOnderhoudEnOnderbouwing);
            }

            private void AddHandelingMetOpmaak2BindingList(BElementOnderhoudEnOnderbouwing element)
            {
                // A null Handelingen leaves Onderbouwing empty.
                if (element.Handelingen == null)
                    return;

                foreach (var handelingonderbouwing in element.Handelingen)
                {
                    var handeling = new Hnd(handelingonderbouwing);
                    Onderbouwing.Add(handeling);
                }
            }
        }

        /// <summary>
        /// Display form of a handling, which adds the maintenance-specific fields on top of the
        /// costs and keeps its activities below it.
        /// </summary>
        public class Hnd : BHandeling
        {
            public List<Act> Onderbouwing { get; set; } = new List<Act>();


            public Hnd(BHandelingEnOnderbouwing handelingEnOnderbouwing)
            {
                // A null Handeling throws NullReferenceException on the first field read.
                BHandeling handeling = handelingEnOnderbouwing.Handeling;
                id = handeling.id;
                code = handeling.code;
                relatieid = handeling.relatieid;
                oms = handeling.oms;
                hoeveelheid = handeling.hoeveelheid;
                eenheid = handeling.eenheid;
                uurnorm = handeling.uurnorm;
                arbeid = handeling.arbeid;
                materiaal = handeling.materiaal;
                materieel = handeling.materieel;
                onderaanneming = handeling.onderaanneming;
                bestekcode = handeling.bestekcode;
                altcode = handeling.altcode;
                wijzigdatum = handeling.wijzigdatum;
                regelnummer = handeling.regelnummer;
                vkgcode = handeling.vkgcode;
                vkgoms = handeling.vkgoms;
                cyclus = handeling.cyclus;
                hiearch = handeling.hiearch;

                // Activities are added in the order the wrapper enumerates them.
                AddActiviteitenMetOpmaak2BindingList(handelingEnOnderbouwing);
            }

            private void AddActiviteitenMetOpmaak2BindingList(BHandelingEnOnderbouwing handeling)
            {
                // A null Activiteiten leaves the handling with no activities.
                if (handeling.Activiteiten == null)
                    return;

                foreach (var actOnd in handeling.Activiteiten)
                {
                    var act = new Act(actOnd);
                    Onderbouwing.Add(act);
                }
            }

            /// <summary>
            /// Voeg deze activiteit met opmaak toe aan Bindinglist.
            /// </summary>
            /// <param name="actOnd"></param>
            public void AddActiviteit2BindingList(BActiviteitEnOnderbouwing actOnd)
            {
                var act = new Act(actOnd);
                Onderbouwing.Add(act);
            }

            /// <summary>
            /// Static counterpart for a bare handling collection, used without an element above it;
            /// a null collection throws in the foreach.
            /// </summary>
            public static BindingList<Hnd> Convert(ICollection<BHandelingEnOnderbouwing> handelingen)
            {
                var rval = new BindingList<Hnd>();

                foreach (var e in handelingen)
                {
                    var elt = new Hnd(e);
                    rval.Add(elt);
                }

                return rval;
            }
        }

        /// <summary>
        /// Display form of an activity; its breakdown is a flat list of resources, the deepest
        /// level built here.
        /// </summary>
        public class Act : BActiviteit
        {
            public List<Mid> Onderbouwing { get; set; } = new List<Mid>();


            public Act(BActiviteitEnOnderbouwing activiteitEnOnderbouwing)
            {
                BActiviteit activiteit = activiteitEnOnderbouwing.Activiteit;
                id = activiteit.id;
                relatieid = activiteit.relatieid;
                code = activiteit.code;
                ohcode = activiteit.ohcode;
                oms = activiteit.oms;
                hoeveelheid = activiteit.hoeveelheid;
                eenheid = activiteit.eenheid;
                uurnorm = activiteit.uurnorm;
                arbeid = activiteit.arbeid;
                materiaal = activiteit.materiaal;
                materieel = activiteit.materieel;
                onderaanneming = activiteit.onderaanneming;
                bestekcode = activiteit.bestekcode;
                altcode = activiteit.altcode;
                wijzigdatum = activiteit.wijzigdatum;
                regelnummer = activiteit.regelnummer;

                // Resources are copied last, after all activity fields are set.
                AddMiddelen2BindingList(activiteitEnOnderbouwing);
            }

            /// <summary>
            /// Builds one Act per item in enumeration order, each with its resources already filled
            /// in.
            /// </summary>
            public static BindingList<Act> Convert(ICollection<BActiviteitEnOnderbouwing> activiteiten)
            {
                var rval = new BindingList<Act>();

                foreach (var e in activiteiten)
                {
                    var elt = new Act(e);
                    rval.Add(elt);
                }

                return rval;
            }

            /// <summary>
            /// Add all Middelen with opmaak to BindingList.
            /// </summary>
            /// <param name="activiteit"></param>
            private void AddMiddelen2BindingList(BActiviteitEnOnderbouwing activiteit)
            {
                // A null Middelen leaves Onderbouwing empty.
                if (activiteit.Middelen == null)
                    return;

                foreach (var middel in activiteit.Middelen)
                {
                    var mid = new Mid(middel);
                    Onderbouwing.Add(mid);
                }
            }
        }

        /// <summary>
        /// Leaf of the tree: copies a resource record field by field and builds no children.
        /// </summary>
        internal class Mid : BMiddel
        {

            /// <summary>
            /// Takes the bare BMiddel and not a wrapper, so there is no breakdown to descend into.
            /// </summary>
            public Mid(BMiddel middel)
            {
                id = middel.id;
                relatieid = middel.relatieid;
                code = middel.code;
                ohcode = middel.ohcode;
                oms = middel.oms;
                hoeveelheid = middel.hoeveelheid;
                eenheid = middel.eenheid;
                uurnorm = middel.uurnorm;
                uurlooncode = middel.uurlooncode;
                uurloon = middel.uurloon;
                arbeid = middel.arbeid;
                materiaal = middel.materiaal;
                materieel = middel.materieel;
                onderaanneming = middel.onderaanneming;
                bestekcode = middel.bestekcode;
                bwcarb = middel.bwcarb;
                bwcmta = middel.bwcmta;
                bwcmte = middel.bwcmte;
                bwcoda = middel.bwcoda;
                altcode = middel.altcode;
                eancode = middel.eancode;
                wijzigdatum = middel.wijzigdatum;
                regelnummer = middel.regelnummer;
                IsProductie= middel.IsProductie;
            }

            /// <summary>
            /// Same one-to-one, order-keeping conversion for a bare resource collection; a null
            /// collection throws in the foreach.
            /// </summary>
            public static BindingList<Mid> Convert(ICollection<BMiddel> middelen)
            {
                var rval = new BindingList<Mid>();

                foreach (var e in middelen)
                {
                    var elt = new Mid(e);
                    rval.Add(elt);
                }

                return rval;
            }
        }
    }
}
