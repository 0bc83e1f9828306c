/*
 * Event payload that carries one imported data string to save-event subscribers.
 */
using System;

namespace Ixtavo.IBArtikelenService.Models
{
    public class SaveImportedDataEventArgs : EventArgs
    {
        public string Data { get; set; }
    }
}
