/*
 * Event data that carries one StatusItem, set in the constructor and exposed read-only through
 * Status.
 */
using System;
using TalviNix.Configuratiebeheer.Structures;

namespace TalviNix.Configuratiebeheer.BL
{
    public class IxtavoStatusEventArgs : EventArgs
    {
        private StatusItem _Status;
        public IxtavoStatusEventArgs(StatusItem status)
        {
            _Status = status;
        }

        public StatusItem Status
        {
            get { return _Status; }
        }
    }
}
