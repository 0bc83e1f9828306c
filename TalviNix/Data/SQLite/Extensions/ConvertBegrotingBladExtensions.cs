/*
 * Converts a budget sheet between two shapes: the business-layer form, where sections hold
 * functions numbered from zero, and flat database rows, one per section, sequence number and cost
 * type. UpdateToBegrotingBladen flattens every section into rows using
 * ConvertToBegrotingsBladFunctie and CommonBegrotingsBladFunctie. It replaces the stored
 * collection only when the new rows differ from it. ConvertToBegrotingsBlad goes the other way: it
 * groups rows by section and sequence number and rebuilds one function per group. Afdrukken is
 * packed and unpacked with the same bit layout in both directions, and both directions map
 * function kinds to and from strings through the ITradDatabase resolved via IoC.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.Data.Interfaces;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Begroting;
using TalviNix.DependencyConfiguration;

namespace TalviNix.Data.SQLite.Extensions
{
    /// <summary>
    /// Geef consistente conversies tussen de begroting in TalviNix.BL en TalviNix.Data.
    /// </summary>
    internal static class ConvertBegrotingBladExtensions
    {
        #region Convert

        /// <summary>
        /// Geef consistente conversies tussen de begroting in TalviNix.BL en TalviNix.Data.
        /// </summary>
        internal static void UpdateToBegrotingBladen(this BegrotingBladCollection begrotingBladen, IBegrotingBlad begrotingBlad)
        {
            // Rows are gathered in a local list first, so the stored collection is only touched
            // once it is known to differ.
            List<BegrotingBlad> localBegrotingBladen = new();

            // A null sheet gives an empty list, so a stored collection that still holds rows is
            // then cleared.
            begrotingBlad?._Secties.ForEach(s =>
            {
                // Functions are read by increasing sequence number from zero, and the walk for a
                // section stops at the first number for which GeefFunctie returns null.
                int volgnummer = 0;
                BBegrotingBladFunctie? functie = s.GeefFunctie(volgnummer);

                while (functie != null)
                {
                    // One function can yield several rows, one per cost type that has a value
                    // worth storing.
                    localBegrotingBladen.AddRange(ConvertToBegrotingsBladFunctie(s._SectieId, volgnummer, functie));
                    functie = s.GeefFunctie(++volgnummer);
                }
            });

            // When the contents match, the stored collection is left exactly as it is.
            if (CollectionsAreEqual(begrotingBladen, localBegrotingBladen))
            {
                return;
            }

            // Otherwise the stored rows are fully replaced, not merged.
            begrotingBladen.Clear();
            localBegrotingBladen.ForEach(bb => begrotingBladen.Add(bb));
        }

        /// <summary>
        /// Compares by count first, then looks up each new row in the stored collection by the key
        /// string "SectieId|Volgnummer|Kostensoort", for example "3|0|UUR". Order does not matter,
        /// and every found row must also be Equals to the new one.
        /// </summary>
        private static bool CollectionsAreEqual(BegrotingBladCollection leftCollection, List<BegrotingBlad> rightCollection)
        {
            if (leftCollection.Count != rightCollection.Count)
            {
                return false;
            }

            for (int i = 0; i < rightCollection.Count; i++)
            {
                BegrotingBlad rightItem = rightCollection.ElementAt(i);
                if (!leftCollection.TryGetValue($"{rightItem.SectieId}|{rightItem.Volgnummer}|{rightItem.Kostensoort}", out BegrotingBlad leftItem) || !leftItem.Equals(rightItem))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Yields the code of every EKst from Arbeid up to, but not including, kolomKosten, in enum
        /// order. After those come "UUR" and "URL", but only for functions that allow an hourly
        /// surcharge.
        /// </summary>
        private static IEnumerable<string> GeefKostensoorten(BBegrotingBladFunctie begrotingsBladFunctie)
        {
            EKst kstSoort = EKst.Arbeid;
            while (kstSoort < EKst.kolomKosten)
            {
                yield return BBgrBladFunctieRegel.KstAlsString(kstSoort);
                kstSoort++;
            }

            if (begrotingsBladFunctie._KanUrenOpslag)
            {
                yield return "UUR";
                yield return "URL";
            }
        }

        /// <summary>
        /// Builds the rows for one function. Kinds that hold a single value set isRunning to false,
        /// so only one row is yielded for them. Vbd, Top, TopRaw and Oop yield one row per cost
        /// type, except those that are flagged to be skipped.
        /// </summary>
        private static IEnumerable<BegrotingBlad> ConvertToBegrotingsBladFunctie(int sectieId, int volgnummer, BBegrotingBladFunctie functie)
        {
            BegrotingBlad begrotingBlad = CommonBegrotingsBladFunctie(functie, sectieId, volgnummer);

            bool isRunning = true;
            // Records whether any row was yielded, so that a function whose cost types were all
            // skipped still produces one row.
            bool isOpgeleverd = false;
            foreach (string kostensoort in GeefKostensoorten(functie))
            {
                // Reset for each cost type. It is set by the out parameter of GeefKst or by the
                // near-zero check below.
                bool hoeftNietOpgeslagen = false;
                switch (functie._FunctieSoort)
                {
                    case BBegrotingBladFunctie.EFunctieSoort.Commentaar:
                        isRunning = false;
                        break;
                    case BBegrotingBladFunctie.EFunctieSoort.Ehp:
                        BBgrBldFieEhp ehp = (BBgrBldFieEhp)functie;
                        // An Ehp function stores _Hvh as its single row value and leaves
                        // Kostensoort empty.
                        begrotingBlad.Waarde = Convert.ToDecimal(ehp._Hvh);
                        isRunning = false;
                        break;
                    case BBegrotingBladFunctie.EFunctieSoort.Vbd:
                        // Codes that IsValidKostensoort rejects leave the row with an empty cost
                        // type and a zero value, and the row is still yielded.
                        if (BBgrBladFunctieRegel.IsValidKostensoort(kostensoort))
                        {
                            begrotingBlad.Kostensoort = kostensoort;
                            EKst ekstVbd = BBgrBladFunctieRegel.MaakEKst(kostensoort);
                            begrotingBlad.Waarde = Convert.ToDecimal(((BBgrBldFieVbd)functie).GeefKst(ekstVbd, out hoeftNietOpgeslagen));
                        }
                        break;
                    case BBegrotingBladFunctie.EFunctieSoort.Top:
                    case BBegrotingBladFunctie.EFunctieSoort.TopRaw:
                    case BBegrotingBladFunctie.EFunctieSoort.Oop:
                        // "URL" carries the hourly rate and "UUR" the hour surcharge. Every other
                        // code is read through GeefKst.
                        begrotingBlad.Kostensoort = kostensoort;
                        double waarde = 0;

                        switch (kostensoort)
                        {
                            case "URL":
                                if (functie._KanUrenOpslag)
                                {
                                    waarde = functie._Uurloon;
                                }
                                break;
                            case "UUR":
                                if (functie._KanUrenOpslag)
                                {
                                    waarde = functie._UrenOpslag;
                                }
                                break;
                            default:
                            {
                                if (BBgrBladFunctieRegel.IsValidKostensoort(kostensoort))
                                {
                                    EKst ekst = BBgrBladFunctieRegel.MaakEKst(kostensoort);
                                    waarde = functie.GeefKst(ekst, out hoeftNietOpgeslagen);
                                }

                                break;
                            }
                        }

                        // Magnitudes below 0.00005 count as zero and are skipped. For example,
                        // 0.00003 produces no row, while 0.0001 is stored.
                        if (Math.Abs(waarde) < 0.00005)
                        {
                            hoeftNietOpgeslagen = true;
                        }
                        else
                        {
                            begrotingBlad.Waarde = Convert.ToDecimal(waarde);
                        }

                        break;
                    // Totals and VAT lines store only the common fields, in one row.
                    case BBegrotingBladFunctie.EFunctieSoort.TotaalLijn:
                    case BBegrotingBladFunctie.EFunctieSoort.TotaalCategorie:
                    case BBegrotingBladFunctie.EFunctieSoort.SomCategorie:
                    case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwGeen:
                    case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwHoog:
                    case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwLaag:
                    case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwHoog:
                    case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwLaag:
                    case BBegrotingBladFunctie.EFunctieSoort.TotaalBtw:
                        isRunning = false;
                        break;
                    case BBegrotingBladFunctie.EFunctieSoort.Vzp:
                        BBgrBldFieVzp vzp = (BBgrBldFieVzp)functie;
                        // Only a Verzamelpost row carries the collection-item id, and the id is
                        // trimmed.
                        begrotingBlad.Verzamelpost = vzp._VzpId.Trim();
                        isRunning = false;
                        break;
                }

                // A skipped row is not yielded, so the same object is reused and overwritten for
                // the next cost type.
                if (hoeftNietOpgeslagen)
                {
                    continue;
                }

                isOpgeleverd = true;
                yield return begrotingBlad;

                // Single-value kinds stop after their first yielded row.
                if (!isRunning)
                {
                    break;
                }

                // A fresh object is needed after each yield, because changing the yielded one
                // would change a row already handed to the caller.
                begrotingBlad = CommonBegrotingsBladFunctie(functie, sectieId, volgnummer);
            }

            // If every cost type was skipped, the last built row is yielded, with zero value and
            // empty Kostensoort, so the function still keeps its place.
            if (!isOpgeleverd)
            {
                yield return begrotingBlad;
            }
        }

        /// <summary>
        /// Rebuilds a sheet from rows. Rows are grouped by (SectieId, Volgnummer) and ordered by
        /// section and then number, and each group becomes one function. A section is completed
        /// whenever the section id changes, and once more after the loop. Empty input returns a
        /// new, empty sheet for the budget.
        /// </summary>
        internal static IBegrotingBlad ConvertToBegrotingsBlad(this ICollection<BegrotingBlad> begrotingBladen, IBegroting begroting)
        {
            BBegrotingBlad newBegrotingBlad = new(begroting);
            if (!begrotingBladen.Any())
            {
                return newBegrotingBlad;
            }

            int? currentSectieId = null;
            BBegrotingBladSectie? sectie = null;
            foreach (var chunk in begrotingBladen.GroupBy(b => new { b.SectieId, b.Volgnummer })
                         .OrderBy(g => g.Key.SectieId)
                         .ThenBy(g => g.Key.Volgnummer))
            {
                int chunkSectieId = chunk.Key.SectieId;
                // A new section id ends the previous section before a new one is started.
                if (chunkSectieId != currentSectieId)
                {
                    InitSectie();
                    currentSectieId = chunkSectieId;
                    sectie = new BBegrotingBladSectie((int)currentSectieId);
                }

                // Functions are placed at their stored sequence number, so numbering from the rows
                // is kept.
                sectie?.ToevoegenOpVolgnummer(chunk.Key.Volgnummer, ConvertToBegrotingsBladFunctie(chunk.ToList(), begroting));
            }

            // The last section has no later id change to close it, so it is closed here.
            InitSectie();

            return newBegrotingBlad;

            void InitSectie()
            {
                if (sectie == null)
                {
                    return;
                }

                // A finished section is added only when the budget has _Bbd_BgrPostToepassen set
                // or the section is a total section. Any other section is dropped.
                if (begroting._Bbd_BgrPostToepassen || sectie._IsTotaalSectie)
                {
                    newBegrotingBlad._Secties.Add(sectie);
                }
            }
        }

        /// <summary>
        /// Builds one function from all rows of one (section, number) group. The first row decides
        /// the kind and the common fields. For value-carrying kinds, every row then fills one cost.
        /// </summary>
        private static BBegrotingBladFunctie ConvertToBegrotingsBladFunctie(this IList<BegrotingBlad> begrotingBladen, IBegroting begroting)
        {
            BBegrotingBladFunctie InitBegrotingsBladFunctie(BBegrotingBladFunctie begrotingsBladFunctie, BegrotingBlad begrotingBlad)
            {
                begrotingsBladFunctie._Oms = begrotingBlad.Omschrijving;
                begrotingsBladFunctie._CclCde = begrotingBlad.CalculatieCode ?? string.Empty;
                // Afdrukken is unpacked here: the low two bits give the status and bit value 4
                // gives the new-page flag. For example, 6 gives status 2 with a new page.
                // CommonBegrotingsBladFunctie packs it the same way.
                begrotingsBladFunctie._Regelstatus = (ERegelStatus)(begrotingBlad.Afdrukken & 0x03);
                begrotingsBladFunctie._NieuwePagina = (begrotingBlad.Afdrukken & 0x04) != 0;
                begrotingsBladFunctie._MstKid = begrotingBlad.MeetstaatKoppelingId;

                return begrotingsBladFunctie;
            }

            BegrotingBlad begrotingBlad = begrotingBladen.First(); 
            // A kind string that maps to no case below ends in ArgumentOutOfRangeException.
            BBegrotingBladFunctie.EFunctieSoort functieSoort = IoC.Resolve<ITradDatabase>().MaakBgrBladFieSoort(begrotingBlad.FunctieSoort);
            BBegrotingBladFunctie functie;
            BBdrKst? bdrKst = null;
            BDblKst? dblKst = null;
            switch (functieSoort)
            {
                case BBegrotingBladFunctie.EFunctieSoort.TotaalLijn:
                    return InitBegrotingsBladFunctie(new BBgrBldFieTot(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.TotaalCategorie:
                    return InitBegrotingsBladFunctie(new BBgrBldFieTtl(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.SomCategorie:
                    return InitBegrotingsBladFunctie(new BBgrBldFieSct(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.Vzp:
                    return InitBegrotingsBladFunctie(new BBgrBldFieVzp(begrotingBlad.Verzamelpost ?? string.Empty), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.Ehp:
                    functie = InitBegrotingsBladFunctie(new BBgrBldFieEhp(Convert.ToDouble(begrotingBlad.Waarde)), begrotingBlad);
                    ((BBgrBldFieEhp)functie)._MstKid = begrotingBlad.MeetstaatKoppelingId;
                    return functie;

                case BBegrotingBladFunctie.EFunctieSoort.Commentaar:
                    return InitBegrotingsBladFunctie(new BBgrBldFieCmt(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwGeen:
                    return InitBegrotingsBladFunctie(new BBgrBldFieGrondslagBtwGeen(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwHoog:
                    return InitBegrotingsBladFunctie(new BBgrBldFieGrondslagBtwHoog(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.GrondslagBtwLaag:
                    return InitBegrotingsBladFunctie(new BBgrBldFieGrondslagBtwLaag(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwHoog:
                    return InitBegrotingsBladFunctie(new BBgrBldFieOpslagBtwHoog(begroting._BtwHoog), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.OpslagBtwLaag:
                    return InitBegrotingsBladFunctie(new BBgrBldFieOpslagBtwLaag(begroting._BtwLaag), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.TotaalBtw:
                    return InitBegrotingsBladFunctie(new BBgrBldFieTotaalBtw(), begrotingBlad);

                case BBegrotingBladFunctie.EFunctieSoort.Top:
                    // Top and Oop get a new BDblKst, TopRaw uses the _Pct of the new function, and
                    // Vbd gets a BBdrKst in the budget's base currency. The loop below writes the
                    // row values into these containers.
                    dblKst = new BDblKst();
                    functie = InitBegrotingsBladFunctie(new BBgrBldFieTop(dblKst), begrotingBlad);
                    break;

                case BBegrotingBladFunctie.EFunctieSoort.Oop:
                    dblKst = new BDblKst();
                    functie = InitBegrotingsBladFunctie(new BBgrBldFieOop(dblKst), begrotingBlad);
                    break;

                case BBegrotingBladFunctie.EFunctieSoort.TopRaw:
                    functie = InitBegrotingsBladFunctie(new BBgrBldFieTopRaw(begroting._RawInfo, BRawInfo.GeefRawOpslagType(begrotingBlad.CalculatieCode)), begrotingBlad);
                    dblKst = ((BBgrBldFieTopRaw)functie)._Pct;
                    break;

                case BBegrotingBladFunctie.EFunctieSoort.Vbd:
                    bdrKst = new BBdrKst(((BValutaDeco)begroting._BasisValuta)._VltId);
                    functie = InitBegrotingsBladFunctie(new BBgrBldFieVbd(bdrKst, begrotingBlad.FunctieSoort), begrotingBlad);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Only TOP, TopRaw, OOP and VBD carry per-cost-type values. All other kinds have already
            // returned above.
            if (bdrKst == null && dblKst == null)
            {
                return functie;
            }

            // Every row in the group is read, including the first row that set the kind.
            foreach (BegrotingBlad bladData in begrotingBladen)
            {
                // The stored decimal is converted to double for the business layer.
                double value = Convert.ToDouble(bladData.Waarde);

                switch (bladData.Kostensoort)
                {
                    case "URL":
                        if (functie._KanUrenOpslag)
                        {
                            functie._Uurloon = value;
                        }
                        continue;
                    case "UUR":
                        if (functie._KanUrenOpslag)
                        {
                            functie._UrenOpslag = value;
                        }
                        continue;
                    default:
                        // Rows with an unknown or empty cost type are ignored, which includes the
                        // zero fallback row yielded when every cost was skipped.
                        if (!BBgrBladFunctieRegel.IsValidKostensoort(bladData.Kostensoort))
                        {
                            continue;
                        }

                        EKst kst = BBgrBladFunctieRegel.MaakEKst(bladData.Kostensoort);
                        if (bdrKst != null)
                        {
                            // BBdrKst is indexed by the integer value of the EKst, while BDblKst
                            // is indexed by the EKst itself.
                            bdrKst[(int)kst] = value;
                        }
                        else
                        {
                            // Als je hier komt geeft de resharper warning 'Possible null reference exception'.
                            // Dit is niet het geval, omdat we controleren op null en de structuur van de code is op deze manier effectiever.
                            dblKst![kst] = value;
                        }

                        break;
                }
            }

            return functie;
        }

        #endregion

        #region Common

        /// <summary>
        /// Creates a row holding only the fields common to every kind. Waarde, Kostensoort and
        /// Verzamelpost start out empty or zero and are filled by the caller. Afdrukken adds 4 to
        /// the status when a new page is set, so status 1 with a new page gives 5.
        /// </summary>
        private static BegrotingBlad CommonBegrotingsBladFunctie(BBegrotingBladFunctie functie, int sectieId, int volgnummer)
        {
            string functieSoort = IoC.Resolve<ITradDatabase>().BegrotingBladFunctieSoortAlsString(functie);

            return new BegrotingBlad
            {
                SectieId = sectieId,
                Volgnummer = volgnummer,
                CalculatieCode = functie._CclCde,
                Omschrijving = functie._Oms,
                FunctieSoort = functieSoort,
                Afdrukken = (int)functie._Regelstatus + (functie._NieuwePagina ? 4 : 0),
                MeetstaatKoppelingId = functie._MstKid,
                Waarde = 0.0m,
                Kostensoort = string.Empty,
                Verzamelpost = string.Empty
            };
        }

        #endregion
    }
}
