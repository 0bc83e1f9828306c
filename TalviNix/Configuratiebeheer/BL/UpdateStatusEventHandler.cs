/*
 * Signature for handlers that receive status updates as IxtavoStatusEventArgs.
 */
namespace TalviNix.Configuratiebeheer.BL
{
    public delegate void UpdateStatusEventHandler(object sender, IxtavoStatusEventArgs e);
}
