namespace TalviNix.BL;

/// <summary>
/// Called when an hourly wage of an estimate was added, changed or removed.
/// </summary>
public delegate void BUurloonGewijzigdDlgte(BUurloonBVzl.EUurloonGewijzigd type, string ulnCde);
