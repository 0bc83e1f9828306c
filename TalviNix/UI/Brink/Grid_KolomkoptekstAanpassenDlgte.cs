/*
 * The ref parameter lets the handler replace the column header text in place.
 */
namespace TalviNix.UI.Brink
{
    public delegate void Grid_KolomkoptekstAanpassenDlgte(ref string kolomkoptekst);
}
