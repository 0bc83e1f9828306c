using System;
using System.Collections.Generic;
using TalviNix.BL.Brink;

namespace TalviNix.BL;

/// <summary>
/// An estimate (begroting): its header data, structure of lines, resources, wages, currencies,
/// general and user data, tail sheet, documents and measurement sheets; the calculation of its
/// amounts (Rekenen) and the undoable changes made to it.
/// </summary>
public interface IBegroting : IHeeftOpdrachtVzl, IOpdrachtBeheerder, IMeetstaatDocument
{
    /// <summary>Starts a group of commands (the base interfaces declare it).</summary>
    new bool GroepeerOpdrachten();

    /// <summary>Ends a group of commands under a description (IHeeftOpdrachtVzl and IMeetstaatDocument declare it).</summary>
    new BOpdracht? GroepeerOpdrachten(string omschrijving);

    #region kopgegevens

    string _Naam { get; set; }

    string _Oms { get; set; }

    EBgrTpe _Tpe { get; }

    int _Versie { get; }

    string _Dtm { get; }

    string _Dtm_Toonbaar { get; }

    string _Gebruiker { get; set; }

    string _RKOrg { get; set; }

    string _RawVoorblad { get; set; }

    string _RawInschrijfBiljet { get; set; }

    int _ProjectId { get; set; }

    int _Frequentie { get; set; }

    int _InvoegIndicatie { get; set; }

    int _ActualisatieIndicatie { get; set; }

    int _TotaalIndicatie { get; set; }

    Guid _ExternalId { get; set; }

    Guid _VendorConnectionId { get; set; }

    string _BegrotingsGuid { get; }

    string _BestandLicentie { get; }

    int _MeetstaatVersie { get; }

    bool _Umc { get; }

    bool _ElementenOp0 { get; }

    bool _Bbd_BgrPostToepassen { get; set; }

    bool _BtwToepassen { get; }

    bool _KlantkortingToepassen { get; }

    bool _VastPrijsToepassen { get; }

    bool _VasteHoeveelheidIndicatieToepassen { get; }

    double _BtwHoog { get; set; }

    double _BtwLaag { get; set; }

    double _BrutoGebouwInhoud { get; set; }

    double _BrutoVloerOppervlak { get; set; }

    int _HoogsteNiveau { get; }

    string _ElementenBoekNaam { get; set; }

    string _PrijzenBoekNaam { get; set; }

    string _LevPrijzenBoekNaam { get; set; }

    BestandBestaat? _BestaatElementenBoek { get; set; }

    BestandBestaat? _BestaatPrijzenBoek { get; set; }

    string _KostenbestandEigenschappenNieuwbouw { get; set; }

    string _KostenbestandEigenschappenOnderhoud { get; set; }

    string _KostenbestandOnderhoudParameters { get; }

    BBrinkKostenbestandEigenschappen _BrinkKostenbestandEigenschappenOnderhoud { get; set; }

    BBrinkKostenbestandEigenschappen _SyratorKostenbestandEigenschappenOnderhoud { get; }

    bool _MjobContanteWaardeIsActueel { get; set; }

    string _OpmBgr { get; set; }

    string _OpmBbd { get; set; }

    string _OpmMid { get; set; }

    string _OpmMgb { get; set; }

    string _OpmUurl { get; set; }

    string _OpmRTot { get; }

    string _OpmRVen { get; }

    BContext? _Context { get; set; }

    BBegroting.BGezant _Gezant { get; }

    #endregion

    #region valuta en bedragen

    BDocValuta _BasisValuta { get; }

    int _VltId { get; }

    string _VltAanduiding { get; }

    IList<BValutaDeco> BegrotingsValuta { get; }

    double _TotUur { get; }

    BBedrag _BgrNto { get; }

    BBedrag _BgrBto { get; }

    BBedrag _VstTot { get; }

    BBedrag _TotaalMjob { get; }

    BBedrag _TotaalContanteWaarde { get; }

    BBedrag _TotaalInvestering { get; }

    BAfgerondRekenen _AfgerondRekenen { get; }

    BRawInfo _RawInfo { get; }

    BBedrag GeefXtoKst(EXto xto, EKst kst);

    BValutaDeco? GeefValutaMetId(int vltId);

    bool HeeftMeerdereValuta();

    void BerekenValutaGebruik();

    void ValutaOpschonen();

    #endregion

    #region onderdelen

    IStructuur _Stu { get; set; }

