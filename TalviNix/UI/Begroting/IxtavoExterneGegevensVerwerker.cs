using System.Diagnostics.CodeAnalysis;

using TalviNix.BL;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Begroting.Controls;
using TalviNix.UI.Begroting.Grids;
using TalviNix.UI.Extensions;
using TalviNix.UI.Programma;

using Infragistics.Win;

namespace TalviNix.UI.Begroting;

/// <summary>
/// Verwerkt gegevens geleverd via externe connectors
/// </summary>
[SuppressMessage("Style", "IDE0039:Gebruik lokale functie", Justification = "<Lambda-variant is overzichtelijker>")]
internal class IxtavoExterneGegevensVerwerker : IIxtavoExterneGegevensVerwerker {
   private readonly ILanraVan _lanraVan = IoC.Resolve<ILanraVan>();
   private readonly ITradClient _client = IoC.Resolve<ITradClient>();

   private readonly List<IEnumerable<IxtavoExternGegeven>> _gegevensLijst = [];

   private IBegroting? _begroting;
   private bool _middelInBegrotingBehouden;
   private int _rijNr;
   private int _stuIndex;
   private BBegrotingTabel? _tabel;
   private BucGrid? _grid;
   private BTucBegroting? _ucBegroting;

   public bool MaakNieuweRegel { get; set; }
   public bool SchrijfTijdnormen { get; set; }
   public int AantalRegels { get; private set; }

   public void RegelToevoegen(IEnumerable<IxtavoExternGegeven> gegevensLijst) {
      _gegevensLijst.Add(gegevensLijst);
   }

   public void WisRegels() {
      _gegevensLijst.Clear();
   }

   /// <summary>
   /// Writes the collected connector rows into the active budget at the selected row. Only the
   /// classic view with a budget grid and no filter is accepted; otherwise a message is shown and
   /// nothing is written.
   /// </summary>
   public void SchrijfRegels() {
      AantalRegels = 0;

      if (_client.ActiefTradBegrChild is null) { return; }

      if (_client.ActiefTradBegrChild._Onderwerp != BTradRefChild.EWeergave.Klassiek ||
         _client.ActiefTradBegrChild._ActieveGrid is not BTucBegrotingGrid) {
         _client.ActiefTradBegrChild.ToonMeldingStr(ProjectResources.TRE29 + Environment.NewLine + ProjectResources.TRE30);
         return;
      }

      if (_client.ActiefTradBegrChild._UcBegroting is null || _client.ActiefTradBegrChild._UcBegroting.IsFilterView()) {
         _client.ActiefTradBegrChild.ToonMeldingStr(ProjectResources.TRE31);
         return;
      }

      _ucBegroting = _client.ActiefTradBegrChild._UcRechts as BTucBegroting;
      if (_ucBegroting is null) {
         // Zou niet mogen voorkomen
         return;
      }

      _tabel = _ucBegroting._BegrotingUi;
      _rijNr = _tabel.RijIndex(_client.ActiefTradBegrChild.GeefActieveBegrotingsRegel());
      _stuIndex = _tabel.StuIndex(_rijNr);
      _begroting = _tabel._Begroting;
      _grid = _ucBegroting._UcGrid;

      // All changes in between are grouped, so they form one set of commands that is closed by the
      // second call below.
      _begroting.GroepeerOpdrachten();
      // ReSharper disable once LoopCanBeConvertedToQuery
      // Motivatie: Leesbaardere code. Geen Lambada Linq expressie
      foreach (var regel in _gegevensLijst) {
         // Without new-row mode only the first row that is written counts, because every row would
         // overwrite the same budget row.
         if (SchrijfRegel(regel)) {
            AantalRegels++;
            if (!MaakNieuweRegel) { break; }
         }
      }
      _begroting.GroepeerOpdrachten(EViewKey.Prijsopbouw, ProjectResources.TRA015061);

      _client.ActiefTradBegrChild.Verversen(ETeVerversen.Grid);

      // The active cell is set back on the last written row, so the user sees where the data went.
      int col = _grid.BGetActiveColumnIndex();
      _grid.BSetActiveCell(col, _rijNr, true);
   }

