/*
 * Synchronous contract over a cost database covering login, the list of databases, search trees
 * and their classes, and paged reads of four entity types with lookups of what lies beneath each
 * one. Every data call except KostenBestandenLezen takes the database id kbId first. The four
 * ...Lezen methods share one parameter list: a page window (van, aantal), a standard filter, a
 * code matched on the field chosen by filterCode, a description text, and optional tree and class
 * ids. These mirror the BLeesQuery fields, and each method returns a Verzameling holding the page
 * and its totals.
 */
using System;
using System.Collections.Generic;
using TalviNix.Data.Kostenbestand.Models;

namespace TalviNix.Data.Kostenbestand
{
    public interface IKostenModel
    {
        bool Ingelogd { get; }
        ICollection<BKlasse> GeefZoekboom(Guid kbId, EEntiteitType entiteitType, Guid zkbId);
        /// <summary>
        /// A BKlasse with heeftKinderen true can be expanded here by passing its id as klasseId.
        /// </summary>
        ICollection<BKlasse> GeefZoekboomKinderen(Guid kbId, Guid klasseId, EEntiteitType entiteitType, Guid zkbId);
        ICollection<BZoekboom> GeefZoekbomen(Guid kbId, EEntiteitType entiteitType);
        bool Login();
        bool IsOnderhoud(Guid kbId);

        // Kostenbestanden
        ICollection<BKostenBestand> KostenBestandenLezen();

        BKostenBestand GeefKostenBestand(Guid kbId);


        // voor CalculerenWebservice
        ICollection<BActiviteit> GeefOnderbouwingElement(Guid kbId, Guid eltId);
        /// <summary>
        /// zkbId and klasseId are nullable, so a read need not be narrowed to a tree or a class.
        /// </summary>
        Verzameling<BActiviteit> ActiviteitenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code,
                                         EFilterCode filterCode,
                                         string omschrijving, Guid? zkbId, Guid? klasseId);
        ICollection<BActiviteit> GeefOnderbouwingHandeling(Guid kbId, Guid hndId);
        ICollection<BHandeling> GeefOnderbouwingElementHandeling(Guid kbId, Guid eltId);
        ICollection<BMiddel> GeefOnderbouwingActiviteit(Guid kbId, Guid actId);
        Verzameling<BMiddel> MiddelenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code,
                                         EFilterCode filterCode,
                                         string omschrijving, Guid? zkbId, Guid? klasseId);


        Verzameling<BHandeling> HandelingenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code,
                                         EFilterCode filterCode,
                                         string omschrijving, Guid? zkbId, Guid? klasseId);
        Verzameling<BElement> ElementenLezen(Guid kbId, int van, int aantal, EStandaardFilter standaardFilter, string code,
                                         EFilterCode filterCode,
                                         string omschrijving, Guid? zkbId, Guid? klasseId);
    }
}
