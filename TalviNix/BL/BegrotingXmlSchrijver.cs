/*
 * Writes an estimate as a flat sequence of XML records, one element per table row with one child
 * per column, in a fixed order. The estimate header comes first, then its currencies, the
 * structure lines and the resources. After that, each structure line gets its own item: an element
 * followed by its collecting posts, a cost post, a surcharge post or a comment. Hourly wages,
 * estimate data and user data follow last. Every record passes through Record, which skips null
 * values, and numbers pass through Getal and Tekst with the invariant culture. The writer is only
 * written to here, never flushed or closed.
 */
using System.Globalization;
using System.Xml;
using TalviNix.BL.Brink;
using TalviNix.Data;
using TalviNix.DependencyConfiguration;

namespace TalviNix.BL;

/// <summary>
/// Writes an estimate as XML in the layout its reader (BBegroting.LeesXml / VerwerkXml) takes: under
/// the root "Tradbegroting" one element per record, named after its table (bgr, bva, stu, mid, elt,
/// vzp, ktp, osp, cmt, ulb, alg), with one child element per column, the columns the SQL Server
/// layer stores them in.
/// </summary>
public static class BegrotingXmlSchrijver
{
    /// <summary>
    /// Writes the estimate with its own cost files; see the fuller overload.
    /// </summary>
    public static void SchrijfXml(this IBegroting begroting, XmlWriter schrijver, EBgrXmlMode xmlMode, int versie, bool metRoot,
        bool metKostenbestanden)
    {
        // Without cost files, both cost file names are passed as empty strings; the onderhoudcode
        // column always takes the shared default.
        begroting.SchrijfXml(schrijver, xmlMode, versie, metRoot,
            metKostenbestanden ? begroting._KostenbestandEigenschappenNieuwbouw : string.Empty,
            metKostenbestanden ? begroting._KostenbestandEigenschappenOnderhoud : string.Empty,
            BBrinkKostenbestandEigenschappen._sDefaultOnderhoudcodeKolom);
    }

    /// <summary>
    /// Writes the estimate's records; <paramref name="versie"/> goes into bgr.vrs (17 for the current
    /// version, 16 for the previous one). With <paramref name="metRoot"/> it is a whole document with
    /// the root element "Tradbegroting" (the writer's encoding in its declaration); without, the
    /// records go into the element the caller has open.
    /// The layout has no column for the cost files, the onderhoudcode column and the mode: they are
    /// taken but not written.
    /// </summary>
    public static void SchrijfXml(this IBegroting begroting, XmlWriter schrijver, EBgrXmlMode xmlMode, int versie, bool metRoot,
        string kostenbestandNieuwbouw, string kostenbestandOnderhoud, int onderhoudcodeKolom)
    {
        // Only a whole document gets the declaration and the root element, and the closing block
        // at the end mirrors this test, so without a root the caller's open element is left open
        // for the caller.
        if (metRoot)
        {
            schrijver.WriteStartDocument();
            schrijver.WriteStartElement("Tradbegroting");
        }

        // The bgr record is always the first one written and carries the version number passed in.
        SchrijfBgr(schrijver, begroting, versie);
        foreach (BValutaDeco valuta in begroting.BegrotingsValuta)
        {
            // Only bvaid and koers are formatted here; the date, description and sign are written
            // as the currency holds them.
            Record(schrijver, "bva",
                ("bvaid", Tekst(valuta._VltId)),
                ("vlt", valuta._Aanduiding),
                ("datum", valuta._Datum),
                ("koers", Getal(valuta._Koers)),
                ("oms", valuta._Omschrijving),
                ("teken", valuta._Teken));
        }

        // Each structure line is written with its position i as rglnr, so the stu records keep the
        // order of the structure, together with the line's type as text, its id and its _PrtId.
        for (int i = 0; i < begroting._Stu._Aantal; i++)
        {
            BStructuurRegel regel = begroting._Stu[i];
            Record(schrijver, "stu",
                ("rglnr", Tekst(i)),
                ("tpe", BStructuurRegel.OnderbouwingAlsString(regel._Tpe)),
                ("rglid", Tekst(regel._Id)),
                ("prtid", Tekst(regel._PrtId)));
        }

        // Resources are written before any cost post, whose midid column repeats the id of its own
        // resource.
        foreach (BMiddel middel in begroting._Mid._Lijst)
        {
            SchrijfMid(schrijver, middel);
        }

        // A second pass over the structure writes each line's own item, chosen by its runtime
        // type; a line of any other type writes nothing here but still has its stu record above.
        for (int i = 0; i < begroting._Stu._Aantal; i++)
        {
            switch (begroting._Stu[i]._Regel)
            {
                case BElement element:
                    SchrijfElt(schrijver, element);
                    // The collecting posts of an element follow directly after its elt record and
                    // carry that element's id as eltid.
                    foreach (BVerzamelpost verzamelpost in element._Vzp._Vzl)
                    {
                        SchrijfVzp(schrijver, verzamelpost, element._Id);
                    }

                    break;
                case BKostenpost kostenpost:
                    SchrijfKtp(schrijver, kostenpost);
                    break;
                case BOpslagpost opslagpost:
                    SchrijfOsp(schrijver, opslagpost);
                    break;
                case BCommentaar commentaar:
                    // Comments carry no amounts; only their id and status are formatted as
                    // numbers.
                    Record(schrijver, "cmt",
                        ("cmtid", Tekst(commentaar._Id)),
                        ("cclcde", commentaar._CclCde),
                        ("txt", commentaar._Txt),
                        ("stt", Tekst(commentaar._Stt)),
                        ("plncde", commentaar._PlnCde),
                        ("loccde", commentaar._LocCde));
                    break;
            }
        }

        // Only BUurloonB entries are written; any other item in the list is skipped.
        foreach (BUurloonB uurloon in begroting.GeefUurloonBVzl().OfType<BUurloonB>())
        {
            Record(schrijver, "ulb",
                ("ulncde", uurloon._UlnCde),
                ("oms", uurloon._Oms),
                ("bdr", Getal(uurloon._Bdr.Waarde)),
                ("totuur", Getal(uurloon._TotUur)));
        }

        foreach (BBegrotingsGegeven gegeven in begroting._Bgv)
        {
            // Estimate data are written with an empty category, while user data below carry their
            // own; both use the same alg layout.
            SchrijfAlg(schrijver, gegeven, string.Empty);
        }

        foreach (BGebruikersGegeven gegeven in begroting._Ggv)
        {
            SchrijfAlg(schrijver, gegeven, gegeven._Cat);
        }

        // Closes the root and the document only when they were opened at the start.
        if (metRoot)
        {
            schrijver.WriteEndElement();
            schrijver.WriteEndDocument();
        }
    }

