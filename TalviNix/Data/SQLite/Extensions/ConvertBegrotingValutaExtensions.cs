/*
 * Keeps a keyed collection of stored currency rows in line with the business-layer currencies,
 * matched on the currency designation. Rows whose designation no longer appears are removed first.
 * Each business currency then reuses its row or gets a new one, which is added before its fields
 * are copied over.
 */
using TalviNix.BL.Brink;
using TalviNix.Data.SQLite.Models;
using static TalviNix.Data.SQLite.Models.Begroting;

namespace TalviNix.Data.SQLite.Extensions;

internal static class ConvertBegrotingValutaExtensions
{
  internal static void UpdateBegrotingValutas(this BegrotingValutaCollection begrotingValutas, ICollection<BDocValuta> blValutas)
  {
    IEnumerable<string> keysToRemove = begrotingValutas.FindMissingKeys(
      blValutas, 
      bl => bl._Aanduiding, 
      ef => ef.Valuta);
    keysToRemove.ForEach(key => begrotingValutas.Remove(key));

    foreach (var blValuta in blValutas)
    {
      if (!begrotingValutas.TryGetValue(blValuta._Aanduiding, out BegrotingValuta? begrotingValuta))
      {
        begrotingValuta = new BegrotingValuta {Valuta = blValuta._Aanduiding };
        begrotingValutas.Add(begrotingValuta);
      }
      begrotingValuta.UpdateBegrotingValuta(blValuta);
    }
  }

  private static void UpdateBegrotingValuta(this BegrotingValuta begrotingValuta, BDocValuta valuta)
  {
    // The stored id is overwritten from the business currency on every update, including for rows
    // that already existed.
    begrotingValuta.BegrotingValutaId = valuta._VltId;
    begrotingValuta.Valuta = valuta._Aanduiding;
    begrotingValuta.Datum = valuta._Datum;
    begrotingValuta.Omschrijving = valuta._Omschrijving;
    begrotingValuta.Koers = Convert.ToDecimal(valuta._Koers);
    begrotingValuta.Teken = valuta._Teken;
  }
}
