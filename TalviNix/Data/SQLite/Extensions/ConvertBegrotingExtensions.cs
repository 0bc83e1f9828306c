/*
 * Converts a budget between its SQLite entity form and the business-layer IBegroting, in both
 * directions. ConvertToBegroting converts the stored currencies first, because the base currency
 * id and the converted list feed both the cost matrix and the base currency of the new object. It
 * then fills the header fields, and only when onlyBaseData is false does ImportFullData add the
 * child data. UpdateBegroting goes the other way: it loads or creates the stored entity and copies
 * fields and child collections onto it through the Update* helpers. Statics and Logger are
 * resolved once from the IoC container and shared by every call.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Data.SQLite.Models;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;

namespace TalviNix.Data.SQLite.Extensions
{
  internal static class ConvertBegrotingExtensions
  {
    /// <summary>
    /// Supplies the current time that UpdateBegroting writes into Datum on every save, instead of
    /// keeping the business object's date.
    /// </summary>
    private static readonly IBStatics Statics = IoC.Resolve<IBStatics>();
    private static readonly ILogger<Begroting> Logger = IoC.ResolveLogger<Begroting>();

    internal static IBegroting ConvertToBegroting(this Begroting begroting, BegrotingDbContext context, string begrotingNaam, bool onlyBaseData)
    {
      // Collects the converted currencies; the same list is later passed to the base currency's
      // ConvertToValuta and to the BXtoKst constructor.
      var lijst = new System.Collections.Generic.List<BValutaDeco>();
      begroting.BegrotingValutas.ToList().ForEach(bv => bv.ConvertToValuta(lijst));

      // Prefers the stored base currency and otherwise takes the first stored currency; First
      // throws InvalidOperationException when there is neither a base currency nor any currency
      // row.
      var bValId = begroting.BasisValuta?.BegrotingValutaId ?? begroting.BegrotingValutas.First().BegrotingValutaId;

      var xtokst = new BXtoKst(bValId, lijst);

      // Twelve cells are filled, Netto and Bruto for each of six cost kinds, and each stored value
      // is cast to double.
      BBedrag bedrag = new BBedrag() { Valuta = bValId, Waarde = (double) begroting.NettoArbeid };
      xtokst[EXto.Netto, EKst.Arbeid] = bedrag;

      bedrag.Waarde = (double) begroting.NettoMateriaal;
      xtokst[EXto.Netto, EKst.Materiaal] = bedrag;

      bedrag.Waarde = (double) begroting.NettoMaterieel;
      xtokst[EXto.Netto, EKst.Materieel] = bedrag;

      bedrag.Waarde = (double) begroting.NettoOnderaanneming;
      xtokst[EXto.Netto, EKst.Onderaanneming] = bedrag;

      bedrag.Waarde = (double) begroting.NettoStaart;
      xtokst[EXto.Netto, EKst.Staart] = bedrag;

      bedrag.Waarde = (double) begroting.NettoTotaal;
      xtokst[EXto.Netto, EKst.Totaal] = bedrag;

      bedrag.Waarde = (double) begroting.BrutoArbeid;
      xtokst[EXto.Bruto, EKst.Arbeid] = bedrag;

      bedrag.Waarde = (double) begroting.BrutoMateriaal;
      xtokst[EXto.Bruto, EKst.Materiaal] = bedrag;

      bedrag.Waarde = (double) begroting.BrutoMaterieel;
      xtokst[EXto.Bruto, EKst.Materieel] = bedrag;

      bedrag.Waarde = (double) begroting.BrutoOnderaanneming;
      xtokst[EXto.Bruto, EKst.Onderaanneming] = bedrag;

      bedrag.Waarde = (double) begroting.BrutoStaart;
      xtokst[EXto.Bruto, EKst.Staart] = bedrag;

      bedrag.Waarde = (double) begroting.BrutoTotaal;
      xtokst[EXto.Bruto, EKst.Totaal] = bedrag;

      // Nullable header columns fall back to 0, and a missing base currency passes null into the
      // constructor.
      var newBegroting = new BBegroting(begrotingNaam, begroting.Type, System.Convert.ToDouble(begroting.TotaalUren), begroting.Datum, xtokst, begroting.BasisValuta?.ConvertToValuta(lijst), new BegrotingMaxIdBepaler())
      {
        _Oms = begroting.Omschrijving,
        _RKOrg = begroting.ReserveKopie,
        _Gebruiker = begroting.Gebruiker,
        _RawVoorblad = begroting.Voorblad,
        _RawInschrijfBiljet = begroting.InschrijfBiljet,
        _ProjectId = begroting.ProjectId ?? 0,
        _Frequentie = begroting.Frequentie ?? 0,
        _InvoegIndicatie = begroting.InvoegIndicatie ?? 0,
        _ActualisatieIndicatie = begroting.ActualisatieIndicatie ?? 0
      };

      // Runs before the onlyBaseData check, so both the light and the full object get it.
      newBegroting._BasisValuta.BerekenKoersFactoren();

      // With onlyBaseData, no meetstaat models, structure, data, sheets, hourly wages or documents
      // are loaded.
      if (onlyBaseData)
        return newBegroting;

      ImportFullData(newBegroting, begroting, context);

      return newBegroting;
    }

    private static void ImportFullData(IBegroting newBegroting, Begroting begroting, BegrotingDbContext context)
    {
      // Loads every MeetstaatOpmaak and Meting row into memory, with no filter by budget.
      var meetstaatModellen = begroting.MeetstaatModellen.ConvertToMeetstaatModellen(context.MeetstaatOpmaken.ToArray(), context.Metingen.ToArray(), newBegroting);
      newBegroting._MeetstaatModelVzl = meetstaatModellen;

      // Runs after _MeetstaatModelVzl is assigned, so the conversion of the rules receives an
      // object that already holds its meetstaat models.
      newBegroting._Stu = begroting.BegrotingsRegels.ConvertToStructuur(newBegroting);

      // Aan het begin van het converteren van de begroting zijn de meetstatenModellen aangemaakt maar zijn de BMetingKoppelingen nog niet gevuld, dit gebeurt nu.
      begroting.MeetstaatGrafischeObjecten.ToList().ForEach(mgo => { newBegroting._Metingen.Koppelingen.Add(mgo.ConvertToMetingKoppeling()); });

      // Rows are split by runtime type: GebruikerGegeven rows go to _Ggv and every other row goes
      // to _Bgv, each added with the flag false.
      begroting.BegrotingGegevens.OfType<GebruikerGegeven>().ToList().ForEach(bg => { newBegroting._Ggv.ToevoegenGebruikersGegeven(bg.ConvertToGebruikersGegeven(), false); });
      begroting.BegrotingGegevens.Where(bg => bg is not GebruikerGegeven).ToList().ForEach(bg => { newBegroting._Bgv.ToevoegenBegrotingsGegeven(bg.ConvertToBegrotingsGegeven(), false); });

      newBegroting._Bbd = begroting.BegrotingBladen.ConvertToBegrotingsBlad(newBegroting);

      // The cast throws InvalidCastException if a converted item is not a BUurloonC.
      begroting.UurloonBedragen.ConvertToUurloonBedragen(newBegroting).ToList().ForEach(ulb => { newBegroting._REl._Uln.ToevoegenUurloon((BUurloonC) ulb); });

      // Documents are queried from the context by BegrotingId rather than read from a navigation
      // property.
      context.BegrotingDocumenten.Where(bd => bd.BegrotingId == begroting.BegrotingId).ToList().ForEach((Models.BegrotingDocument bd) =>
      {
        // Each document gets its own empty temp folder.
        string afolder = BL.BegrotingDocument.GeefLegeTempFolder();
        newBegroting.DocumentToevoegen(bd.ConvertToBegrotingDocument(afolder));
      });
      
				newBegroting._Stu.LeesStructuurRegelFunctie(_ =>
				{
				});
			}

    /// <summary>
    /// Only marks changes on the tracked entity; nothing in this method calls SaveChanges, so the
    /// caller must do that.
    /// </summary>
    internal static void UpdateBegroting(this BegrotingDbContext context, IBegroting blBegroting)
    {
      // Takes the first budget row without any filter, together with the rules' derived-type
      // navigations needed by the update helpers.
      var begroting = context.Begrotingen.Include(b => b.BegrotingsRegels).ThenInclude(e => ((Element) e).Verzamelposten)
                                         .Include(b => b.BegrotingsRegels).ThenInclude(e => ((Element) e).UurloonCumulatieven)
                                         .Include(b => b.BegrotingsRegels).ThenInclude(e => ((Kostenpost) e).Middel)
                                         .Include(b => b.BegrotingsRegels).ThenInclude(e => e.MeetstaatKoppeling).ThenInclude(mk => mk.Meetstaat)
                                         // Every stored resource, also one no cost item uses (left by a removed
                                         // line), which UpdateMiddelen would otherwise add a second time.
                                         .Include(b => b.Middelen)
                                         .FirstOrDefault();

      // When the database is empty, a new entity is added, so each Update* helper starts from
      // empty collections.
      if (begroting == null)
      {
        begroting = new Begroting();
        context.Begrotingen.Add(begroting);
      }

      begroting.ActualisatieIndicatie = blBegroting._ActualisatieIndicatie;
      begroting.Naam = blBegroting._Naam;
      begroting.Versie = blBegroting._Versie;
      begroting.Datum = Statics.GeefHuidigeTijd();
      begroting.Type = blBegroting._Tpe;
      begroting.Valuta = blBegroting._BasisValuta._Aanduiding;
      // A null description is stored as the default text, and a null user at 153 becomes an empty
      // string.
      begroting.Omschrijving = blBegroting._Oms ?? "Nieuwe Begroting";
      begroting.ReserveKopie = blBegroting._RKOrg;
      begroting.TotaalUren = System.Convert.ToDecimal(blBegroting._TotUur);
      begroting.NettoArbeid = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Netto, EKst.Arbeid).Waarde);
      begroting.NettoMateriaal = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Netto, EKst.Materiaal).Waarde);
      begroting.NettoMaterieel = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Netto, EKst.Materieel).Waarde);
      begroting.NettoOnderaanneming = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Netto, EKst.Onderaanneming).Waarde);
      begroting.NettoStaart = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Netto, EKst.Staart).Waarde);
      begroting.NettoTotaal = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Netto, EKst.Totaal).Waarde);
      begroting.BrutoArbeid = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Bruto, EKst.Arbeid).Waarde);
      begroting.BrutoMateriaal = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Bruto, EKst.Materiaal).Waarde);
      begroting.BrutoMaterieel = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Bruto, EKst.Materieel).Waarde);
      begroting.BrutoOnderaanneming = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Bruto, EKst.Onderaanneming).Waarde);
      begroting.BrutoStaart = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Bruto, EKst.Staart).Waarde);
      begroting.BrutoTotaal = System.Convert.ToDecimal(blBegroting.GeefXtoKst(EXto.Bruto, EKst.Totaal).Waarde);
      begroting.Gebruiker = blBegroting._Gebruiker ?? string.Empty;
      begroting.Voorblad = blBegroting._RawVoorblad;
      begroting.InschrijfBiljet = blBegroting._RawInschrijfBiljet;
      begroting.BegrotingBladen.UpdateToBegrotingBladen(blBegroting._Bbd);
      // ExternalId is reset to Guid.Empty on every save.
      begroting.ExternalId = System.Guid.Empty;
      begroting.Frequentie = blBegroting._Frequentie;
      begroting.InvoegIndicatie = blBegroting._InvoegIndicatie;

      begroting.BegrotingGegevens.UpdateGebruikerGegevens(blBegroting._Ggv.Cast<BBegrotingsGegeven>().ToArray());
      begroting.BegrotingGegevens.UpdateBegrotingGegevens(blBegroting._Bgv.Cast<BBegrotingsGegeven>().ToArray());

      begroting.MeetstaatGrafischeObjecten.UpdateMeetstaatGrafischObjectList(blBegroting._Metingen.Koppelingen.ToArray());

      // Currencies must be updated before the lookup below, so that a currency just added can
      // become the base currency.
      begroting.BegrotingValutas.UpdateBegrotingValutas(blBegroting.BegrotingsValuta.Cast<BDocValuta>().ToArray());

      try
      {
        begroting.BasisValuta = begroting.BegrotingValutas.FirstOrDefault(v => v.Valuta == blBegroting._BasisValuta._Aanduiding);
      }
      catch (SqliteException ex) when (ex.SqliteErrorCode == 14)
      {
        Logger.LogError(ex, "SqliteException ErrorCode: 14 when updating begroting.BasisValuta, aanduiding: {Valuta}", blBegroting._BasisValuta._Aanduiding);
        throw;
      }

      begroting.BegrotingValutaId = begroting.BasisValuta?.BegrotingValutaId;

      // OfType passes only the BUurloonB entries and drops every other type in the list.
      begroting.UurloonBedragen.UpdateUurloonBedragen(blBegroting.GeefUurloonBVzl()._Vzl.OfType<BUurloonB>().ToArray());
      begroting.Middelen.UpdateMiddelen(blBegroting._Mid._Lijst);
      try
      {
        // Only meetstaat links not marked _Verwijderd are passed on, and SQLite error 14 is logged
        // and rethrown as above.
        begroting.MeetstaatModellen.UpdateMeetstaatModellen(blBegroting._MeetstaatModelVzl, blBegroting._Meetstaten, blBegroting._MeetstaatKoppelingen.Where(mk => !mk._Verwijderd).ToArray());
      }
      catch (SqliteException ex) when (ex.SqliteErrorCode == 14)
      {
        Logger.LogError(ex, "SqliteException ErrorCode: 14 when updating begroting.MeetstaatModellen");
        throw;
      }

      begroting.BegrotingsRegels.UpdateBegrotingsRegels(blBegroting._Stu);
      // Metingen are derived from the rules just written, so this call has to follow
      // UpdateBegrotingsRegels.
      begroting.Metingen.UpdateMetingen(begroting.BegrotingsRegels);
      begroting.BegrotingDocumenten.UpdateBegrotingsDocumenten(blBegroting.GeefDocumenten().ToList());
      begroting.Middelen.RemoveMiddelen(blBegroting._Mid._Lijst);
    }
  }
}
