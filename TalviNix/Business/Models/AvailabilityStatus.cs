namespace TalviNix.Business.Models;

/// <summary>
/// Availability of a supplier article (the line's Beschikbaarheidsstatus), as the IB article
/// portal reports it: 4 for an expired article, 5 when only its status is known (the rest of the
/// article data is then left as it was). Other numbers are shown as their number.
/// </summary>
public enum AvailabilityStatus
{
    Vervallen = 4,
    AlleenStatus = 5
}
