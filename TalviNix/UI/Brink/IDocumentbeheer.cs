using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
    /// <summary>
    /// Biedt diensten aan voor het toevoegen of een hyperlink of foto 
    /// aan een document.
    /// </summary>
    public interface IDocumentBeheer
    {
        /// <summary>
        /// Must be set to the index of the document before calling DocumentVerwijderen, because
        /// that call works on this index.
        /// </summary>
        int _Index { get; set; }

        /// <summary>
        /// Geef het huidige aantal documenten van de begroting.
        /// </summary>
        /// <returns>Het aantal foto's of hyperlinks.</returns>
        int AantalDocumenten();

        /// <summary>
        /// Vraag de locatie (pad en/of bestandsnaam) van het document.
        /// </summary>
        /// <returns> De padnaam van het document.</returns>
        string GeefDocumentBestand();

        /// <summary>
        /// Vraag de locatie (pad en/of bestandsnaam) van het document.
        /// </summary>
        /// <param name="url">De Url van het document.
        /// Was eerst een AA, maar is gewijzigd naar string nav STU 1419.</param>
        /// <param name="nieuw">Wat het document een nieuw document of een bestaande.
        /// Was eerst een AA, maar is gewijzigd naar string nav STU 1419.</param>
        /// <returns>De padnaam van het document.</returns>
        string GeefDocumentBestand(string url, bool nieuw);

        /// <summary>
        /// Vraag de korte naam van het document.
        /// </summary>
        /// <returns> De naam van het document.</returns>
        string GeefDocumentNaam();

        /// <summary>
        /// Vraag de korte naam van het document.
        /// </summary>
        /// <param name="url">De Url van het document.
        /// Was eerst een AA, maar is gewijzigd naar string nav STU 1419.</param>
        /// <param name="nieuw">Wat het document een nieuw document of een bestaande.
        /// Was eerst een AA, maar is gewijzigd naar string nav STU 1419.</param>
        /// <returns>De naam van het document.</returns>
        string GeefDocumentNaam(string url, bool nieuw);

        /// <summary>
        /// Geef aan of het document een hyperlink of foto is.
        /// </summary>
        /// <returns>"HYPERLINK" of "FOTO".</returns>
        string GeefDocumentType();

        /// <summary>
        /// Activeerd dialog voor het selecteren nieuwe hyperlink of foto en 
        /// voegt dit toe aan de begroting.
        /// </summary>
        /// <param name="ownerForm"> </param>
        void DocumentToevoegen(IWin32Window ownerForm);

        /// <summary>
        /// Het huidige document op diens index wordt verwijderd vanuit de begroting.
        /// </summary>
        /// <remarks>
        /// De waarde van '_Index' wordt van buiten geïnitialisserd.
        /// </remarks>
        void DocumentVerwijderen();
    }
}
