/*
 * Callback handed a single BMeetstaat; it returns no result.
 */
using TalviNix.BL.Brink;

namespace TalviNix.UI.Beheer
{
    public delegate void VerversMeetstaatDlgte(BMeetstaat meetstaat);
}
