/*
 * Declares logging operations keyed by project name and row number, plus ShowLogbook.
 */
using System.Collections.Generic;

using TalviNix.BL;

namespace TalviNix.UI.LogbookHelper
{
  public interface ILogbookHelper
  {
    void ShowLogbook ();

    void AddLogStartActualiseren (string projectNaam, int regelNummer);

    void AddLogStopActualiseren (string projectNaam, int regelNummer);

    void AddLogError (string projectNaam, int regelnummer);

    void AddLog (string projectNaam, int regelnummer, string melding);

    /// <summary>
    /// Takes a heading plus a sequence of strings in one call.
    /// </summary>
    void AddListOfStringLog (string projectNaam, int regelnummer, string aanhef, IEnumerable<string> listOfStrings);

    /// <summary>
    /// Old and new values are typed object, so one overload fits fields of any type; value types
    /// get boxed.
    /// </summary>
    void AddLog (string projectNaam, BBegrotingsRegel.EGegeven prop, int regelNummer, object valueOld, object valueNew);


  }
}
