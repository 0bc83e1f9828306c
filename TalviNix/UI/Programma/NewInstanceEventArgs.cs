using System;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// De opdrachtregel van een tweede start.
    /// </summary>
    public class NewInstanceEventArgs : EventArgs
    {
        public NewInstanceEventArgs(string[] args)
        {
            Args = args ?? Array.Empty<string>();
        }

        public string[] Args { get; }
    }
}
