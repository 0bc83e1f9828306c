/*
 * Callback with a grid, a BOpmaakKolom, and column and row indexes; returns a bool.
 */
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    public delegate bool Grid_MaakSpeciaalCelTypeDlgte(BucGrid grid, BOpmaakKolom ok, int kIndex, int rIndex);
}