    private static void SchrijfBgr(XmlWriter schrijver, IBegroting begroting, int versie)
    {
        // Every total in the header comes from the estimate's own GeefXtoKst for one pair of
        // amount kind and cost kind; for example, ntoarb is Netto Arbeid and btotot is Bruto
        // Totaal. vbld and inbjt are written raw.
        Record(schrijver, "bgr",
            ("nme", begroting._Naam),
            ("vrs", Tekst(versie)),
            ("dtm", begroting._Dtm),
            ("tpe", BegrotingDb.BegrotingstypeAlsString(begroting._Tpe)),
            ("vlt", begroting._BasisValuta._Aanduiding),
            ("oms", begroting._Oms),
            ("rko", begroting._RKOrg),
            ("totuur", Getal(begroting._TotUur)),
            ("ntoarb", Bedrag(begroting, EXto.Netto, EKst.Arbeid)),
            ("ntomta", Bedrag(begroting, EXto.Netto, EKst.Materiaal)),
            ("ntomte", Bedrag(begroting, EXto.Netto, EKst.Materieel)),
            ("ntooda", Bedrag(begroting, EXto.Netto, EKst.Onderaanneming)),
            ("ntostr", Bedrag(begroting, EXto.Netto, EKst.Staart)),
            ("ntotot", Bedrag(begroting, EXto.Netto, EKst.Totaal)),
            ("btoarb", Bedrag(begroting, EXto.Bruto, EKst.Arbeid)),
            ("btomta", Bedrag(begroting, EXto.Bruto, EKst.Materiaal)),
            ("btomte", Bedrag(begroting, EXto.Bruto, EKst.Materieel)),
            ("btooda", Bedrag(begroting, EXto.Bruto, EKst.Onderaanneming)),
            ("btostr", Bedrag(begroting, EXto.Bruto, EKst.Staart)),
            ("btotot", Bedrag(begroting, EXto.Bruto, EKst.Totaal)),
            ("usr", begroting._Gebruiker),
            ("prjid", Tekst(begroting._ProjectId)),
            ("freq", Tekst(begroting._Frequentie)),
            ("invind", Tekst(begroting._InvoegIndicatie)),
            ("aclind", Tekst(begroting._ActualisatieIndicatie)),
            ("vbld", begroting._RawVoorblad),
            ("inbjt", begroting._RawInschrijfBiljet),
            ("bvaid", Tekst(begroting._VltId)));
    }

