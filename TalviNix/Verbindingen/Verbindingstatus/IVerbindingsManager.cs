/*
 * Contract for recording and listing whether each configured connection is active.
 */
using System.Collections.Generic;

namespace TalviNix.Verbindingen.Verbindingstatus;

public interface IVerbindingsManager
{
    void UpdateStatus(string key, bool newStatus);
    IEnumerable<VerbindingStatus> GeefVerbindingen();
}
