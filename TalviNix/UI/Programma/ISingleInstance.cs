using System;

namespace TalviNix.UI.Programma
{
    /// <summary>
    /// Eén programma per gebruiker: een tweede start geeft zijn opdrachtregel (de te openen
    /// begrotingen) aan het programma dat al loopt en stopt.
    /// </summary>
    public interface ISingleInstance
    {
        /// <summary>
        /// Een tweede start heeft zijn opdrachtregel doorgegeven (op de thread van de vensters).
        /// </summary>
        event EventHandler<NewInstanceEventArgs> NewInstanceDetected;

        /// <summary>
        /// True als dit het eerste programma is (het luistert voortaan naar volgende starts); false
        /// als de argumenten aan het lopende programma gegeven zijn.
        /// </summary>
        bool Attach(string[] args);

        /// <summary>
        /// Luistert niet meer naar volgende starts.
        /// </summary>
        void Detach();

        /// <summary>
        /// Opent de begrotingen van de tweede start en haalt het hoofdvenster naar voren.
        /// </summary>
        void HandleNewInstance(object sender, NewInstanceEventArgs e);
    }
}
