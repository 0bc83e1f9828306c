/*
 * Rebuilds the element and comment layout of the open budget around its Kostenposten, using a
 * reference budget the user picks, and orders the rows by alternative code. AdmiSorteer holds the
 * budget and its UI child. Sorteer is the entry point and runs the private steps in a fixed order
 * over the shared row structure _begroting._Stu. Kostenposten without an alternative code first
 * get the marker c_StartAltCode, so later steps can recognise them, swap the marker into the
 * calculation code around the calculation-code sort, and clear it at the end. Element and comment
 * rows are removed, then recreated from the reference by matching codes, and Kostenposten are
 * moved under elements whose code is a prefix of theirs.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Data.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting;
using TalviNix.UI.Brink;

namespace TalviNix.UI.Modulen.Admi
{
    /// <summary>
    /// Sorteer methode uit BwrAdministratieUI
    /// </summary>
    internal class AdmiSorteer
    {
        /// <summary>
        /// Budget whose rows are rearranged; every step reads and writes its structure _Stu, so
        /// each step sees the changes of the steps before it.
        /// </summary>
        private IBegroting _begroting;
        /// <summary>
        /// UI child that owns the grid; sorting, row insertion, copying from the reference and
        /// redrawing go through it rather than through the budget.
        /// </summary>
        private BTradBegrChild _begrChild;
        /// <summary>
        /// The marker is written into the empty alternative code of Kostenposten, swapped into and
        /// out of the calculation code around the calculation-code sort, and removed again by
        /// SetCalculatieCodeVanElementInAlternatieveCode.
        /// </summary>
        private const string c_StartAltCode = "00000000"; //Constante : ALtCode tijdens sorteren

        public AdmiSorteer(IBegroting begroting, BTradBegrChild begrChild)
        {
            _begroting = begroting;
            _begrChild = begrChild;
        }

        /// <summary>
        /// Returns without touching the budget when the dialog is cancelled or the reference cannot
        /// be opened; otherwise the step order below matters, because each step relies on the codes
        /// and row positions left by the step before it.
        /// </summary>
        internal void Sorteer()
        {
            IBegrotingFactory factory = IoC.Resolve<IBegrotingFactory>();
            // Loads the rows of the open budget before any step indexes into them.
            _begroting._Stu.LeesStructuurRegels();
            string naam = string.Empty;
            using (AdmiBegrDlg dlg = new AdmiBegrDlg(true))
            {
                // Cancelling the reference dialog leaves everything unchanged.
                if (dlg.ShowDialog() != DialogResult.OK) return;
                naam = dlg._RefName;
            }
            string fout;
            IBegrotingDb _referentieBegroting;

            _referentieBegroting = factory.GeefBegrotingNoException(naam, true, out fout);
            // A null result means no reference budget could be opened by that name; the user is
            // warned and the method stops before any row is changed.
            if (_referentieBegroting == null)
            {
                System.Windows.Forms.MessageBox.Show(ProjectResources.TRD116111, ProjectResources.TRA015057, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The row data of the reference is read in only when LeesBegroting reports success.
            if (_referentieBegroting.LeesBegroting())
                _referentieBegroting.Inlezen(true);

            IBegroting referentieBegroting = _referentieBegroting._Begroting;

            // Grid redrawing stays off while the steps run and is switched back on at the end, so
            // the grid is refreshed once by the Verversen call.
            _begrChild._ActieveGrid.Hertekenen(false);

            // Must run before the first sort, so Kostenposten without a code carry the marker and
            // can be told apart from the rows that later steps add with an empty code.
            ZetTijdelijkeCalculatieCodeInLegeAdmicodes(_begroting, referentieBegroting);
            VerwijderAlleElementEnCommentaarRegels(_begroting, _begrChild);
            // This first sort on alternative code groups Kostenposten with equal codes together.
            // The copy steps depend on that, because they only act where a code differs from the
            // previous one.
            SorteerBegrotingOpAlternatieveCode(_begrChild);
            KopieerCommentaarRegelsUitDeReferentie(_begroting, referentieBegroting);
            KopieerKostenpostRegelsUitDeReferentie(_begroting, referentieBegroting);
            VerplaatsKostenpostenOnderElement(_begroting);
            PlaatsOvergeslagenKostenpostenOnderNieuwElement(_begroting);
            PlaatsVergetenKostenpostenOnderNieuweParent(_begroting);
            // Worked example: a Kostenpost with empty alternative code and calculation code 123
            // gets AltCde 00000000 in step 55. Here it becomes CclCde 00000000 and AltCde 123;
            // after the calculation-code sort it is swapped back to CclCde 123 and AltCde
            // 00000000, and step 66 clears the AltCde.
            WisselTijdelijkeCalculatieCodeMetAdmiCode(_begroting);
            SorteerElementenOpCalculatieCode(_begrChild);
            WisselTijdelijkeCalculatieCodeMetAdmiCodeTerug(_begroting);
            SetCalculatieCodeVanElementInAlternatieveCode(_begroting);
            // Second sort on alternative code; by now element rows also carry their code in that
            // column.
            SorteerBegrotingOpAlternatieveCode(_begrChild);

            _begrChild._ActieveGrid.Hertekenen(true);
            _begrChild.Verversen(ETeVerversen.Grid);
        }

        /// <summary>
        /// Wanneer alternatieve code niet gevuld is in administratieve code wordt die met tijdelijk tijdelijke code waarde gevuld
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        /// <param name="refBegroting">Begroting welke gewist gaat worden</param>
        private static void ZetTijdelijkeCalculatieCodeInLegeAdmicodes(IBegroting begroting, IBegroting refBegroting)
        {
            // Loads the reference structure's rows here, before the copy steps walk
            // refBegroting._Stu.
            IStructuur strutuur = begroting._Stu;
            refBegroting._Stu.LeesStructuurRegels();
            //Alternatieve code bijwerken
            for (int i = 0; i < begroting._Stu._Aantal; i++)
            {
                // Throughout this class a row is read with LeesBegrotingsRegel before its _Regel
                // is used.
                strutuur.LeesBegrotingsRegel(i);
                IBegrotingsRegel regel = strutuur[i]._Regel;
                // Only Kostenposten whose trimmed alternative code is empty get the marker, so a
                // code of only spaces counts as empty; element and comment rows are left as they
                // are.
                if ((regel._OnderbouwingType == EOnderbouwing.Kostenpost) && string.IsNullOrEmpty(regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim()))
                    //Kostenpost heeft geen alternatieve code
                    begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.AltCde, c_StartAltCode, null, out bool gewijzigd);
            }
        }

        /// <summary>
        /// Wist alle element- en commentaarregels
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        /// <param name="begrChild">Ui object</param>
        private static void VerwijderAlleElementEnCommentaarRegels(IBegroting begroting, BTradBegrChild begrChild)
        {
            IStructuur strutuur = begroting._Stu;
            // The while loop removes each row that ElementFound reports, meaning any row that is
            // not a Kostenpost and whose _Id is not 1. It scans again from the start after every
            // removal, so no index is carried across a removal.
            int i = ElementFound(begroting);
            while (i >= 0) //NotFound
            {
                begroting.VerwijderBegrotingsRegel(i, EBgrRegelVerwijderen.AlleenGeselecteerdeRegels);
                i = ElementFound(begroting);
            }   //Alle elementen verwijderen

            // _Aantal is read again on each pass because removals shrink the structure.
            for (i = 0; i < begroting._Stu._Aantal; i++) //Alle commentaren verwijderen
            {
                strutuur.LeesBegrotingsRegel(i);
                IBegrotingsRegel regel = strutuur[i]._Regel;
                // Comment rows are removed; rows that are neither comment nor Kostenpost are
                // skipped by the continue.
                if (regel._OnderbouwingType == EOnderbouwing.Commentaar)
                    begroting.VerwijderBegrotingsRegel(i, EBgrRegelVerwijderen.AlleenGeselecteerdeRegels);
                else if (regel._OnderbouwingType != EOnderbouwing.Kostenpost)
                    continue;
                // Kostenposten marked TijdelijkDummy by KopieerCommentaarRegelsUitDeReferentie are
                // removed, and i is decremented so position i is examined again after the removal.
                if (regel.HeeftStatus(ERegelStatus.TijdelijkDummy))
                    begroting.VerwijderBegrotingsRegel(i--, EBgrRegelVerwijderen.AlleenGeselecteerdeRegels);
            }
        }

        /// <summary>
        /// Schaduw van BDlgSorteer.BSorteren
        /// </summary>
        /// <param name="sender">Verzender van het event</param>
        private void SorteerBegrotingOpAlternatieveCode(object sender)
        {
            // CmExtSorteerClick takes a grid column index, so the AltCde field is first mapped to
            // its grid column key and then to that key's index.
            string colKey = _begrChild._BegrotingUi.KolomNaam((int)BBegrotingsRegel.EGegeven.AltCde);
            int kol_num = _begrChild._BegrotingUi.KolomIndex(colKey);
            _begrChild.CmExtSorteerClick(sender, false, kol_num, false, false);
        }

        /// <summary>
        /// Kopieert eerste regel na commebtaar regel(sommige commentaarregels zitten onder element). 
        /// Daarna wordt, bij alternatieve code dezelfde als in de calculatie, de commentaarregel over genomen.
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        /// <param name="refBegroting">Begroting welke gewist gaat worden</param>
        private void KopieerCommentaarRegelsUitDeReferentie(IBegroting begroting, IBegroting refBegroting)
        {
            // Two passes. The first adds a row through BwrRegelToevoegen at each Kostenpost that
            // starts a new alternative-code group. The second recognises those added rows and
            // fills them with the group's code and the description of the matching reference
            // Kostenpost.
            IStructuur strutuur = begroting._Stu;
            IStructuur refstrutuur = refBegroting._Stu;
            IBegrotingsRegel regel;
            string refAlCde;
            // Holds the last non-empty code seen, so an empty-code Kostenpost between two equal
            // codes does not start a new group.
            string prevRefAlCde = string.Empty;
            int offset;

            for (int i = 0; i < begroting._Stu._Aantal; i++)
            {
                strutuur.LeesBegrotingsRegel(i);
                regel = strutuur[i]._Regel;
                if (regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    refAlCde = regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                    // Example: for the codes 2110, 2110, 2120 a row is added at the first and
                    // third Kostenpost; marker rows and empty codes never start a group.
                    if (!string.IsNullOrEmpty(refAlCde) && (refAlCde != c_StartAltCode) && (refAlCde != prevRefAlCde))
                    {
                        // The grid works with UI row indexes, so the storage index i is mapped
                        // with RijIndex before that row is made active.
                        int iUi = _begrChild._BegrotingUi.RijIndex(i);
                        _begrChild._ActieveGrid.BSetActiveRowIndex(iUi);
                        _begrChild.BwrRegelToevoegen(true);
                        // The extra step accounts for the row just added, so the scan moves on
                        // instead of reaching the same Kostenpost again.
                        i++;
                    }
                    if (!string.IsNullOrEmpty(refAlCde))
                        prevRefAlCde = refAlCde;
                } //if (KOSTENPOST)
            }//for(i)

            // offset is the index of the last added row still waiting for its text; -1 means none
            // is pending.
            offset = -1;
            for (int i = 0; i < strutuur._Aantal; i++)
            {
                strutuur.LeesBegrotingsRegel(i);
                regel = strutuur[i]._Regel;
                if (regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    refAlCde = regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                    double refPreInANLD = regel.GeefDouble(BBegrotingsRegel.EGegeven.GCclMbdAantal, out bool isOntbrekendeNumeriekeWaarde);
                    // An added row is recognised as a Kostenpost with an empty alternative code
                    // and a zero GCclMbdAantal.
                    if ((string.IsNullOrEmpty(refAlCde)) && (refPreInANLD == 0))  //is dummy regel
                    {
                        offset = i;
                        // The TijdelijkDummy status is what VerwijderAlleElementEnCommentaarRegels
                        // later uses to remove these rows.
                        regel.WijzigRegelStatus(ERegelStatus.TijdelijkDummy);
                    }
                    else if (offset != -1)
                    {
                        string commentaar = string.Empty;
                        // Linear search for the first reference Kostenpost whose calculation code
                        // equals this row's alternative code; with no match, commentaar stays
                        // empty and the pending row gets an empty description.
                        for (int f = 0; f < refBegroting._Stu._Aantal; f++) //Zoek de regel van de referentiecode
                        {
                            refstrutuur.LeesBegrotingsRegel(f);
                            IBegrotingsRegel _regel = refstrutuur[f]._Regel;
                            if (_regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                            {
                                string key = _regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true).Trim();
                                if (refAlCde == key)
                                {
                                    commentaar = _regel.GeefString(BBegrotingsRegel.EGegeven.Omschrijving, true);
                                    break;
                                } //if ( refAlCde == key)
                            }//if (_regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                        } //for (int i...
                        // Example: a pending row followed by a Kostenpost with code 21.10, and a
                        // reference Kostenpost with CclCde 21.10 described as X, gives the pending
                        // row AltCde 21.10 and description X.
                        begroting.WijzigStringBgrRegel(true, offset, BBegrotingsRegel.EGegeven.AltCde, refAlCde, null, out bool gewijzigd);
                        begroting.WijzigStringBgrRegel(true, offset, BBegrotingsRegel.EGegeven.Omschrijving, commentaar, null, out gewijzigd);
                        // Reset, so a pending row is filled only from the first non-added
                        // Kostenpost after it.
                        offset = -1;
                    }//else
                } //if (KOSTENPOST)
            }//for(i)
        }

        /// <summary>
        /// Kopieert eerste regel na elementregel(sommige kp zitten onder een ander element). 
        /// Daarea wordt, bij alternatieve code dezelfde als in de calculatie, de kostenpost over genomen.
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        /// <param name="refBegroting">Begroting welke gewist gaat worden</param>
        private void KopieerKostenpostRegelsUitDeReferentie(IBegroting begroting, IBegroting refBegroting)
        {
            // For each Kostenpost that starts a new alternative code, copies from the reference
            // every element row whose calculation code is a prefix of that code and has not been
            // copied yet.
            IStructuur structuur = begroting._Stu;
            IStructuur refstrutuur = refBegroting._Stu;
            IBegrotingsRegel regel;
            string refAlCde;
            string prevRefAlCde = string.Empty;
            // x1 holds the last prefix copied; x5, x3 and x2 hold the last element code copied at
            // reference levels 1, 2 and 3; x4 is set to the one that matches the level of the
            // reference row being checked.
            int prevRefAlCdeLength = -1;
            string x1 = string.Empty;
            string x2 = string.Empty;
            string x3 = string.Empty;
            string x4 = string.Empty;
            string x5 = string.Empty;
            int prevRefNiv = -1;

            // Each element code is added here once it is copied, so no element code is copied
            // twice in one run.
            List<string> keysHandled = new List<string>();

            for (int i = 1; i < structuur._Aantal; i++)
            {
                structuur.LeesBegrotingsRegel(i);
                regel = structuur[i]._Regel;
                if (regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    refAlCde = regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                    // A Kostenpost counts as new when its code is non-empty and either the
                    // previous Kostenpost had an empty code or its code differs.
                    if (refAlCde.Length > 0)
                        if ((prevRefAlCde.Length == 0) || (refAlCde != prevRefAlCde))
                        {
                            string x = string.Empty;

                            // Every element row of the reference is checked for each new code, so
                            // the work grows with both row counts.
                            for (int f = 1; f < refstrutuur._Aantal; f++) //Find element with length of refAlCde or less
                            {
                                bool stop = false;
                                refstrutuur.LeesBegrotingsRegel(f);
                                prevRefNiv = refstrutuur.GeefNiveau(f);
                                IBegrotingsRegel _regel = refstrutuur[f]._Regel; //First element for determine ElementlengthWater
                                if (_regel._OnderbouwingType == EOnderbouwing.Element)
                                {
                                    BElement? el = _regel as BElement;
                                    x = _regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true).Trim();
                                    prevRefAlCdeLength = x.Length;
                                    // For levels beyond 3, x4 keeps the value it had for the
                                    // previous element row.
                                    if (prevRefNiv == 1)
                                    {
                                        x4 = x5;
                                    }
                                    else if (prevRefNiv == 2)
                                    {
                                        x4 = x3;
                                    }
                                    else if (prevRefNiv == 3)
                                    {
                                        x4 = x2;
                                    }
                                    // Example: for code 211020, reference elements 21 at level 1
                                    // and 2110 at level 2 are copied, and 2130 is not a prefix; a
                                    // later Kostenpost 211030 copies nothing more, because both
                                    // codes are already in keysHandled.
                                    if (prevRefAlCdeLength > 0 && prevRefAlCdeLength <= refAlCde.Length && refAlCde.Substring(0, prevRefAlCdeLength) == x && x != x1 && x != x4)
                                    {
                                        foreach (string s in keysHandled)
                                        {
                                            if (x == s)
                                            {
                                                stop = true;
                                                break;
                                            }
                                        }
                                        if (!stop)
                                        {
                                            x1 = refAlCde.Substring(0, prevRefAlCdeLength);
                                            int id = el._Id;
                                            // The element is found in the reference by its id. As
                                            // with BSelectie(fromI, toI + 1) in the move steps,
                                            // the range OldIndex to OldIndex + 1 selects just the
                                            // element row.
                                            int OldIndex = refBegroting._Stu.ZoekElement(id);
                                            int NewIndex = OldIndex + 1;
                                            BSelectie selectie = new BSelectie(OldIndex, NewIndex);
                                            BBegroting.BKopieerBgrRegels br = new BBegroting.BKopieerBgrRegels(refBegroting, selectie);
                                            br.NaarHetzelfdeNiveau = true;
                                            _begrChild.BegrotingKopieer(br);
                                            // The code is recorded, and the per-level slot for the
                                            // element's level is updated below.
                                            keysHandled.Add(x);
                                            if (prevRefNiv == 1)
                                            {
                                                x5 = x;
                                            }
                                            else if (prevRefNiv == 2)
                                            {
                                                x3 = x;
                                            }
                                            else if (prevRefNiv == 3)
                                            {
                                                x2 = x;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    // Updated for every Kostenpost, empty codes included, so after an empty code
                    // the next non-empty code always counts as new.
                    prevRefAlCde = refAlCde;
                } //if (KOSTENPOST)
            }//for(i)
        }

        /// <summary>
        /// Verplaats kostenposten naar de eerste alternatieve code waarvan het eerste deel gelijk is aan de eerste element van dit kostenpost
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        private static void VerplaatsKostenpostenOnderElement(IBegroting begroting)
        {
            // For each element, finds the first and last Kostenpost whose alternative code starts
            // with the element's calculation code and moves that block of rows under the element.
            IStructuur structuur = begroting._Stu;
            for (int i = 1; i < begroting._Stu._Aantal; i++) //Zoek alle elementen
            {
                structuur.LeesBegrotingsRegel(i);
                IBegrotingsRegel regel = structuur[i]._Regel;
                if (regel._OnderbouwingType == EOnderbouwing.Element)
                {
                    int toId = regel._Id;
                    string elementKey = regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true).Trim();
                    int fromI = -1;
                    int toI = -1;
                    for (int f = 1; f < begroting._Stu._Aantal; f++) //Begin bij eerste element
                    {
                        structuur.LeesBegrotingsRegel(f);
                        IBegrotingsRegel _regel = structuur[f]._Regel;
                        if (_regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                        {
                            string kpKey = _regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                            string problemLenghtKey = kpKey;
                            // A code shorter than the element key is compared whole and cannot
                            // match, because the lengths differ; an element with an empty key
                            // matches every Kostenpost.
                            if (elementKey.Length <= kpKey.Length)
                            {
                                problemLenghtKey = kpKey.Substring(0, elementKey.Length);
                            }

                            if (problemLenghtKey == elementKey && fromI == -1)
                                fromI = f;
                            // Since f only grows, toI ends as the index of the last matching
                            // Kostenpost.
                            if ((problemLenghtKey == elementKey) && (toI < f))
                                toI = f;
                        }//if (KOSTENPOST)
                    } //for (int f=1...
                    // A block is moved only when toI > fromI, so a single matching Kostenpost
                    // stays where it is. Example: element 21 with matches at 5 (2110) and 9 (2120)
                    // and 3000 at row 7 moves rows 5 to 9, row 7 included.
                    if ((fromI > -1) && toI > fromI)
                    {
                        BSelectie selectie = new BSelectie(fromI, (toI + 1));
                        // The selected rows are placed at position i under the element with id
                        // toId.
                        begroting.VerplaatsBegrotingsRegels(selectie, i, toId);
                    }                 
                } //if (ELEMENT)
            } //for (int i=1...
        }

        /// <summary>
        /// Plaats overgeslagen kostenposten onder het volgende niv 0 of 1 element
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        private static void PlaatsOvergeslagenKostenpostenOnderNieuwElement(IBegroting begroting)
        {
            // Creates an element for each top-level Kostenpost (level 0 or 1) that still has a
            // real code, using that code as both calculation code and description.
            IStructuur struc = begroting._Stu;
            // Starting at the marker means nothing has been created yet; marker Kostenposten are
            // excluded anyway.
            string prevOpgeslagenKey = c_StartAltCode;
            for (int kp = 1; kp < struc._Aantal; kp++)//Zoek per kostenpost die wel in de volgende element past maar niet onder de element zit
            {
                struc.LeesBegrotingsRegel(kp);
                IBegrotingsRegel _kpRegel = struc[kp]._Regel;
                if (_kpRegel._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    int niv = struc.GeefNiveau(kp);
                    string kpkey = _kpRegel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                    // Equal codes in a row create one element, but a code that comes back after a
                    // different one creates another; an empty code is not excluded.
                    if ((kpkey != c_StartAltCode) && (niv < 2) && (kpkey != prevOpgeslagenKey))
                    {
                        // Adding an element raises _Aantal, which the loop condition reads again
                        // on every pass.
                        BElement el = begroting.MaakElement(1, false);
                        el._CclCde = kpkey;
                        el.WijzigString(BBegrotingsRegel.EGegeven.Omschrijving, kpkey, out bool gewijzigd);
                        prevOpgeslagenKey = kpkey;
                    } //if (niv<=1)
                } //if (KOSTENPOST)
            } //for (int kp=1...
        }

        /// <summary>
        /// Plaats vergeten kostenposten onder het volgende niv 0 element
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        private static void PlaatsVergetenKostenpostenOnderNieuweParent(IBegroting begroting)
        {
            // Like VerplaatsKostenpostenOnderElement, but only rows at level 0 or 1 are
            // considered, marker Kostenposten are skipped, and the prefix is taken with
            // SubstringSafe.
            IStructuur struc = begroting._Stu;
            for (int i = 1; i < struc._Aantal; i++)//Zoek op vraag en calculatiecode
            {
                struc.LeesBegrotingsRegel(i);
                IBegrotingsRegel _regel = struc[i]._Regel;
                if (_regel._OnderbouwingType == EOnderbouwing.Element)
                {
                    int toId = _regel._Id;
                    string elementKey = _regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true).Trim();
                    int fromI = -1;
                    int toI = -1;
                    for (int f = 1; f < begroting._Stu._Aantal; f++)
                    {
                        // The level is checked before the row is read, so deeper rows are never
                        // loaded here.
                        if (struc.GeefNiveau(f) <= 1)
                        {
                            struc.LeesBegrotingsRegel(f);
                            IBegrotingsRegel _regel2 = struc[f]._Regel;
                            if (_regel2._OnderbouwingType == EOnderbouwing.Kostenpost)
                            {
                                string kpKey = _regel2.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                                string problemLenghtKey = kpKey.SubstringSafe(0, elementKey.Length);
                                // Marker Kostenposten are left out so they are not pulled under an
                                // element.
                                if (kpKey != c_StartAltCode)
                                {
                                    if (problemLenghtKey == elementKey && fromI == -1)
                                        fromI = f;
                                    if ((problemLenghtKey == elementKey) && (toI < f))
                                        toI = f;
                                }
                            }//if (KOSTENPOST)
                        }
                    } //for (int f=1...
                    // Same rule as the earlier move: at least two matches on different rows, and
                    // the whole range between them is moved.
                    if (fromI > -1 && toI > fromI)
                    {
                        BSelectie selectie = new BSelectie(fromI, toI + 1);
                        begroting.VerplaatsBegrotingsRegels(selectie, i, toId);
                    } //if fromI)
                } //if (ELEMENT)
            } //for (int i=1...
        }

        /// <summary>
        /// Zet administratieve code om met de tijdelijk gebruikte code
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        private static void WisselTijdelijkeCalculatieCodeMetAdmiCode(IBegroting begroting)
        {
            // Puts the marker into the calculation code of marker Kostenposten and their real
            // calculation code into the alternative code, ready for the sort on calculation code.
            IStructuur structuur = begroting._Stu;
            //Alternatieve code bijwerken
            for (int i = 1; i < structuur._Aantal; i++)
            {
                structuur.LeesBegrotingsRegel(i);
                IBegrotingsRegel regel = structuur[i]._Regel;
                if (regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    string cclCode = regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true).Trim();
                    string tempCclAltCde = regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                    // Only rows whose alternative code is exactly the marker are swapped; all
                    // other Kostenposten keep both codes.
                    if (tempCclAltCde == c_StartAltCode)
                    {
                        begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.CclCde, tempCclAltCde, null, out bool gewijzigd);
                        begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.AltCde, cclCode, null, out gewijzigd);
                    }
                }
            }
        }

        /// <summary>
        /// Sorteert de begroting op calculatiecode
        /// </summary>
        /// <param name="sender">Verzender van het event</param>
        private void SorteerElementenOpCalculatieCode(object sender)
        {
            // The column is looked up by the calculation-code header text from the resources, not
            // through the field enum as in the alternative-code sort.
            int kol_num = _begrChild._BegrotingUi.KolomIndex(ProjectResources.TRCalculatiecode);
            _begrChild.CmExtSorteerClick(sender, false, kol_num, true, false);
        }

        /// <summary>
        /// Zet code terug naar administratieve code
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        private static void WisselTijdelijkeCalculatieCodeMetAdmiCodeTerug(IBegroting begroting)
        {
            // Reverses the earlier swap; marker rows are now recognised by their calculation code
            // holding the marker.
            IStructuur struc = begroting._Stu;
            //Alternatieve code bijwerken
            for (int i = 1; i < struc._Aantal; i++)
            {
                struc.LeesBegrotingsRegel(i);
                IBegrotingsRegel _regel = struc[i]._Regel;
                if (_regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                {
                    string cclCode = _regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true).Trim();
                    string tempCclAltCde = _regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim();
                    if (cclCode == c_StartAltCode)
                    {
                        // Example: CclCde 00000000 with AltCde 123 becomes CclCde 123 with AltCde
                        // 00000000.
                        begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.CclCde, tempCclAltCde, null, out bool gewijzigd);
                        begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.AltCde, cclCode, null, out gewijzigd);
                    }
                }
            }
        }

        /// <summary>
        /// Set alternatieve code van element voor deze code
        /// </summary>
        /// <param name="begroting">Referentie object</param>
        private static void SetCalculatieCodeVanElementInAlternatieveCode(IBegroting begroting)
        {
            IBegrotingsRegel regel;
            IStructuur struc = begroting._Stu;
            // Last pass before the final sort: elements move their calculation code into the
            // alternative code, and Kostenposten lose the marker.
            for (int i = 1; i < struc._Aantal; i++)
            {
                struc.LeesBegrotingsRegel(i);
                regel = struc[i]._Regel;
                if (regel._OnderbouwingType == EOnderbouwing.Element)
                {
                    string cclCode = regel.GeefString(BBegrotingsRegel.EGegeven.CclCde, true).Trim();
                    // The element code is moved into AltCde and CclCde is cleared, so the
                    // following alternative-code sort orders elements by the same column as the
                    // Kostenposten.
                    begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.AltCde, cclCode, null, out bool gewijzigd);
                    begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.CclCde, string.Empty, null, out gewijzigd);
                }
                else if (regel._OnderbouwingType == EOnderbouwing.Kostenpost)
                    if (regel.GeefString(BBegrotingsRegel.EGegeven.AltCde, true).Trim() == c_StartAltCode)
                        begroting.WijzigStringBgrRegel(true, i, BBegrotingsRegel.EGegeven.AltCde, string.Empty, null, out bool gewijzigd);
            }
        }

        /// <summary>
        /// Vindt de eerste regel die geen kostenpost is en niet het object zelf
        /// </summary>
        /// <param name="begr">Referentie object</param>
        /// <returns>Index van 1e regel wat geen kstenpost-element is</returns>
        private static int ElementFound(IBegroting begr)
        {
            // Returns the index of the first row that is not a Kostenpost and whose _Id is not 1,
            // comment rows included, or -1 when there is none.
            IStructuur struc = begr._Stu;
            for (int i = 0; i < struc._Aantal; i++)
            {
                struc.LeesBegrotingsRegel(i);
                IBegrotingsRegel _regel = struc[i]._Regel;
                if (_regel._OnderbouwingType != EOnderbouwing.Kostenpost && _regel._Id != 1)
                    return i;
            }
            return -1;
        }
    } //class AdmiSorteer
}
