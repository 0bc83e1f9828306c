namespace TalviNix.BL.Brink;

/// <summary>
/// What the digitizer terminal asks the digitizer form to do.
/// </summary>
public enum EDigitActie
{
    EXTRADOSEAU_MENU_BEVESTIG,
    EXTRADOSEAU_SELECTEER_ALLES,
    EXTRADOSEAU_SELECT_ACTIE,
    GEOLATEN_INSTELLEN,
    GEOLATEN_SCHERM_X,
    GET_STATUSBAR,
    POINTER_REPLY,
    REKENACTIE_WIJZIG,
    STATUSBAR_UPDATE,
    TERM_INIT,
    TERM_RESET_SCH,
    TERM_SNAP_BN,
    UI_UPDATE_INFO,
    USER_EXIT,
    WIJZIG_POSTACTIE
}
