/*
 * Callback type that hands over a list of IKostenbestandRaadplegenItem entries with two boolean
 * flags.
 */
using System.Collections.Generic;

using TalviNix.BL;
using TalviNix.BL.BrinkKostenbestand;


namespace TalviNix.UI.BrinkKostenbestand;

public delegate void KdbKopieerRegelsDlgte (IList<IKostenbestandRaadplegenItem> lijst, bool heeftBovenbouw, bool heeftOnderbouwing);