   /// <summary>
   /// Returns false only when there is no budget or the user cancels the question about an existing
   /// means; otherwise the fields are written and true is returned.
   /// </summary>
   private bool SchrijfRegel(IEnumerable<IxtavoExternGegeven> gegevens) {
      if (_begroting is null) { return false; }

      //Eerst MiddelCode checken/wijzigingen aanbrengen als umc
      string middelCde = string.Empty;
      _middelInBegrotingBehouden = false;
      // In a budget with means codes, a description that already exists as a means prompts the
      // user whether to keep the means already in the budget; null means cancel.
      if (MaakNieuweRegel && _begroting._Umc) {
         var middelRegel = gegevens.OfType<IxtavoExternStringGegeven>().FirstOrDefault(g => g.Gegeven == BBegrotingsRegel.EGegeven.Omschrijving);
         if (middelRegel is not null && _begroting.GeefMiddel(middelRegel.Waarde) is not null) {
            bool? mldRes = _lanraVan.Functions.VraagMiddelOptie();
            if (mldRes is null) return false;
            _middelInBegrotingBehouden = (bool)mldRes;
            middelCde = middelRegel.Waarde;
         }
      }

      // The new row is inserted directly below the selected row and becomes the target; the row
      // and structure index both move down by one.
      if (MaakNieuweRegel
         //Onderstaande wordt gedaan om de nieuwe regel te kunnen toevoegen direct onder het geselecteerde item te toevoegen (ipv. onderaan)
          && _tabel!.RijToevoegen(_rijNr)) {
         // Cate specifiek geval: oppakken factor om later hoeveelheid te kunnen vermenigvuldigen
         double newFactor = 1.0;
         // For a Cate row the new row takes over its factor so the quantity is multiplied later;
         // if the field cannot be read, the factor falls back to 1.0.
         if (_tabel!.GeefOnderbouwingstype(_rijNr) == EOnderbouwing.Kostenpost) {
            newFactor = _tabel.VeldDouble((int)BBegrotingsRegel.EGegeven.Faktor, _rijNr, out bool mldO);
            if (mldO) {
               newFactor = 1.0;
            }
         }
         _rijNr++;
         _stuIndex = _tabel!.StuIndex(_rijNr);
         _begroting.WijzigDoubleBgrRegel(_stuIndex, BBegrotingsRegel.EGegeven.Faktor, newFactor);

         //regelveld onderbouwing
         if (string.IsNullOrEmpty(middelCde) == false) {
            if (_begroting._Stu[_stuIndex]._Regel is BKostenpost post) {
               _begroting.WijzigMidCde(post, middelCde, out _);
            }
         }
      }

      // When only time norms are written to an existing row, the type of hour norm is set to
      // Overig unless the means question says to keep the budget's means.
      if (MaakNieuweRegel == false && SchrijfTijdnormen) {
         //Als het geen nieuwe regel is, en er zijn tijdnormen opgegeven
         if (_ucBegroting!.UmcMiddelVraag(_grid!, _rijNr, (int)BBegrotingsRegel.EGegeven.Uurnormtype)) {
            _tabel!.VeldString((int)BBegrotingsRegel.EGegeven.Uurnormtype, _rijNr, BMiddel.GeefUurnormtypeTekst(EUurnrmtpe.Uneto_Vrij));
         } else {
            _middelInBegrotingBehouden = true;
         }
      }
      //Overige regelvelden.
      // ReSharper disable once LoopCanBeConvertedToQuery
      // Motivatie: De switch statement is beter te begrijpen en te onderhouden dan een LINQ query.
      // Door gebruik van de gegevensLijst kan voorkomen worden dat onnodige cast en checks uitgevoerd worden.
      // Door de majeure refactoring van deze functie, en plannen om IxtavoExterneTradConnectors opnieuw te bekijken hebben
      // we deze melding voor nu gedemoteerd naar een hint.
      foreach (var gegeven in gegevens) {
         // The data type of each field decides which cast is used; a field whose data type is not
         // handled here is skipped.
         switch (BBegrotingsRegel.GeefDatatype((int)gegeven.Gegeven)._Datatype) {
            case EDatatype.Integer:
               var gegevenInteger = (IxtavoExternGetalGegeven)gegeven;
               _begroting.WijzigIntegerBgrRegel(_stuIndex, gegevenInteger.Gegeven, (int)gegevenInteger.Waarde);
               break;

            case EDatatype.Double:
               //Middelveld aanvullen/som invullen --> geen waardes wijzigen
               if (_middelInBegrotingBehouden == false || gegeven.Gegeven == BBegrotingsRegel.EGegeven.Faktor) {
                  var gegevenDouble = (IxtavoExternGetalGegeven)gegeven;
                  _begroting.WijzigDoubleBgrRegel(_stuIndex, gegevenDouble.Gegeven, gegevenDouble.Waarde);
               }

               break;
            case EDatatype.Tekst:
               if (_middelInBegrotingBehouden == false) {
                  // On an existing row the description is left alone, so that only other fields
                  // change.
                  if (MaakNieuweRegel || gegeven.Gegeven != BBegrotingsRegel.EGegeven.Omschrijving) {
                     // Bij alleen opslaan van tijdsnormen het veld Omschrijving niet aanpassen
                     var gegevenString = (IxtavoExternStringGegeven)gegeven;
                     _begroting.WijzigStringBgrRegel(true, _stuIndex, gegevenString.Gegeven, gegevenString.Waarde, null, out _);
                  }
               }

               break;
            case EDatatype.Datum:
               if (_middelInBegrotingBehouden == false) {
                  var gegevenDatum = (IxtavoExternDatumGegeven)gegeven;
                  _begroting.WijzigDatumBgrRegel(_stuIndex, gegevenDatum.Gegeven, gegevenDatum.Waarde);
               }

               break;
         }
      }

      return true;
   }
}
