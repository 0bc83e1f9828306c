/*
 * Holds the JWT string from the JSON reply to a granted activation request.
 */
namespace TalviNix.UI.Licentie
{
    public class ToegekendeActivering
    {
        public string Token;
    }
}
