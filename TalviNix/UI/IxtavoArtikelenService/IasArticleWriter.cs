/*
 * Writes supplier article data from the IB article service into the active begroting, either by
 * updating existing resource rows or by adding a new row. UpdateIBArticles matches incoming
 * article rules to the begroting's resources by IB code and keeps only rows whose stored price
 * date is older. For each kept row, the typed ModifyProperty overloads compare the stored and
 * incoming values, log any difference, set a shared modified flag and write the chosen value into
 * the table. Afterwards the begroting is recalculated and the changed grid rows are redrawn. A
 * failure on one article is logged and the run moves on to the next.
 */
using System.Net;
using TalviNix.BL;
using TalviNix.Business.Models;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Begroting;
using TalviNix.UI.IBActualisation;
using TalviNix.UI.LogbookHelper;
using LanraVan;
using Ixtavo.IBArtikelenService.Business;
using Ixtavo.IBArtikelenService.Business.IBActualisator;
using Ixtavo.IBArtikelenService.Business.IBArtikelImporter;
using Ixtavo.IBArtikelenService.Business.Models;
using Ixtavo.IBArtikelenService.Interfaces;
using Microsoft.Extensions.Logging;

namespace TalviNix.UI.IxtavoArtikelenService;

internal sealed class IasArticleWriter : IIBArtikelWriter
{
    /// <summary>
    /// The helpers are resolved from the IoC container when the writer is constructed, so they must
    /// be registered before an instance is created.
    /// </summary>
    private readonly ILogbookHelper _logboekHelper = IoC.Resolve<ILogbookHelper>();
    private readonly IActiefBegrotingMiddelen _actiefBegrotingMiddelen = IoC.Resolve<IActiefBegrotingMiddelen>();
    private readonly ILogger<IasArticleWriter> _logger = IoC.Resolve<ILogger<IasArticleWriter>>();
    private readonly IBegrotingHelper _begrotingHelper = IoC.Resolve<IBegrotingHelper>();

    /// <summary>
    /// Raised once per processed row in UpdateIBArticles so a caller can advance a progress bar.
    /// </summary>
    public event EventHandler<IBPerformStepEventArgs>? StepProgressBar;

    /// <summary>
    /// Turns an HTTP status of a failed article into the Dutch reason text for the logbook; any
    /// status other than Forbidden or NotFound is reported as an internal error.
    /// </summary>
    private static string ErrorCodeAsText(HttpStatusCode statusCode)
    {
        return statusCode switch
        {
            HttpStatusCode.Forbidden => "Geen toegang",
            HttpStatusCode.NotFound => "Niet gevonden",
            _ => "Interne fout"
        };
    }

