/*
 * Callback that receives a BucBeheerBestanden instance and returns nothing.
 */
namespace TalviNix.UI.Brink
{
    public delegate void Extra_LVI_IconsDlgte(BucBeheerBestanden beheerBestanden);
}