    BElement _REl { get; }

    BMiddelVzl _Mid { get; }

    BBegrotingsGegevenVzl _Bgv { get; }

    BGebruikersGegevenVzl _Ggv { get; }

    IBegrotingBlad _Bbd { get; set; }

    BOpdrachtVzl _OpdrachtVzl { get; }

    /// <summary>Consulted before a command is done; a command it refuses is not done (null: all are done).</summary>
    IOpdrachtValidator? _OpdrachtValidator { get; set; }

    /// <summary>What the user is doing in the estimate's grid (editing, entering a line, ...), as the grid reports it.</summary>
    TalviNix.BL.Brink.EActieContext _ActieContext { get; }

    void SetActieContext(TalviNix.BL.Brink.EActieContext actieContext);

    IMeetstaatModelVzl? _MeetstaatModelVzl { get; set; }

    IList<BMeetstaat> _Meetstaten { get; }

    IList<BMeetstaatKoppeling> _MeetstaatKoppelingen { get; }

    BMetingen _Metingen { get; }

    BMetingen _BgrMetingen { get; set; }

    IMeetstaatLezer? MeetstaatLezer { get; set; }

    IBegrotingBerekendHandler? BegrotingBerekendHandler { get; set; }

    MiddelGewijzigdDlgte MiddelGewijzigd { get; }

    #endregion

    #region rekenen

    void Rekenen(ERekendiepte diepte);

    void BerekenStaart(int startElementId);

    /// <summary>The tail sheet as table for a grid (the sheet's own table, built).</summary>
    BBgrBladTabel MaakBgrBladTabel();

    /// <summary>The tail sheet's table as last calculated.</summary>
    BBgrBladTabel GeefBgrBladTabel();

    void RekenenMjobContanteWaardeInvestering();

    void RekenenMjobContanteWaardeInvestering(bool alleenActueel);

    BUurloonBVzl GeefUurloonBVzl();

    bool GebruiktProdFact();

    bool HeeftProductieFactor();

    bool HeeftKostenbestandOnderhoud();

    bool ControleerOpVastPrijsIndicatie();

    bool BgrHeeftOpslagposten(int startIndex);

    int GeefHoogsteElNiveau();

    int GeefHoogsteElNiveau(BSelectie selectie);

    #endregion

    #region regels

    void GeefNieuwId();

    int GeefVolgendId();

    IBegrotingsRegel? GeefBegrotingsRegel(int index);

    IEnumerable<IBegrotingsRegel> GeefSelectieBegrotingsRegels(BSelectie selectie);

    BMiddel? GeefMiddel(int midId);

    BMiddel? GeefMiddel(int midId, int ktpId);

    BMiddel? GeefMiddel(string midCde);

    BElement MaakElement(int index, bool onderliggend);

    /// <summary>Replaces the line at stuIndex by a line of another kind in the same place (null when it cannot).</summary>
    BOpdracht? ZetRegelOm(int stuIndex, EOnderbouwing nieuwType);

    void MaakKostenpostRegel(int index, bool onderliggend);

    BOpdracht MaakSubElement(int elementId);

    bool HeeftLegeElementCodes(BBegrotingsRegel.EGegeven codeKolom);

    IBegroting KopierenExclusiefRegels();

    #endregion

    #region opdrachten

    bool IsGewijzigd();

    void ZetMutatiestatusOngewijzigd();

    bool Uitvoeren(BOpdracht opdracht);

    bool OpdrachtUitvoeren(BOpdracht opdracht);

    bool OpdrachtUitvoeren(BOpdracht opdracht, bool registreren);

    void OpdrachtAanmelden(BOpdracht opdracht);

    BOpdracht? GroepeerOpdrachten(EViewKey view, string omschrijving);

    BOpdracht WijzigStringBgrRegel(bool registreren, int stuIndex, BBegrotingsRegel.EGegeven gegeven, string waarde, BContext? context, out bool melding);

