using System.Globalization;
using System.IO.Ports;

namespace TalviNix.BL.Brink;

/// <summary>
/// The terminal of the digitizer tablet: the command in force, the points of the measurement in
/// progress, the running length, and the scale and options shared by all digitizer windows. A
/// press of the puck arrives as a line " x-y" (tablet units, from the serial port or the virtual
/// tablet menu): a press on the menu strip of the tablet picks a command or an action, any other
/// press is a point of the measurement, passed on through <see cref="_DigitDlgte"/>.
/// </summary>
public class BaseTerm
{
    /// <summary>The menu strip of the tablet: two rows of 34 fields from (2900, 159), 150 by 140 units each.</summary>
    private const int c_MenuX = 2900;
    private const int c_MenuY = 159;
    private const int c_MenuBreedte = 150;
    private const int c_MenuHoogte = 140;
    private const int c_MenuKolommen = 34;
    private const int c_MenuRijen = 2;

    /// <summary>
    /// The fields of the menu strip that pick a command or an action, by (row, column); an action
    /// without a command of its own works on the command in force.
    /// </summary>
    private static readonly Dictionary<(int Rij, int Kolom), (EDigitActie Actie, EDigiCommand Command)> s_Menu = new()
    {
        [(0, 0)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.HOOGTEVERSCHIL_METING),
        [(0, 1)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.OPPERVLAKTE_RECHTHOEK),
        [(1, 1)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.OMTREK_RECHTHOEK),
        [(0, 2)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.OPPERVLAKTE_CIRKEL),
        [(1, 2)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.OMTREK_CIRKEL),
        [(0, 3)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.OPPERVLAKTE_HOEK),
        [(1, 3)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.GET_METING_IN_MP),
        [(0, 4)] = (EDigitActie.STATUSBAR_UPDATE, EDigiCommand.GET_METING_IN_MP),
        [(1, 4)] = (EDigitActie.GEOLATEN_INSTELLEN, EDigiCommand.Geen),
        [(0, 5)] = (EDigitActie.REKENACTIE_WIJZIG, EDigiCommand.Geen),
        [(1, 5)] = (EDigitActie.WIJZIG_POSTACTIE, EDigiCommand.Geen),
        [(0, 6)] = (EDigitActie.TERM_INIT, EDigiCommand.SCHAAL),
        [(0, 7)] = (EDigitActie.POINTER_REPLY, EDigiCommand.Geen),
        [(0, 8)] = (EDigitActie.EXTRADOSEAU_MENU_BEVESTIG, EDigiCommand.ENTER),
        [(1, 14)] = (EDigitActie.EXTRADOSEAU_SELECT_ACTIE, EDigiCommand.Geen),
        [(0, 15)] = (EDigitActie.EXTRADOSEAU_SELECTEER_ALLES, EDigiCommand.Geen),
    };

    /// <summary>The serial port of the tablet; null without a tablet.</summary>
    public static SerialPort? _sSP { get; set; }

    /// <summary>
    /// A terminal made while the tablet's port is open reads the tablet's lines from it for as long
    /// as the port stays open; each line is handled on the port reader's own thread, so the
    /// digitizer form sees that its windows need an invoke and hands the focus to the estimate
    /// window before it sends its keys.
    /// </summary>
    public BaseTerm()
    {
        if (_sSP is { IsOpen: true } poort)
        {
            new Thread(() => LeesPoort(poort)) { IsBackground = true, Name = "Digitizer" }.Start();
        }
    }

    /// <summary>True when the tablet is used with a loose (paper) menu.</summary>
    public static bool _sbLosMenu { get; set; }

    /// <summary>Option bits of the tablet (4: beep on a status message, 128: beep on a screen point).</summary>
    public static int _sExtraOpties { get; set; }

    /// <summary>True when the result of a Meter command is completed with OK.</summary>
    public static bool _sComplMetOK { get; set; }

    /// <summary>True when the running measurement was closed.</summary>
    public static bool _sMetingGesloten { get; set; }

    /// <summary>True while the scale is set by measuring in X and Y.</summary>
    public static bool _sSchaalXY { get; set; }