    private static void SchrijfMid(XmlWriter schrijver, BMiddel middel)
    {
        // wzgdtm is made text by the resolved IBStatics service and the supplier price date by
        // BMiddel's own converter, so both keep the format those give; uurnrmtpe is written as the
        // enum's number.
        Record(schrijver, "mid",
            ("midid", Tekst(middel._Id)),
            ("bgrvltid", Tekst(middel._VltId)),
            ("eanartcde", middel._GtinArtCde),
            ("enh", middel._Enh),
            ("enhprsmta", Getal(middel._PrsMta)),
            ("enhprsmte", Getal(middel._PrsMte)),
            ("enhprsoda", Getal(middel._PrsOda)),
            ("facarb", Getal(middel._FacArb)),
            ("facmta", Getal(middel._FacMta)),
            ("facmte", Getal(middel._FacMte)),
            ("facoda", Getal(middel._FacOda)),
            ("fto", middel._Url),
            ("midcde", middel._MidCde),
            ("oms", middel._Oms),
            ("tijenh", middel._TijdsduurEnh),
            ("ulncde", middel._UlnCde),
            ("uurnrm", Getal(middel._UurNrm)),
            ("wzgdtm", IoC.Resolve<IBStatics>().SQLDtm2Str(middel._WzgDtm)),
            ("levgtincde", middel._LevGlnCode),
            ("levnaam", middel._LevNaam),
            ("levartcode", middel._LevArtCode),
            ("levartprdt", BMiddel.ConvertLeverancierArtikelPrijsDateToString(middel._LevArtPrijsDatum)),
            ("levbrmatpr", Getal(middel._LevBrutoMateriaalPrijs)),
            ("levkrtpct", Getal(middel._LevKortingPercentage)),
            ("untnrmbb", Getal(middel._Untnrmbb)),
            ("untnrmbl", Getal(middel._Untnrmbl)),
            ("untnrmne", Getal(middel._Untnrmne)),
            ("untnrmnr", Getal(middel._Untnrmnr)),
            ("uurnrmtpe", Tekst((int)middel._Uurnrmtpe)),
            ("unttaakcde", middel._Unttaakcde),
            ("krtgrpcde", middel._Krtgrpcde),
            ("kltkrtpct", Getal(middel._KltKortingPercentage)),
            ("ibcode", middel._IBCode),
            ("bloksts", Tekst(middel._BlokkeerStatus)),
            ("beschsts", Tekst(middel._BeschikbaarheidsStatus)));
    }

