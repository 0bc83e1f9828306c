namespace TalviNix.UI;

/// <summary>
/// De registratie van de gebruikersinterface biedt de dialoog met de programma-opties onder deze naam aan; geen enkel deel
/// van het programma vraagt er (nog) iets van, dus er zijn geen leden.
/// </summary>
public interface IOptiesDlgWrapper
{
}
