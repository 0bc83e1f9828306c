/*
 * Callback receiving one short value named sneltoets; it returns nothing.
 */
namespace TalviNix.UI.Brink
{
    public delegate void CtrlToetsCijferDlgte(short sneltoets);
}
