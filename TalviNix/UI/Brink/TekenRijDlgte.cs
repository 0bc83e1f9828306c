/*
 * Callback type receiving a BucGrid, a row index and an ETekenRijFase value.
 */
namespace TalviNix.UI.Brink;

public delegate void TekenRijDlgte (BucGrid grid, int rij, ETekenRijFase fase);
