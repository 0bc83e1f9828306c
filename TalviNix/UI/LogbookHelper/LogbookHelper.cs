/*
 * Writes change-tracking entries to a project's logbook, keyed by project name and line number,
 * using a logbook and a client that are resolved from the container when the helper is created.
 * The start, stop, error and list methods write plain text entries. Both AddLog overloads first
 * call CreateContextView, which points the logbook at the active estimate's location and builds a
 * context for the input screens at that line. The property overload turns a change into localized
 * "changed from old to new" text, formatting prices and discounts. ShowLogbook opens the logbook
 * through the active child window.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.UI.Programma;

namespace TalviNix.UI.LogbookHelper;

internal sealed class LogbookHelper : ILogbookHelper
{
    /// <summary>
    /// Both fields are resolved during construction, so the container must already be configured
    /// when a helper is created.
    /// </summary>
    private readonly ILogboek _logboek = IoC.Resolve<ILogboek>();
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();

    public LogbookHelper()
    {
    }

    public void ShowLogbook()
    {
        // Goes through the active child window, so one must be open when this is called.
        _client._ActiefTradRefChild.CmLogboek(true);
    }

    public void AddLogStartActualiseren(string projectNaam, int regelnummer)
    {
        _logboek.Toevoegen(projectNaam, regelnummer, ProjectResources.TRStartActualiseren);
    }

    public void AddLogStopActualiseren(string projectNaam, int regelnummer)
    {
        _logboek.Toevoegen(projectNaam, regelnummer, ProjectResources.TREindeActualiseren);
    }

    public void AddLogError(string projectNaam, int regelnummer)
    {
        // The entry is built only from fixed resource text, so it records that an error happened
        // but not its cause.
        var message = $"{ProjectResources.TRActualiseren}: {ProjectResources.TRKostenpost} {ProjectResources.TRFoutTijdensActualiseren}";
        _logboek.Toevoegen(projectNaam, regelnummer, message);
    }

    public void AddLog(string projectNaam, int regelnummer, string melding)
    {
        // The caller's text is wrapped in double quotes after the same prefix that the error entry
        // uses.
        var message =
            $"{ProjectResources.TRActualiseren}: {ProjectResources.TRKostenpost} \"{melding}\"";
        // Also sets the logbook document as a side effect, before the entry is written.
        var logContext = CreateContextView(regelnummer);
        _logboek.Toevoegen(projectNaam, regelnummer, message, logContext);
    }

    /// <summary>
    /// Only the listed properties are logged; any other property returns without an entry.
    /// </summary>
    public void AddLog(string projectNaam, BBegrotingsRegel.EGegeven prop, int regelNummer, object valueOld,
        object valueNew)
    {
        string propName;
        // Values are logged as they are unless a case below reformats them; N2 formatting follows
        // the current culture.
        object oldVal = valueOld, newVal = valueNew;
        switch (prop)
        {
            case BBegrotingsRegel.EGegeven.LangeTekst:
                propName = ProjectResources.TRLANGTEKST;
                break;
            case BBegrotingsRegel.EGegeven.Omschrijving:
                propName = ProjectResources.TROmschrijving;
                break;
            case BBegrotingsRegel.EGegeven.Leverancier:
                propName = ProjectResources.TRLeveranciernaam;
                break;
            case BBegrotingsRegel.EGegeven.LeverancierArtikelcode:
                propName = ProjectResources.TRArtikelcode;
                break;
            case BBegrotingsRegel.EGegeven.PrijswijzigingsDatum:
                propName = ProjectResources.TRPrijsdatum;
                break;
            case BBegrotingsRegel.EGegeven.Beschikbaarheidsstatus:
                propName = ProjectResources.TRBeschikbaarheidstatus;
                break;
            case BBegrotingsRegel.EGegeven.BrutoPrijs:
            {
                propName = ProjectResources.TRBrutoprijs;
                // Prices are shown with two decimals; Convert.ToDecimal throws if the value cannot
                // be converted.
                oldVal = $"{Convert.ToDecimal(valueOld):N2}";
                newVal = $"{Convert.ToDecimal(valueNew):N2}";
                break;
            }
            case BBegrotingsRegel.EGegeven.Eenheid:
                propName = ProjectResources.TREenheid;
                break;
            case BBegrotingsRegel.EGegeven.Korting:
            {
                propName = ProjectResources.TRKortingpercentage;
                // The discount is stored as a fraction, e.g. 0.15 is shown as 15.00%.
                oldVal = $"{Convert.ToDecimal(valueOld) * 100:N2}%";
                newVal = $"{Convert.ToDecimal(valueNew) * 100:N2}%";
                break;
            }

            case BBegrotingsRegel.EGegeven.NettoPrijs:
            {
                propName = ProjectResources.TRNettoprijs;
                // The net price is formatted like the gross price, e.g. 12.5 becomes 12.50 with
                // the culture's decimal separator.
                oldVal = $"{Convert.ToDecimal(valueOld):N2}";
                newVal = $"{Convert.ToDecimal(valueNew):N2}";
                break;
            }
            case BBegrotingsRegel.EGegeven.Url:
                propName = ProjectResources.TRUrl;
                break;
            case BBegrotingsRegel.EGegeven.KortingsGroep:
                propName = ProjectResources.TRKortingsgroepcode;
                break;
            default:
                return;
        }

        // The parts are joined with single spaces in this order: the property label, the 'changed
        // from' text, the old value, the 'to' text and the new value; a null value appears as
        // empty text.
        var message = $"{propName} {ProjectResources.TRgewijzigd_van} {oldVal} {ProjectResources.TRnaar} {newVal}";
        var logContext = CreateContextView(regelNummer);
        _logboek.Toevoegen(projectNaam, regelNummer, message, logContext);
    }

    private BContext CreateContextView(int regelnummmer)
    {
        // Requires an active child window with an open estimate.
        var document = _client._ActiefTradRefChild._BegrotingUi._BegrotingDb.GeefLocatie();
        // The logbook's document is replaced on each call, so it follows whichever estimate was
        // active for the most recent entry with a context.
        _logboek.Document = document;
        // The context links the entry to the input screens view at the given line.
        var logContext = new BContext(document, EViewKey.Invoerschermen, regelnummmer);
        return logContext;
    }

    public void AddListOfStringLog(string projectNaam, int regelnummer, string aanhef, IEnumerable<string> listOfStrings)
    {
        // An empty list writes no entry; a null list throws.
        if (listOfStrings.Any())
        {
            // Entries are joined with commas, e.g. aanhef "X" with a and b gives "X:  [a, b]".
            var message = aanhef + ":  [" + string.Join(", ", listOfStrings) + "]";
            // The whole list becomes a single entry with no context attached.
            _logboek.Toevoegen(projectNaam, regelnummer, message);
        }
    }
}