    /// <summary>True while the scale is set from a measured working width.</summary>
    public static bool _sWerkW { get; set; }

    /// <summary>The scale of the drawing in X and Y (1:100 by default).</summary>
    public static double _sXScale { get; set; } = 100;

    public static double _sYScale { get; set; } = 100;

    /// <summary>True when the Y scale follows the X scale.</summary>
    public static bool _sXSchaalGelijk { get; set; } = true;

    public static double _sZoomFactor { get; set; } = 1 / (10d * 100);

    /// <summary>The measuring command in force.</summary>
    public EDigiCommand _Command { get; set; }

    /// <summary>The status text of the terminal.</summary>
    public string _Status { get; set; } = string.Empty;

    /// <summary>The kind of the last input: 1 for a command.</summary>
    public int _Type { get; set; }

    /// <summary>The running length; -1 when no running length is in progress.</summary>
    public double _Lengte { get; set; } = -1;

    /// <summary>The number of points of the measurement in progress.</summary>
    public int _nrPts { get; set; }

    /// <summary>The digitizer form that carries out the actions.</summary>
    public DigitDlgte? _DigitDlgte { get; set; }

    /// <summary>
    /// Handles a line as the tablet sends it (" x-y"), from the tablet's port or made by the virtual
    /// tablet menu.
    /// </summary>
    public void VerwerkVirtualDigitizerMenuItem(string regel)
    {
        if (!LeesPunt(regel, out int x, out int y))
        {
            return;
        }

        int kolom = (x - c_MenuX) / c_MenuBreedte;
        int rij = (y - c_MenuY) / c_MenuHoogte;
        bool inMenu = x >= c_MenuX && y >= c_MenuY && kolom < c_MenuKolommen && rij < c_MenuRijen;
        if (!inMenu)
        {
            _DigitDlgte?.Invoke(EDigitActie.USER_EXIT, this, EventArgs.Empty, _Command, x, y);
            _DigitDlgte?.Invoke(EDigitActie.POINTER_REPLY, this, EventArgs.Empty, _Command, x, y);
            return;
        }

        if (!s_Menu.TryGetValue((rij, kolom), out var keuze))
        {
            return;
        }

        _Type = 1;
        if (keuze.Actie == EDigitActie.STATUSBAR_UPDATE)
        {
            _Command = keuze.Command;
            _nrPts = 0;
            _Lengte = -1;
            _sMetingGesloten = false;
        }
        else if (keuze.Actie == EDigitActie.POINTER_REPLY)
        {
            // "Sltn" is the digitizer form's return: it ends a running length through TERM_SNAP_BN
            // and closes any other measurement.
            _sMetingGesloten = true;
            if (_Command == EDigiCommand.GET_METING_IN_MP)
            {
                keuze.Actie = EDigitActie.TERM_SNAP_BN;
            }
            else
            {
                _nrPts = TalviNix.UI.Brink.BDigitizerForm.c_Sluiten;
            }
        }

        _DigitDlgte?.Invoke(keuze.Actie, this, EventArgs.Empty, keuze.Command == EDigiCommand.Geen ? _Command : keuze.Command, x, y);
    }

    private void LeesPoort(SerialPort poort)
    {
        poort.ReadTimeout = 500;
        while (poort.IsOpen)
        {
            string regel;
            try
            {
                regel = poort.ReadLine();
            }
            catch (TimeoutException)
            {
                continue;
            }
            catch (Exception e) when (e is IOException or InvalidOperationException or ObjectDisposedException)
            {
                return;
            }

            VerwerkVirtualDigitizerMenuItem(regel);
        }
    }

    /// <summary>
    /// Reads " x-y" (the numbers padded with spaces).
    /// </summary>
    private static bool LeesPunt(string regel, out int x, out int y)
    {
        x = y = 0;
        string[] delen = (regel ?? string.Empty).Trim().Split('-');
        return delen.Length == 2
               && int.TryParse(delen[0].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out x)
               && int.TryParse(delen[1].Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out y);
    }
}
