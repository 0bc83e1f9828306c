/*
 * Callback returning an int for a given IMeetstaatModel argument.
 */
using TalviNix.BL.Brink;

namespace TalviNix.UI.Brink
{
    public delegate int AantalInDocumentDlgte(IMeetstaatModel model);
}
