/*
 * Holds the status text from the JSON reply to a refused activation request.
 */
namespace TalviNix.UI.Licentie
{
    public class GeweigerdeActivering
    {
        public string Status;
    }
}
