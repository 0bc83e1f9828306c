/*
 * Returns the FarPoint cell type to use for a BOpmaakKolom.
 */
using FarPoint.Win.Spread.CellType;
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    public delegate ICellType Grid_GeefSpeciaalCelTypeDlgte( BOpmaakKolom ok);
}