    BOpdracht WijzigDoubleBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, double waarde);

    BOpdracht WijzigDoubleBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, double waarde, bool registreren);

    BOpdracht WijzigIntegerBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, int waarde);

    BOpdracht WijzigDatumBgrRegel(int stuIndex, BBegrotingsRegel.EGegeven gegeven, DateTime waarde);

    BOpdracht WijzigNiveauBgrRegel(int stuIndex, bool hogerNiveau);

    BOpdracht WijzigNiveauBgrRegel(BSelectie selectie, bool hogerNiveau);

    /// <summary>Indexes the selected lines of the table with the index dialog's percentages; null when nothing changed.</summary>
    BOpdracht? Indexeren(BSelectie selectie, TalviNix.Interfaces.IFCTabel tabel, bool begrotingTabel);

    /// <summary>
    /// Where lines taken from the cost database go (without their superstructure): the element of
    /// the picked cost database element; -1 keeps the active row.
    /// </summary>
    int KbBepaalInvoegLocatie(int actieRij, IList<BrinkKostenbestand.IKostenbestandRaadplegenItem> kbRegels);

    void WijzigInUitKlappen(int stuIndex, bool inklappen);

    void WijzigMidCde(BKostenpost kostenpost, string midCde, out bool gewijzigd);

    OvkDlgte VerwijderBegrotingsRegel(int stuIndex, EBgrRegelVerwijderen wijze);

    BOpdracht VerplaatsBegrotingsRegels(BSelectie selectie, int doelIndex, int doelEltId);

    bool VerplaatsOnderbouwing(int stuIndex, bool omhoog, EViewKey view, bool registreren);

    BOpdracht? KopieerBegrotingsRegels(IBegroting bron, BSelectie selectie, int doelIndex, int doelNiveau, bool registreren = true);

    BOpdracht? KopieerBegrotingsRegels(BBegroting.BKopieerBgrRegels opdracht);

    BOpdracht KopieerRefRegelData(int stuIndex, IBegrotingsRegel bron, IBegrotingsRegel doel);

    bool VervangMiddel(BBegroting.BVervangMiddel opdracht);

    BOpdracht WijzigBgrOms(string oms);

    BOpdracht WijzigBgrTpe(EBgrTpe tpe);

    BOpdracht WijzigBgrUmc(bool umc, out IList<string> meldingen);

    BOpdracht WijzigBgrVtt(BBedrag vstTot);

    BOpdracht WijzigValuta(int vltId, bool omrekenen);

    BOpdracht WijzigAfgerondRekenen(BAfgerondRekenen afgerondRekenen);

    BOpdracht WijzigBbdBgrPostToepassen(bool toepassen);

    BOpdracht WijzigBtwToepassen(bool toepassen);

    BOpdracht WijzigKlantkortingToepassen(bool toepassen);

    BOpdracht WijzigVastPrijsToepassen(bool toepassen);

    BOpdracht WijzigVasteHoeveelheidIndicatie(bool toepassen);

    BOpdracht WijzigElementenOp0(bool elementenOp0);

    BOpdracht WijzigNiveautekens(string niveauTekens);

    BOpdracht WijzigKostenbestand(string identificatie, bool nieuwbouw);

    BOpdracht WijzigKostenbestandParameters(string parameters);

    BOpdracht WijzigRawGegeven(BRawInfo.ERawGegeven gegeven, string waardeNieuw, string waardeOud);

    BOpdracht WijzigRawVoorblad(string voorblad);

    BOpdracht WijzigRawInschrijfbiljet(string inschrijfbiljet);

    void WijzigBgrRefElt(string elementenBoekNaam);

    void WijzigBgrRefPrz(string oudeNaam, string nieuweNaam);

    void WijzigBgrRefLevPrz(string naam);

    void ZetPrijzenBoek(IBegroting? prijzenBoek, string naam);

    void ZetLevPrijzenBoek(IBegroting? prijzenBoek, string? naam);

    BOpdracht ToevoegenGebruikersGegeven(BGebruikersGegeven gegeven);

    BOpdracht VerwijderenGebruikersGegeven(BGebruikersGegeven gegeven);

    BOpdracht WijzigGebruikersGegeven(string naam, string waarde);

    BOpdracht WijzigGebruikersGegevenRglnr(string naam, int richting);

    void MaakBrutoBegroting(BgrOpslaan bgrOpslaan, bool registreren);

    #endregion

    #region documenten

    IEnumerable<BegrotingDocument> GeefDocumenten();

    bool DocumentToevoegen(BegrotingDocument document);

    bool DocumentenGeopend();

    #endregion

    #region meetstaten

    int GeefAantalMeetstaten();

    int GeefAantalMeetstaten(IMeetstaatModel model);

    BMeetstaat? GeefMeetstaat(IBegrotingsRegel regel);

    BMeetstaat? GeefMeetstaat(IBegrotingsRegel regel, out BMeetstaatKoppeling? koppeling);

    BMeetstaat? GeefMeetstaat(int mstId);

    /// <summary>Per table column of the sheet: whether that cell of the line gives a budget line its quantity.</summary>
    bool[] GekoppeldeKolommenMeetstaatRegel(BMeetstaatRegel regel, BMeetstaat meetstaat);

    int GeefMeetstaatId(IBegrotingsRegel regel);

    void LeesMeetstaat(BMeetstaat meetstaat);

    BMeetstaatKoppeling? ZoekMeetstaatKoppeling(int mstKid);

    int ZoekEerstGekoppeldeBgrRegel(int mstId);

    void VerhoogMeetstaatVersie();

    BMeting? GeefMeting(int metingId);

    BMeting? GeefMeting(Guid metingGuid);

    EBimMeetstaatKoppelVersie GeefBimKoppelVersie();

    void DigitMetingHoeveelheid(IList<BMeting> verwijderdeMetingen, int stuIndex, BGrafischObject grafischObject,
        BucDigitObjectDlgte? digitObjectDlgte, bool voegToe, bool herrekenen);

    void MetingKoppeling(IList<BMetingKoppeling> koppelingen, IList<BMetingKoppeling> verwijderdeKoppelingen, BMetingKoppeling koppeling);

    /// <summary>The actions of the line's maintenance part in the maintenance cost database with this id.</summary>
    System.Data.DataTable HaalOnderhoudsGegevensUitDeCloud(Guid? kostenbestandId, int index);

    #endregion

    #region structure check, measurement sheets, fixed total and services (BBegroting.Diversen)

    IList<BMeetstaat> _VerwijderdeMeetstaten { get; }

    string _OpgeslagenDoorVersie { get; set; }

    /// <summary>The id of the fixed-total line, 0 when there is none.</summary>
    int _VttId { get; }

    bool _KanBgrPostDoorrekenen { get; }

    /// <summary>The net and gross amounts of the estimate per cost kind.</summary>
    BXtoKst _XtoKst { get; }

    void UserInterface(object? gebruikersInterface);

    void VraagKopieerKoppelingFunctie(VraagKopieerKoppelingDlgte? functie);

    void LeesMetingFunctie(Func<int, BMeting?>? leesFunctie);

    void InstellenDocumentenLijst(IEnumerable<BegrotingDocument>? documenten);

    void Opgeslagen();

    int GeefToestand();

    BBedrag GeefStdUurloon();

    bool GebruiktUurloon(string uurlooncode);

    int GeefElementStatus(int elementId);

    bool BgrHeeftVasteHoeveelheden();

    int WijzigLinks(string zoektekst, string vervangtekst, BBegroting.WijzigenControlevraagDlgte? controlevraag);

    BOpdracht? WijzigVttId(int regelId);

    BOpdracht? VerwijderNieuwePagina();

    BOpdracht? WijzigGebruikersGegevenCategorie(string categorieNaam, string nieuweCategorieNaam);

    BMeetstaat MeetstaatToevoegen(IMeetstaatModel model, int stuIndex);

    BMeetstaatKoppeling? MeetstaatKoppelen(BMeetstaat meetstaat, int stuIndex, int kolomId = 0, int regelId = 0);

    bool MeetstaatOntkoppelen(BSelectie selectie, bool toonMelding, bool isMeetstaat);

    void MeetstaatHerstellen(BSelectie selectie);

    void MeetstaatHerstellen(BMeetstaat meetstaat);

    void MeetstaatVasteHoeveelheidIndicatieToepassen(IBegrotingsRegel regel);

    BKostenpost MaakOntbrekendeKostenpostZonderMiddel(int id);

    BMiddel MaakOntbrekendeMiddelAanDeHandVanDeKostenPost(BKostenpost kostenpost);

    void ControleerStructuur(EBegrotingControleStap stappen);

    /// <summary>Runs a paste command (lines from a selection) on this estimate; true when it did something.</summary>
    bool PlakBegrotingsRegels(BOpdracht opdracht);

    /// <summary>Supplements the resource of a cost item with the UNETO-VNI hour norms of a line of bron and gives it the norm kind.</summary>
    BOpdracht AanvullenUnetoVNINormen(int stuIndexDoel, int stuIndexBron, IBegroting bron, EUurnrmtpe uurnormType);

    /// <summary>The resources with what the cost items use of them, calculated now (for the resource grid).</summary>
    BMiddelen BerekenMiddelenGebruik(BBegrotingTabel tabel);

    #endregion
}