    /// <summary>
    /// Returns a success response carrying the number of rows that actually changed, or a failed
    /// response if any row threw while being written.
    /// </summary>
    public IBActualisatorResponse UpdateIBArticles(
        IEnumerable<Begrotingsregel> begrotingsregels,
        IEnumerable<IBResponse<IBData>> failedArticles
    )
    {
        List<Begrotingsregel> editableData = begrotingsregels.ToList();
        // Only resources that pass IsIxtavoMiddel are joined, so resources without an IB code, GLN
        // or price date are never touched.
        IEnumerable<BMiddel> middelen = _actiefBegrotingMiddelen
            .GeefMiddelen()
            .Where(m => IsIxtavoMiddel(m));
        // An inner join on IB code, so an incoming rule with no matching resource is dropped and
        // one code used by several resources yields one entry per resource. Status 4 rules are
        // skipped here and only listed in the logbook. Sorting by row number makes the first and
        // last entries the start and stop rows for the log.
        List<(Begrotingsregel IbData, IKostenpost Kostenpost, int RijNummer)> allData = _actiefBegrotingMiddelen
            .GeefKostenpostenMetRijNummer(middelen: middelen)
            .Join(
                editableData,
                kp => kp.Kostenpost._Middel._IBCode,
                ib => ib.IbCode,
                (kp, ib) => new { kp.Kostenpost, IbData = ib, kp.RijNummer }
            )
            .Where(data => data.IbData.AvailabilityStatus != 4)
            .Where(data => HasModifiedData(data.Kostenpost._Middel, data.IbData))
            .OrderBy(all => all.RijNummer)
            .Select(all => (all.IbData, all.Kostenpost, all.RijNummer))
            .ToList();

        // With nothing to update the method returns before any logging, so failedArticles are not
        // written to the logbook in that case.
        if (!allData.Any())
        {
            return IBActualisatorResponse.CreateSucceededResponse(0);
        }

        _logboekHelper.AddLogStartActualiseren(_begrotingHelper.Begroting?._Naam ?? string.Empty, allData.First().RijNummer);
        // Built from the unfiltered input, so it lists every status 4 IB code, matched or not.
        IEnumerable<string> vervallenIbCodes = begrotingsregels.Where(data => data.AvailabilityStatus == 4).Select(x => x.IbCode);
        _logboekHelper.AddListOfStringLog(_begrotingHelper.Begroting?._Naam ?? string.Empty, 0, "De volgende Ib codes zijn Vervallen", vervallenIbCodes);
        foreach (IBResponse<IBData> item in failedArticles)
        {
            _logger.LogInformation(
                $"IB.nl acualisation of ibcode {item.Data.Article.IbCode} failed with statuscode {item.StatusCode}"
            );
            _logboekHelper.AddLog(
                _begrotingHelper.Begroting._Naam,
                0,
                $"Ib code {item.Data.Article.IbCode} is niet beschikbaar. Reden {ErrorCodeAsText(item.StatusCode)}"
            );
        }

        IBegroting? begroting = _begrotingHelper.Begroting;
        // Read once before the loop; when true, the edits are grouped after the loop.
        bool? groupOrder = begroting?.GroepeerOpdrachten();
        BBegrotingTabel? tabel = _begrotingHelper.Tabel;
        // Declared outside the loop so the catch block can log the row that was being processed.
        int tabelRijNr = -1;  //nr van middelenregel in begroting
        bool modified = false;
        int modifiedCount = 0;
        int current = 1;
        bool hasFailedValue = false;

        foreach (var data in allData)
        {
            Begrotingsregel ibData = data.IbData;
            try
            {
                modified = false;
                BMiddel middelData = data.Kostenpost._Middel;
                // in middeleninvoer 1ste regel = 0
                tabelRijNr = data.RijNummer;
                
                // Total is the count of all incoming begrotingsregels, not of the filtered rows in
                // allData.
                StepProgressBar?.Invoke(
                    this,
                    new IBPerformStepEventArgs
                    {
                        Current = current++,
                        Total = editableData.Count,
                        IsTheLastProcess = true
                    }
                );
        
                _logboekHelper.AddLog(_begrotingHelper.Begroting?._Naam ?? string.Empty, GeefRegelNummer(tabelRijNr), $"{middelData._Oms}");

                // The availability status is written for every row, including status 5 rows.
                ModifyProperty(BBegrotingsRegel.EGegeven.Beschikbaarheidsstatus, middelData._BeschikbaarheidsStatus, ibData.AvailabilityStatus, tabelRijNr, tabel,
                    ref modified);
                // For status 5 only the availability status is updated; all other article fields
                // keep their stored values.
                if (ibData.AvailabilityStatus != 5)
                {
                    ModifyProperty(BBegrotingsRegel.EGegeven.Omschrijving, middelData._Oms, ibData.Description, tabelRijNr, tabel, ref modified);
                    ModifyProperty(BBegrotingsRegel.EGegeven.EanCde, middelData._GtinArtCde, ibData.EanCode, tabelRijNr, tabel, ref modified);
                    ModifyProperty(BBegrotingsRegel.EGegeven.Leverancier, middelData._LevNaam, ibData.SupplierName, tabelRijNr, tabel, ref modified);
                    ModifyProperty(BBegrotingsRegel.EGegeven.LeverancierArtikelcode, middelData._LevArtCode, ibData.SupplierArticleCode, tabelRijNr, tabel, ref modified);
                    ModifyProperty(BBegrotingsRegel.EGegeven.PrijswijzigingsDatum, middelData._LevArtPrijsDatum, ibData.SupplierArticleLastUpdate, tabelRijNr, tabel,
                        ref modified);
                    ModifyProperty(BBegrotingsRegel.EGegeven.KortingsGroep, middelData._Krtgrpcde, ibData.SupplierDiscountGroup, tabelRijNr, tabel, ref modified);
                    ModifyProperty(BBegrotingsRegel.EGegeven.Eenheid, middelData._Enh, ibData.UnitName, tabelRijNr, tabel, ref modified);
                    ModifyProperty(BBegrotingsRegel.EGegeven.BrutoPrijs, middelData._LevBrutoMateriaalPrijs, ibData.GrossPrice, tabelRijNr, tabel,
                        ref modified);
                    // Discount and net price are only written when the article supplies a net
                    // price; otherwise the stored values stay as they are.
                    if (ibData.HasNetPrice)
                    {
                        ModifyProperty(BBegrotingsRegel.EGegeven.Korting, middelData._LevKortingPercentage, ibData.DiscountPercentageFactor, tabelRijNr,
                            tabel, ref modified);
                        ModifyProperty(BBegrotingsRegel.EGegeven.NettoPrijs, middelData._PrsMta, ibData.NetPrice, tabelRijNr, tabel, ref modified);
                    }

                    ModifyProperty(BBegrotingsRegel.EGegeven.Url, middelData._Url, ibData.InformationUrl, tabelRijNr, tabel, ref modified);
                }

                // modified is reset at the top of each iteration and set by any ModifyProperty
                // call, so modifiedCount counts rows rather than fields.
                if (modified)
                {
                    modifiedCount++;
                }
            }
            catch (Exception ex)
            {
                _logboekHelper.AddLogError(_begrotingHelper.Begroting?._Naam ?? string.Empty, GeefRegelNummer(tabelRijNr));
                _logger.LogError(ex, "IB Artikel {IbCode} kon niet worden geschreven naar begroting", ibData.IbCode);
                hasFailedValue = true;
            }
        }

        // Groups the table edits of this run under one labelled operation, using the table's view
        // or the general view when there is no table.
        if (groupOrder.HasValue && groupOrder.Value)
        {
            EViewKey viewKey = tabel?._ViewNr ?? EViewKey.Algemeen;
            begroting?.GroepeerOpdrachten(viewKey, ProjectResources.TRIxtavo_artikelen_Actualiseren);
        }

        _logboekHelper.AddLogStopActualiseren(_begrotingHelper.Begroting?._Naam ?? string.Empty, allData.Last().RijNummer);
        // Recalculation and redraw run once after all rows, even when some rows failed.
        _begrotingHelper.Begroting?.Rekenen(ERekendiepte.Alles);
        _begrotingHelper.Grid?.TekenGewijzigdeRijen();

        if (!hasFailedValue)
        {
            return IBActualisatorResponse.CreateSucceededResponse(modifiedCount);
        }

        return IBActualisatorResponse.CreateFailedResponse("Één of meerdere artikelen zijn niet bijgewerkt!");
    }