    private static void SchrijfElt(XmlWriter schrijver, BElement element)
    {
        // Element amounts are written as net, gross and the two VAT bases for each cost kind, all
        // from GeefXtoKst; dri goes through BegrotingDb.DriAlsString, and mtnguid is the Guid's
        // ToString text.
        Record(schrijver, "elt",
            ("eltid", Tekst(element._Id)),
            ("cclcde", element._CclCde),
            ("oms", element._Oms),
            ("lngtxt", element._LngTxt),
            ("dri", BegrotingDb.DriAlsString(element._Dri)),
            ("hvh", Getal(element._Hvh)),
            ("mpt", Getal(element._Multipliciteit)),
            ("mstkid", Tekst(element._MstKid)),
            ("enh", element._Enh),
            ("oid", Tekst(element._Oid)),
            ("bstcde", element._BstCde),
            ("bwcarb", element._BwcArb),
            ("bwcmta", element._BwcMta),
            ("bwcmte", element._BwcMte),
            ("bwcoda", element._BwcOda),
            ("altcde", element._AltCde),
            ("eanartcde", element._GtinArtCde),
            ("fto", element._Url),
            ("totuur", Getal(element._TotUur)),
            ("ntoarb", Getal(element.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde)),
            ("ntomta", Getal(element.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde)),
            ("ntomte", Getal(element.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde)),
            ("ntooda", Getal(element.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde)),
            ("ntotot", Getal(element.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde)),
            ("btoarb", Getal(element.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde)),
            ("btomta", Getal(element.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde)),
            ("btomte", Getal(element.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde)),
            ("btooda", Getal(element.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde)),
            ("btotot", Getal(element.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde)),
            ("enhprs", Getal(element._EnhPrs)),
            ("plncde", element._PlnCde),
            ("loccde", element._LocCde),
            ("ondcde", element._OnderhoudsCode),
            ("stt", Tekst(element._Stt)),
            ("pstaard", element._Postaard),
            ("prdfact", Getal(element._ProdFactor)),
            ("bgharb", Getal(element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Arbeid).Waarde)),
            ("bghmta", Getal(element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materiaal).Waarde)),
            ("bghmte", Getal(element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Materieel).Waarde)),
            ("bghoda", Getal(element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Onderaanneming).Waarde)),
            ("bghtot", Getal(element.GeefXtoKst(EXto.BtwGrondslagHoog, EKst.Totaal).Waarde)),
            ("bglarb", Getal(element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Arbeid).Waarde)),
            ("bglmta", Getal(element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materiaal).Waarde)),
            ("bglmte", Getal(element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Materieel).Waarde)),
            ("bgloda", Getal(element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Onderaanneming).Waarde)),
            ("bgltot", Getal(element.GeefXtoKst(EXto.BtwGrondslagLaag, EKst.Totaal).Waarde)),
            ("scenario", element._Scenario),
            ("mtnguid", element._MtnGuid.ToString()),
            ("btohvh", Getal(element._BtoHvh)));
    }

    private static void SchrijfVzp(XmlWriter schrijver, BVerzamelpost verzamelpost, int eltId)
    {
        // The post's id is already text and is written as it is; eltid comes from the enclosing
        // element rather than from the post, and ntobto is NTO when _Nto is set and BTO otherwise.
        Record(schrijver, "vzp",
            ("vzpid", verzamelpost._Id),
            ("eltid", Tekst(eltId)),
            ("ntobto", verzamelpost._Nto ? "NTO" : "BTO"),
            ("totuur", Getal(verzamelpost._TotUur)),
            ("ntoarb", Getal(verzamelpost.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde)),
            ("ntomta", Getal(verzamelpost.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde)),
            ("ntomte", Getal(verzamelpost.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde)),
            ("ntooda", Getal(verzamelpost.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde)),
            ("ntotot", Getal(verzamelpost.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde)),
            ("btoarb", Getal(verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde)),
            ("btomta", Getal(verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde)),
            ("btomte", Getal(verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde)),
            ("btooda", Getal(verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde)),
            ("btotot", Getal(verzamelpost.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde)));
    }

    private static void SchrijfKtp(XmlWriter schrijver, BKostenpost kostenpost)
    {
        // midid is read from the post's resource, so _Middel must not be null for any cost post
        // written; the btw columns are written as text as the post holds them.
        Record(schrijver, "ktp",
            ("ktpid", Tekst(kostenpost._Id)),
            ("midid", Tekst(kostenpost._Middel._Id)),
            ("vzpid", kostenpost._VzpId),
            ("lngtxt", kostenpost._LngTxt),
            ("dri", BegrotingDb.DriAlsString(kostenpost._Dri)),
            ("hvh", Getal(kostenpost._Hvh)),
            ("mstkid", Tekst(kostenpost._MstKid)),
            ("fachvh", Getal(kostenpost._FacHvh)),
            ("mpt", Getal(kostenpost._Multipliciteit)),
            ("tij", Getal(kostenpost._Tijdsduur)),
            ("oid", Tekst(kostenpost._Oid)),
            ("bstcde", kostenpost._BstCde),
            ("bwcarb", kostenpost._BwcArb),
            ("bwcmta", kostenpost._BwcMta),
            ("bwcmte", kostenpost._BwcMte),
            ("bwcoda", kostenpost._BwcOda),
            ("altcde", kostenpost._AltCde),
            ("uur", Getal(kostenpost._Uur)),
            ("ntoarb", Getal(kostenpost.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde)),
            ("ntomta", Getal(kostenpost.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde)),
            ("ntomte", Getal(kostenpost.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde)),
            ("ntooda", Getal(kostenpost.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde)),
            ("ntotot", Getal(kostenpost.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde)),
            ("btoarb", Getal(kostenpost.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde)),
            ("btomta", Getal(kostenpost.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde)),
            ("btomte", Getal(kostenpost.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde)),
            ("btooda", Getal(kostenpost.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde)),
            ("btotot", Getal(kostenpost.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde)),
            ("enhprs", Getal(kostenpost._EnhPrs)),
            ("stt", Tekst(kostenpost._Stt)),
            ("plncde", kostenpost._PlnCde),
            ("loccde", kostenpost._LocCde),
            ("prdfact", Getal(kostenpost._ProdFactor)),
            ("pstaard", kostenpost._Postaard),
            ("ondcde", kostenpost._OndCde),
            ("offertenaam", kostenpost._OfferteNaam),
            ("btwarb", kostenpost._BtwArbeid),
            ("btwmta", kostenpost._BtwMateriaal),
            ("btwmte", kostenpost._BtwMaterieel),
            ("btwoda", kostenpost._BtwOnderaann),
            ("scenario", kostenpost._Scenario),
            ("mtnguid", kostenpost._MtnGuid.ToString()));
    }

    private static void SchrijfOsp(XmlWriter schrijver, BOpslagpost opslagpost)
    {
        // Percentages come from the post's own fields and amounts from GeefBdrKst; bdraks is
        // filled from the Totaal cost kind.
        Record(schrijver, "osp",
            ("ospid", Tekst(opslagpost._Id)),
            ("cclcde", opslagpost._CclCde),
            ("oms", opslagpost._Omschrijving),
            ("pctarb", Getal(opslagpost._PctArb)),
            ("pctmta", Getal(opslagpost._PctMta)),
            ("pctmte", Getal(opslagpost._PctMte)),
            ("pctoda", Getal(opslagpost._PctOda)),
            ("pctaks", Getal(opslagpost._PctAks)),
            ("bdrarb", Getal(opslagpost.GeefBdrKst(EKst.Arbeid).Waarde)),
            ("bdrmta", Getal(opslagpost.GeefBdrKst(EKst.Materiaal).Waarde)),
            ("bdrmte", Getal(opslagpost.GeefBdrKst(EKst.Materieel).Waarde)),
            ("bdroda", Getal(opslagpost.GeefBdrKst(EKst.Onderaanneming).Waarde)),
            ("bdraks", Getal(opslagpost.GeefBdrKst(EKst.Totaal).Waarde)),
            ("stt", Tekst(opslagpost._Stt)),
            ("bwcarb", opslagpost._BwcArb),
            ("bwcmta", opslagpost._BwcMta),
            ("bwcmte", opslagpost._BwcMte),
            ("bwcoda", opslagpost._BwcOda),
            ("altcde", opslagpost._AltCde),
            ("ulncde", opslagpost._UlnCde),
            ("plncde", opslagpost._PlnCde),
            ("loccde", opslagpost._LocCde),
            ("mpt", Getal(opslagpost._Multipliciteit)),
            ("levbtomta", Getal(opslagpost._LevBrutoMateriaal)));
    }

    private static void SchrijfAlg(XmlWriter schrijver, BBegrotingsGegeven gegeven, string categorie)
    {
        // The name is trimmed and must not be null, while the description and value are written
        // untrimmed; categorie is empty for estimate data.
        Record(schrijver, "alg",
            ("nme", gegeven._Nme.Trim()),
            ("cat", categorie),
            ("tpe", BBegrotingsGegeven.GegevenstypeAlsString(gegeven._Tpe)),
            ("oms", gegeven._Oms),
            ("wde", gegeven._Wde),
            ("rglnr", Tekst(gegeven._Rglnr)),
            ("mstkid", Tekst(gegeven._Mstkid)));
    }

    /// <summary>One record: an element named after the table, a child per column; a column without value (null) is left out, as the server does for NULL.</summary>
    private static void Record(XmlWriter schrijver, string tabel, params (string Kolom, string? Waarde)[] kolommen)
    {
        // Each column with a value becomes a child element whose text the writer escapes, and a
        // record whose values are all null still gives an empty element with the table's name.
        schrijver.WriteStartElement(tabel);
        foreach ((string kolom, string? waarde) in kolommen)
        {
            if (waarde != null)
            {
                schrijver.WriteElementString(kolom, waarde);
            }
        }

        schrijver.WriteEndElement();
    }

    /// <summary>
    /// Getal converts the double to decimal before printing, so 1E-05 is written as 0.00001, with
    /// no exponent; NaN, infinity or a value beyond decimal's range makes the conversion throw an
    /// OverflowException.
    /// </summary>
    private static string Bedrag(IBegroting begroting, EXto xto, EKst kst) => Getal(begroting.GeefXtoKst(xto, kst).Waarde);

    /// <summary>A number as the server's decimal columns give it (no exponent, invariant culture).</summary>
    private static string Getal(double waarde) => ((decimal)waarde).ToString(CultureInfo.InvariantCulture);

    /// <summary>
    /// Ids, statuses and the version are printed in the invariant culture, so they never pick up a
    /// culture's own signs.
    /// </summary>
    private static string Tekst(int waarde) => waarde.ToString(CultureInfo.InvariantCulture);
}
