/*
 * Flags enum for progress buttons: None (0) shows none, Cancel is bit 1.
 */
using System;

namespace TalviNix.Configuratiebeheer.UI
{
    [Flags]
    public enum ProgressButtons
    {
        None = 0,
        Cancel = 1
    }
}
