/*
 * Callback receiving a single table row index as an int.
 */
namespace TalviNix.UI.Brink
{
    public delegate void BRijToegevoegdDoorPlakkenDlgte(int tabelRijIndex);
}