    /// <summary>
    /// Core comparison used by every typed overload: a null new value keeps the current value, and
    /// a differing value is logged with old and new and marks the row modified. The returned value
    /// is written back even when unchanged, so each call rewrites its field.
    /// </summary>
    private T ModifyProperty<T>(BBegrotingsRegel.EGegeven prop, int tabelRijNummer, T currentValue, T newValue, ref bool modified)
    {
        if (newValue != null)
        {
            if (!newValue.Equals(currentValue))
            {
                _logboekHelper.AddLog(_begrotingHelper.Begroting?._Naam ?? string.Empty, prop, GeefRegelNummer(tabelRijNummer), currentValue, newValue);
                modified = true;
            }

            currentValue = newValue;
        }

        return currentValue;
    }
    
    private static int  GeefRegelNummer(int tabelRijNr)
    {
        return tabelRijNr + 1;
    }

    /// <summary>
    /// Creates a new begroting row rather than updating one: MaakNieuweRegel is on and time norms
    /// are not written. The row is queued with RegelToevoegen and only written by SchrijfRegels.
    /// Any exception is logged and reported as false.
    /// </summary>
    public bool AddIBArticle(Begrotingsregel data)
    {
        try
        {
            var externeGegevensVerwerker = new IxtavoExterneGegevensVerwerker
            {
                SchrijfTijdnormen = false,
                MaakNieuweRegel = true
            };


            var mockData = new List<IxtavoExternGegeven>
            {
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.ExternId, data.IbCode),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Omschrijving, data.Description),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.EanCde, data.EanCode),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.LeverancierGLN, data.SupplierGLN),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Leverancier, data.SupplierName),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.LeverancierArtikelcode, data.SupplierArticleCode),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.KortingsGroep, data.SupplierDiscountGroup),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.CclCde, data.CalculationArticleCode),
                new IxtavoExternDatumGegeven(BBegrotingsRegel.EGegeven.PrijswijzigingsDatum, data.SupplierArticleLastUpdate),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Eenheid, data.UnitName),
                new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.Hoeveelheid, data.Quantity),
                new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.BrutoPrijs, data.GrossPrice),
                new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.Korting, data.DiscountPercentageFactor),
                new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.NettoPrijs, data.NetPrice),
                new IxtavoExternGetalGegeven(BBegrotingsRegel.EGegeven.Beschikbaarheidsstatus, data.AvailabilityStatus),
                new IxtavoExternStringGegeven(BBegrotingsRegel.EGegeven.Url, data.InformationUrl)
            };
    
            externeGegevensVerwerker.RegelToevoegen(mockData);
            externeGegevensVerwerker.SchrijfRegels();

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "IB Artikel {IbCode} kon niet worden geschreven naar begroting", data.IbCode);
            return false;
        }
    }

    /// <summary>
    /// A resource qualifies only when it is not blocked (status 0), has a supplier GLN, has a price
    /// date and has an IB code.
    /// </summary>
    internal static bool IsIxtavoMiddel(BMiddel middel)
    {
        return middel._BlokkeerStatus == 0 && !string.IsNullOrEmpty(middel._LevGlnCode) &&
               middel._LevArtPrijsDatum.HasValue && !string.IsNullOrEmpty(middel._IBCode);
    }
    
    /// <summary>
    /// A row counts as outdated when it has no price date or its date is strictly earlier than the
    /// supplier's last update; equal dates leave the row as it is.
    /// </summary>
    internal static bool HasModifiedData(BMiddel middel, Begrotingsregel ibData)
    {
        return middel._LevArtPrijsDatum == null || middel._LevArtPrijsDatum < ibData.SupplierArticleLastUpdate;
    }
    
    /// <summary>
    /// Boxed doubles are compared with Equals, so any difference, however small, counts as a
    /// change.
    /// </summary>
    private void ModifyProperty(BBegrotingsRegel.EGegeven eb, double oudeWaarde, double nieuweWaarde, int tabelRijNr, BBegrotingTabel? tabel, ref bool modified)
    {
        tabel?.VeldDouble((int)eb, tabelRijNr, ModifyProperty(eb, tabelRijNr, oudeWaarde, nieuweWaarde, ref modified));
    }

    private void ModifyProperty(
        BBegrotingsRegel.EGegeven eb,
        int oudeWaarde,
        int nieuweWaarde,
        int tabelRijNr,
        BBegrotingTabel? tabel,
        ref bool modified
    )
    {
        // Status values are compared and logged as AvailabilityStatus so the log shows enum
        // values, then converted back to int for the table.
        tabel?.VeldInteger((int)eb, tabelRijNr, (int)ModifyProperty(eb, tabelRijNr, (AvailabilityStatus)oudeWaarde, (AvailabilityStatus)nieuweWaarde, ref modified));
    }

    private void ModifyProperty(BBegrotingsRegel.EGegeven eb, string? oudeWaarde, string? nieuweWaarde, int tabelRijNr, BBegrotingTabel? tabel, ref bool modified)
    {
        tabel?.VeldString((int)eb, tabelRijNr, ModifyProperty(eb, tabelRijNr, oudeWaarde, nieuweWaarde, ref modified));
    }

    private void ModifyProperty(BBegrotingsRegel.EGegeven eb, DateTime? oudeWaarde, DateTime nieuweWaarde, int tabelRijNr, BBegrotingTabel? tabel, ref bool modified)
    {
        // A missing stored date is compared as DateTime.MinValue, so any real incoming date counts
        // as a change; the incoming value is never null, so it is always written.
        tabel?.VeldDatum((int)eb, tabelRijNr, ModifyProperty(eb, tabelRijNr, oudeWaarde ?? DateTime.MinValue, nieuweWaarde, ref modified));
    }
}
