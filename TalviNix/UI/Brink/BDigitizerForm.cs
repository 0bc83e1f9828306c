/*
 * Runs a digitizer window where the user measures lengths, running lengths, counts, volumes, and
 * the areas and perimeters of rectangles, circles and polygons. Points come from mouse clicks on
 * the BucDigitizer panel, or in tablet (Geolat) mode from coordinates pushed in through DigitFunc
 * and _Point. Toolbar and menu clicks arrive in MainFrameBarManager_ToolClick, whose handlers
 * check TestSchermMode, call Reset, set BaseTerm._Command and refresh the status. Every point then
 * goes through DigitControl_Click, which uses BaseTerm._nrPts as a per-shape state counter, builds
 * graphic objects on the panel and posts results through m_DigitClntDlgte. Volume results wait for
 * a height that BDigitHoogteDlg sends back through OnDigitThreadTransport.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using TalviNix.BL.Brink;
using TalviNix.BL.Brink.Extensions;
using TalviNix.Configuratie.Interfaces;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.LicenseModule;
using TalviNix.UI.Programma;
using Infragistics.Win.UltraWinToolbars;
using Microsoft.Extensions.Logging;
using static TalviNix.Interfaces.Extensions.LoggerExtensions;
using static TalviNix.Interfaces.Extensions.TelemetryClientExtensions;
using static TalviNix.UI.Extensions.WinformsExtensions;

namespace TalviNix.UI.Brink
{
  using Resources = TalviNix.UI.ProjectResources;

  /// <summary>
  /// Relies on members of BForm such as _client, _lanraVan, BewaarFormLocatie and
  /// InstellenFormLocatie. Most of its state lives in m_BaseTerm (command, point count, running
  /// length, status text) and in static BaseTerm settings (scales, option bits, closed flag), which
  /// the handlers below read and write.
  /// </summary>
  public class BDigitizerForm : BForm
  {
#region Fields
    /// <summary>
    /// Taken from the help provider wrapper resolved in the constructor.
    /// BDigitizerForm_HelpRequested switches its navigator between Topic and KeywordIndex on each
    /// request.
    /// </summary>
    private readonly HelpProvider m_HelpProvider;

    /// <summary>
    /// Tool keys of the toolbar manager. InitializeComponent creates the tools under these keys,
    /// MainFrameBarManager_ToolClick switches on them, and OnLoad uses four of them to decide which
    /// tools stay enabled without the digitizer module.
    /// </summary>
    const string MENU_BESTAND = "MenuBestand";
    const string MENU_HELP = "MenuHelp";
    const string BESTAND_NIEUW = "BestandNieuw";
    const string BESTAND_OPSLAAN = "BestandOpslaan";
    const string BESTAND_AFDRUKKEN = "BestandAfdrukken";
    const string BESTAND_SLUITEN = "BestandSluiten";
    const string METEN_LENGTE = "MetenLengte";
    const string METEN_CUMLENGTE = "MetenCumLengte";
    const string METEN_AANTAL = "MetenAantal";
    const string METEN_INHOUD = "MetenInhoud";
    const string METEN_OPPRECHTHOEK = "MetenOppRechthoek";
    const string METEN_OPPCIRKEL = "MetenOppCirkel";
    const string METEN_OPPVEELHOEK = "MetenOppVeelhoek";
    const string METEN_OMTREKRECHTHOEK = "MetenOmtrekRechthoek";
    const string METEN_OMTREKCIRKEL = "MetenOmtrekCirkel";
    const string METEN_SLUITEN = "MetenSluiten";
    const string METEN_RETURN = "MetenReturn";
    const string INSTELLINGEN_SCHAAL = "InstellingenSchaal";
    const string INSTELLINGEN_ALGEMEEN = "InstellingenAlgemeen";
    const string HELP_HELP = "HelpHelp";

    /// <summary>
    /// Panel indexes for StatusBarMsg. They are internal so that other classes in the assembly can
    /// address the same panels.
    /// </summary>
    internal const int c_StbMeldingCoordinaat1 = 0;
    internal const int c_StbMeldingCoordinaat2 = 1;
    internal const int c_StbMeldingZoomfaktor = 2;
    internal const int c_StbMeldingFormCoordinaat = 3;
    internal const int c_StbMeldingAlgemeen = 5;

    /// <summary>
    /// Sentinel point count meaning "close the current measurement". It is far above any real
    /// number of clicked points.
    /// </summary>
    public const int c_Sluiten = 9999;

    /// <summary>
    /// The fixed value 6 sets both the ActieveRij and OpenMeetstaat bits, so both of those checks
    /// return true.
    /// </summary>
    private static readonly EMetingDisplay s_MetingDisplay = EMetingDisplay.OpenMeetstaatVegen;

    /// <summary>
    /// Flags enum. OpenMeetstaatVegen (6) is the combination of ActieveRij (2) and OpenMeetstaat
    /// (4), not a separate bit.
    /// </summary>
    [Flags]
    public enum EMetingDisplay
    {
      Geen = 0,
      ActieveCel = 1,
      ActieveRij = 2,
      OpenMeetstaat      = 4,
      OpenMeetstaatVegen = 6
    }

    /// <summary>
    /// Primary result of the last finished shape: an area, perimeter or length, depending on the
    /// command. DigitResultaten sets it, and the circle, rectangle and polygon branches post it.
    /// </summary>
    private double m_DigitResult;
    /// <summary>
    /// Complement value of the last result, for example the perimeter when the area was posted.
    /// Exposed through _DigitResultComp.
    /// </summary>
    private double m_DigitResultComp;
    /// <summary>
    /// Cleared at the start of every accepted click in DigitControl_Click, so it only refers to the
    /// shape finished by the latest click.
    /// </summary>
    private BGrafischObject m_DigitMetingComp;

    /// <summary>
    /// Callbacks injected by the host through the properties at the end of the class. The transport
    /// and focus delegates are checked for null before use. The client delegate is invoked directly
    /// by ShowStatus and by every posting path, so it must be assigned through _DigitClntDlgte
    /// before any of these run.
    /// </summary>
    private BDigitThreadTransportDlgte m_DigitThreadTransportDlgte;
    private BucDigitizerFocusDlgte m_BucDigitizerFocusDlgte;
    private DigitClntDlgte m_DigitClntDlgte;

		/// <summary>
		/// Bound to OnDigitObject in the constructor and exposed read-only, so other code can pass
		/// graphic-object actions on to the panel.
		/// </summary>
		private readonly BucDigitObjectDlgte m_BucDigitObjectDlgte;
    /// <summary>
    /// Created only when the digitizer module is licensed; otherwise it stays null.
    /// </summary>
    private readonly BaseTerm m_BaseTerm;

    /// <summary>
    /// Loaded from the settings in LeesInstellingen. DigitFunc cycles these values, and every
    /// posted BDigiEventArgs carries them unless a branch overrides them.
    /// </summary>
    private ERekenActie m_RekenActie;
    private EPostActie m_PostActie;

    /// <summary>
    /// True in tablet mode. Points are then read from m_Geolatpoint instead of the mouse position,
    /// and the configured X and Y scales apply instead of 100. Set by GEOLATEN_INSTELLEN and
    /// toggled by Ctrl+Shift click in TestSchermMode.
    /// </summary>
    private bool m_bGeolat;
    /// <summary>
    /// Last point taken. For the length commands, Point.Empty means the next click supplies a
    /// segment start point rather than an end point.
    /// </summary>
    private Point m_LastP;
    /// <summary>
    /// Tablet coordinate, written by DigitFunc with USER_EXIT or through the _Point setter, and
    /// read whenever m_bGeolat is true.
    /// </summary>
    private Point m_Geolatpoint;
    /// <summary>
    /// Graphic object of the measurement in progress. Reset sets it to null, and the branches of
    /// DigitControl_Click replace it when a new shape starts.
    /// </summary>
    private BGrafischObject m_GOMeting;
    private bool m_BewaarMeting;
    /// <summary>
    /// Static, so one link is shared by all instances of this form. The last value passed to
    /// MetingKoppelingInstellen is the one every caller gets.
    /// </summary>
    private static BMetingKoppeling s_MetingKoppeling;

    /// <summary>
    /// Field initializers run before the constructor body, so these resolved services are already
    /// available when the constructor checks the license and sets up help.
    /// </summary>
    private readonly ILicenseProvider _licenseProvider = IoC.Resolve<ILicenseProvider>();
		private readonly ILogger<BDigitizerForm> _logger = IoC.ResolveLogger<BDigitizerForm>();
		private readonly Microsoft.ApplicationInsights.TelemetryClient _telemetryClient = IoC.Resolve<Microsoft.ApplicationInsights.TelemetryClient>();
		private readonly IBStatics _statics = IoC.Resolve<IBStatics>();
		private readonly IHelpProviderWrapper _helpProviderWrapper = IoC.Resolve<IHelpProviderWrapper>();

#endregion

#region Constructor en Func

    /// <summary>
    /// The digitizer sends its commands and post actions to the estimate window as function keys
    /// (SendKeys); Mono's X11 keyboard driver has no X key symbol for them, so its table gets the
    /// symbols of F1 to F16.
    /// </summary>
    static BDigitizerForm()
    {
      // When the type or field is not found, the null-conditional chain yields null and the
      // pattern test fails, so nothing is changed. The array is patched in place, which changes
      // the key table used by every window.
      if (Type.GetType("System.Windows.Forms.X11Keyboard, System.Windows.Forms")?.GetField("nonchar_vkey_key", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static)?.GetValue(null) is int[] tabel)
      {
        // Keys.F1 to Keys.F16 are consecutive enum values, so F1 + i indexes each of the 16
        // function keys in turn.
        for (int i = 0; i < 16; i++)
          tabel[(int)Keys.F1 + i] = 0xFFBE + i; // XK_F1 + i
      }
    }

    /// <summary>
    /// InitializeComponent has to run first, because everything after it uses the status bar, the
    /// digitizer panel and the toolbar manager that it creates.
    /// </summary>
    public BDigitizerForm()
      : base()
    {
      InitializeComponent();
			
      // Overrides the designer setting of true, so the status bar shows no progress indicator.
      m_BucStatusbar.HasProgress = false;
      // Panel indexes 0 to 3 and 5 match the c_StbMelding constants; panel 5 is the wide general
      // message panel.
      m_BucStatusbar.MaakPanel(0, 100);
      m_BucStatusbar.MaakPanel(1, 100);
      m_BucStatusbar.MaakPanel(2, 100);
      m_BucStatusbar.MaakPanel(3, 100);
      m_BucStatusbar.MaakPanel(4, 100);
      m_BucStatusbar.MaakPanel(5);
      m_BucStatusbar.SetPanelInfo(0, 100, Resources.BRB0110);
      m_BucStatusbar.SetPanelInfo(1, 100, Resources.BRB0111);
      m_BucStatusbar.SetPanelInfo(2, 100, Resources.BRB0112);
      m_BucStatusbar.SetPanelInfo(3, 100, Resources.BRB0113);
      m_BucStatusbar.SetPanelInfo(4, 100, Resources.BRB0114);
      m_BucStatusbar.SetPanelInfo(5, 500, Resources.BRB0065);

      // Lets the panel write status text through StatusBarMsg on this form.
      m_BucDigitizer.SetDigitStatusbarDlgte(new BDigitStatusbarDlgte(StatusBarMsg));
      // The toolbar manager is stored in a static field of BucDigitizer, so each newly constructed
      // form overwrites the reference.
      BucDigitizer.s_ToolbarsManager = MainFrameBarManager;

      // Without the digitizer module there is no BaseTerm and no panel click handler, and OnLoad
      // disables the measuring menus. Code that reaches m_BaseTerm assumes the module is present.
      if (_licenseProvider.HeeftModuleDigit())
      {
        // The panel's DigitDlgte is routed to DigitFunc, so tablet commands arrive there.
        m_BaseTerm = new BaseTerm();
        m_BaseTerm._DigitDlgte = new DigitDlgte(DigitFunc);
        m_BucDigitizer._Panel.Click += DigitControl_Click;
      }

      // The handler marks every help request as handled, and the provider settings below make F1
      // on this form use topic navigation by default.
      HelpRequested += BDigitizerForm_HelpRequested;
      m_HelpProvider = _helpProviderWrapper.HelpProvider;
      m_HelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
      m_HelpProvider.SetShowHelp(this, true);

      // Reads the initial calculation and post actions before any command can use them in status
      // text or posted results.
      LeesInstellingen();

      // The height dialog reports back through a static hook. OnClosed clears it so that a closed
      // form is not called.
      BDigitHoogteDlg.DigitThreadTransportInstellen(OnDigitThreadTransport);
			// Assigned here because the field is readonly.
			m_BucDigitObjectDlgte = OnDigitObject;
    }

    /// <summary>
    /// This returns true when the active grid child, or the client if there is no grid child, needs
    /// a cross-thread invoke. In that case focus is handed to the other screen through the focus
    /// delegate.
    /// </summary>
    private bool BepaalFocusStatus()
    {
      // Stays false when no cross-thread invoke is needed, so callers such as TERM_INIT then show
      // their dialog on this form instead.
      var gezetFocus = false;
      BGridChild child = null;
      try
      {
        // The active MDI child is read from another thread, so an InvalidOperationException is
        // swallowed and the code goes on as if there were no grid child.
        child = _client.ActiveMdiChild as BGridChild;
      }
      catch (InvalidOperationException)
      {
      }

      // m_BewaarMeting is set while focus moves, so that NieuweMeting calls made during the
      // handover do not reset the measurement in progress.
      m_BewaarMeting = true;

      // The grid child takes precedence. The client itself is checked only when there is no grid
      // child.
      if (child != null)
      {
        if (child.InvokeRequired)
        {
          ZetFocusOpAnderScherm();
          gezetFocus = true;
        }
      }
      else if (BForm._client.InvokeRequired)
      {
        ZetFocusOpAnderScherm();
        gezetFocus = true;
      }

      m_BewaarMeting = false;

      return gezetFocus;
    }

    /// <summary>
    /// Digitizer commands.
    /// </summary>
    public void DigitFunc(EDigitActie mode, object sender, EventArgs e, EDigiCommand command, int x, int y)
    {
      // Called from the tablet through BaseTerm._DigitDlgte, and internally with GET_STATUSBAR and
      // STATUSBAR_UPDATE. The x and y arguments are a coordinate only for USER_EXIT; for the beep
      // and status modes y is a selector.
      switch (mode)
      {
        // Handles tablet and puck commands by mode. Most of them either forward a key chord to the
        // calculation sheet or update the status text.
        case EDigitActie.EXTRADOSEAU_SELECT_ACTIE:
          // Open digitizer overzichtsscherm (extra doseau)
          m_BaseTerm._Type = 1;
          // With a grid child active, Shift+Ctrl+F9 is sent to it, and SendWait blocks until the
          // keys have been processed.
          if (_client.ActiveMdiChild is BGridChild)
          {
            // The shortcut key chord is handled by the active grid child window, which opens the
            // overview there instead of in a dialog here.
            SendKeys.SendWait("+^{F9}");
          }
          else
          {
            using (var dlg = new BDigitizerOverzicht())
            {
              dlg.ShowDialog(this);
            }
          }
          break;

        case EDigitActie.EXTRADOSEAU_SELECTEER_ALLES:
          // Shift+Ctrl+F10 is sent to the window that has focus.
          SendKeys.SendWait("+^{F10}");
          break;

        case EDigitActie.EXTRADOSEAU_MENU_BEVESTIG:
          SendKeys.SendWait("{ENTER}");
          break;

        case EDigitActie.GEOLATEN_INSTELLEN:
          // Mouse mode on the panel is switched off before tablet mode is flagged, so later clicks
          // read m_Geolatpoint.
          if (m_BucDigitizer != null)
            m_BucDigitizer.SetMuisMode(false);
          m_bGeolat = true;
          break;

        case EDigitActie.GEOLATEN_SCHERM_X:
          // Option bit 128 enables beeps. A y of 0 gives the default beep; any other value gives
          // the warning sound.
          if ((BaseTerm._sExtraOpties & 128) != 0)
          {
            if (y == 0)
              MessageBeep(-1);
            else
              MessageBeep(48);
          }
          break;

        // Option bit 4 enables a beep when the status is requested.
        case EDigitActie.GET_STATUSBAR:
          if ((BaseTerm._sExtraOpties & 4) != 0)
          {
            MessageBeep(16);
          }
          var msg = Resources.BRB0116;
          // y picks the message: 0 is the default, 1 is an open polyline or polygon, and 2 is an
          // unfinished circle or rectangle, as used by TestSchermMode.
          if (y == 1)
            msg = Resources.BRB0117;
          if (y == 2)
            msg = Resources.BRB0118;
          // Builds a text such as "status / scale label and X scale / calculation action / post
          // action / message". It is sent to the client and also shown in the wide panel 5.
          var txt = m_BaseTerm._Status + " / " + Resources.BRB0119 + _statics.Dbl2Str(BaseTerm._sXScale) + " / " + _RekenActieAlsTekst + " / " + _PostActieAlsTekst + " / " + msg;
          Invoke(m_DigitClntDlgte, 2, null, null, txt);
          StatusBarMsg(txt, 5);
          break;

        case EDigitActie.POINTER_REPLY:
          // Forwards the tablet's pointer reply with the original sender and arguments, so the
          // checks in DigitControl_Click decide whether it counts as a point.
          DigitControl_Click(sender, e);
          break;

        case EDigitActie.REKENACTIE_WIJZIG:
          // The calculation action cycles through Opsomming, Totaal, Vegen and back to Opsomming.
          if (_RekenActie == ERekenActie.Opsomming)
            _RekenActie = ERekenActie.NieuweWaarde;
          else if (_RekenActie == ERekenActie.NieuweWaarde)
            _RekenActie = ERekenActie.Vegen;
          else
            _RekenActie = ERekenActie.Opsomming;
          ShowStatus();
          break;

        case EDigitActie.STATUSBAR_UPDATE:
          // The status text becomes "Geolat " followed by the enum name of the command, for
          // example "Geolat OPPERVLAKTE_CIRKEL".
          var cmd = m_BaseTerm._Command;
          m_BaseTerm._Status = "Geolat " + DigiCommandAlsTekst(cmd);
          ShowStatus();
          break;

        case EDigitActie.TERM_INIT:
          // Prepares a scale command with both axes (_sSchaalXY true) and work mode off.
          // DigitControl_Click then treats clicks as scale points and hands the tablet point to
          // the transport delegate.
          m_BaseTerm._Command = EDigiCommand.SCHAAL;
          BaseTerm._sSchaalXY = true;
          BaseTerm._sWerkW = false;
          m_BaseTerm._Type = 1;

          // If focus was handed to the other screen, Shift+Ctrl+F11 asks that window to open the
          // scale dialog. Otherwise the dialog opens here.
          if (BepaalFocusStatus())
          {
            SendKeys.SendWait("+^{F11}");
          }
          else
          {
            using (var dlg = new BDigitSchaalDlg(this))
            {
              dlg.ShowDialog(this);
            }
          }
          break;

        case EDigitActie.TERM_RESET_SCH:
          // Only hands focus over; no measurement state changes.
          BepaalFocusStatus();
          break;

        case EDigitActie.TERM_SNAP_BN:
          BepaalFocusStatus();
          // SNAP_BN is sent on as F6. A running length is closed by posting a zero result in sweep
          // mode with the configured post action, followed by a full reset. Any other command
          // posts a zero result in sweep mode with no post action.
          if (command == EDigiCommand.SNAP_BN)
          {
            SendKeys.SendWait("{F6}");
          }
          else if (command == EDigiCommand.GET_METING_IN_MP)
          {
            // -1 marks that no running length is in progress, so the next click starts a new one.
            m_BaseTerm._Lengte = -1;
            Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(0d, command, m_PostActie, ERekenActie.Vegen, command), null);
            Reset(1);
          }
          else
          {
            Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(0d, command, EPostActie.Geen, ERekenActie.Vegen, command), null);
          }
          break;

        case EDigitActie.UI_UPDATE_INFO:
          m_BaseTerm._Status = "Geolat Under Constr";
          ShowStatus();
          break;

        case EDigitActie.USER_EXIT:
          // Stores the tablet coordinate used by the next DigitControl_Click call in tablet mode.
          m_Geolatpoint.X = x;
          m_Geolatpoint.Y = y;
          break;

        case EDigitActie.WIJZIG_POSTACTIE:
          // The post action steps through the enum up to RegelBij and then wraps to Geen.
          if (m_PostActie < EPostActie.RegelBij)
            ++m_PostActie;
          else
            m_PostActie = EPostActie.Geen;
          ShowStatus();
          break;
      }
    }

    /// <summary>
    /// Returns the enum member name, which is the text shown after "Geolat " in the status.
    /// </summary>
    private string DigiCommandAlsTekst(EDigiCommand cmd)
    {
      return cmd.ToString();
    }

    /// <summary>
    /// Gives the same text as GET_STATUSBAR without the trailing message, and passes the current
    /// graphic object along to the client.
    /// </summary>
    private void ShowStatus()
    {
      var txt = m_BaseTerm._Status + " / " + Resources.BRB0119 + _statics.Dbl2Str(BaseTerm._sXScale) + " / " + _RekenActieAlsTekst + " / " + _PostActieAlsTekst; 
      Invoke(m_DigitClntDlgte, 2, m_GOMeting, null, txt);
      StatusBarMsg(txt, 5);
    }

    /// <summary>
    /// Declared with new, so it hides the BForm member. A call made through a BForm reference
    /// reaches the base method, not this one.
    /// </summary>
    public new void Leegmaken()
    {
      m_BucDigitizer.Leegmaken();
    }

    /// <summary>
    /// Also hides the BForm member; only calls made through this type redraw the digitizer panel.
    /// </summary>
    public new void Hertekenen()
    {
      m_BucDigitizer.Hertekenen();
    }

#endregion
    
#region Menu News

    /// <summary>
    /// A missing setting gives 0 through GetValueOrDefault, which casts to the enum member with
    /// value 0.
    /// </summary>
    private void LeesInstellingen()
    {
      m_RekenActie = (ERekenActie)_lanraVan.Digit.Actie.Value.GetValueOrDefault();
      m_PostActie = (EPostActie)_lanraVan.Digit.Functie.Value.GetValueOrDefault();
    }

    /// <summary>
    /// Callers ignore the return value, so a failed beep has no effect on the measurement.
    /// </summary>
    private static uint MessageBeep(int uType)
    {
      return User32.BInteropMessageBeep(uType);
    }

    public void StatusBarMsg(string msg, int panel)
    {
      m_BucStatusbar.StatusbarMsg(msg, panel);
    }

    /// <summary>
    /// Values without a text give an empty string, so that part of the status text is simply empty.
    /// </summary>
    private static string RekenActieAlsTekst(ERekenActie rekenActie)
    {
      return rekenActie switch
      {
        ERekenActie.NieuweWaarde => Resources.BRB0120,
        ERekenActie.Opsomming => Resources.BRB0121,
        ERekenActie.Vegen => Resources.BRB0122,
        _ => string.Empty
      };
    }

    /// <summary>
    /// Same mapping approach as RekenActieAlsTekst; unknown values give an empty part in the status
    /// text.
    /// </summary>
    private static string PostActieAlsTekst(EPostActie postActie)
    {
      return postActie switch
      {
        EPostActie.Geen => Resources.BRB0123,
        EPostActie.Links => Resources.BRB0124,
        EPostActie.Neer => Resources.BRB0125,
        EPostActie.Op => Resources.BRB0126,
        EPostActie.Rechts => Resources.BRB0127,
        EPostActie.RegelBij => Resources.BRB0128,
        _ => string.Empty
      };
    }

    /// <summary>
    /// Returns false when a measurement is half done; in that case the status bar shows a warning
    /// and the new command is not started. Ctrl+Shift+click toggles between tablet and mouse mode.
    /// </summary>
    private bool TestSchermMode()
    {
      // Every measuring handler calls this first and starts its command only when it returns true.
      var doorgaan = true;
      // CTRL-shift-klik wisselt digitizer mode
      if (ModifierKeys.HasFlag(Keys.Control) && ModifierKeys.HasFlag(Keys.Shift))
      {
        // The toggle happens before the checks below, so the same click both switches the mode and
        // is judged in the new mode.
        m_bGeolat = !m_bGeolat;
      }

      // In tablet mode the title becomes "Digitizer" and no unfinished-shape check is made, so the
      // method returns true.
      if (m_bGeolat)
      {
        Text = "Digitizer";
      }
      else
      {
        Text = Resources.BRB0129;
        // Circles and rectangles finish by themselves after three points, so any points already
        // placed mean an unfinished shape.
        if (m_BaseTerm._nrPts != 0)
        {
          if (m_BaseTerm._Command == EDigiCommand.OMTREK_CIRKEL ||
              m_BaseTerm._Command == EDigiCommand.OMTREK_RECHTHOEK ||
              m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_CIRKEL ||
              m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_RECHTHOEK
             )
          {
            // Selector 2 shows the unfinished circle or rectangle message.
            DigitFunc(EDigitActie.GET_STATUSBAR, this, new EventArgs(), 0, 0, 2);
            doorgaan = false;
          }
        }

        // A running length is open until it is closed. A polygon or volume measurement with points
        // is open until it is closed.
        if (m_BaseTerm._Command == EDigiCommand.GET_METING_IN_MP && !BaseTerm._sMetingGesloten ||
            m_BaseTerm._nrPts != 0 && (m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_HOEK || m_BaseTerm._Command == EDigiCommand.HOOGTEVERSCHIL_METING))
        {
          // Selector 1 shows the open polyline or polygon message.
          DigitFunc(EDigitActie.GET_STATUSBAR, this, new EventArgs(), 0, 0, 1);
          doorgaan = false;
        }
      }

      return doorgaan;
    }

    /// <summary>
    /// Mode 0 only drops the current object and point count. A mode above 0 also clears the last
    /// point, refreshes the status and moves focus.
    /// </summary>
    public void Reset(int mode)
    {
      // Dropping the object does not remove it from the panel; it only stops further clicks from
      // adding to it.
      m_GOMeting = null;
      m_BaseTerm._nrPts = 0;
      if (mode > 0)
      {
        // Clearing the last point makes the next length click a segment start.
        m_LastP = Point.Empty;
        m_BaseTerm._Status = "Geolat " + DigiCommandAlsTekst(m_BaseTerm._Command);
        ShowStatus();
        BepaalFocusStatus();
      }
    }

    /// <summary>
    /// Lets outside code end the current measurement: the -1 length makes the next length click
    /// start fresh, and Reset(1) refreshes status and focus.
    /// </summary>
    public void NieuweMeting()
    {
      // Ignored while focus is being handed over, so the measurement in progress is kept.
      if (!m_BewaarMeting)
      {
        m_BaseTerm._Lengte = -1;
        Reset(1);
      }
    }

		public void OnDigitObject(BGrafischObject grafischobject, EDigitObjectActie digitobjectactie)
		{
			// Forwards the object and action unchanged to the panel.
			m_BucDigitizer.DigitObjectDlgte(grafischobject, digitobjectactie);
		}

    public void ToonMeting(BMeting meting)
    {
      // Forwards the measurement to the panel for display.
      m_BucDigitizer.ToonMeting(meting);
    }

    /// <summary>
    /// Returns true only when the delegate exists and reports success.
    /// </summary>
    private bool ZetFocusOpAnderScherm()
    {
      var focusGezet = false;
      // Without a focus delegate, focus is not moved and the method returns false.
      if (m_BucDigitizerFocusDlgte != null)
        focusGezet = (bool)Invoke(m_BucDigitizerFocusDlgte, this);

      return focusGezet;
    }
#endregion

    protected override void OnClosed(EventArgs e)
    {
      // The form location is saved before the static height hook is cleared and before the base
      // close logic runs.
      BewaarFormLocatie(false);
      BDigitHoogteDlg.DigitThreadTransportInstellen(null);
      base.OnClosed(e);
    }

    protected override void OnLoad(EventArgs e)
    {
      // Base loading runs first, so the base form is set up before the menus and layout here are
      // adjusted.
      base.OnLoad(e);

      // The virtual menu is built even in design mode, because this check comes before the
      // design-mode return.
      if (DeveloperDebugDigitizerForm.ShowVirtualMenu)
        DeveloperDebugDigitizerForm.VirtualDigitizerMenuMaakMenu(MainFrameBarManager);

      if (this.IsInDesignMode())
      {
        return;
      }

      // Restores the saved form position, which OnClosed stores with the same false argument.
      InstellenFormLocatie(false);

      // Sizes the drawing panel to its default size before the user can draw.
      m_BucDigitizer.PanelDefaultSize();

      // Mirrors the constructor: without the module m_BaseTerm is null, so the tools that would
      // reach it are disabled.
      if (!_licenseProvider.HeeftModuleDigit())
      {
        foreach (var tool in MainFrameBarManager.Tools)
        {
          // Without the digitizer module only File, Help, Close and the help item stay enabled.
          if (tool.Key != MENU_BESTAND && tool.Key != MENU_HELP && tool.Key != BESTAND_SLUITEN && tool.Key != HELP_HELP)
            tool.SharedProps.Enabled = false;
        }
      }
    }

    private void BDigitizerForm_HelpRequested(object sender, HelpEventArgs hlpevent)
    {
      try
      {
        // When the client has no key for this form, the keyword index is shown for
        // "idBDigitizerForm", and then a fallback key "nietgevonden" is looked up for the topic
        // display below.
        string helpFormKeyBase = "BDigitizerForm";
        string helpFormKey = _client.HelpGeefKey(helpFormKeyBase);
        if (helpFormKey == null)
        {
          m_HelpProvider.SetHelpNavigator(this, HelpNavigator.KeywordIndex);
          Help.ShowHelp(this, m_HelpProvider.HelpNamespace, HelpNavigator.KeywordIndex, "id" + helpFormKeyBase);
          string helpControlkey = "nietgevonden";
          helpFormKey = _client.HelpGeefKey(helpControlkey);
        }
        if (helpFormKey != null)
        {
          m_HelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
          // The character at index 0 of the runtime version (the "v") is skipped, and a 1.1
          // runtime uses a numeric topic index.
          if (RuntimeEnvironment.GetSystemVersion().Substring(1, 3) == "1.1")
          {
            // The topic is shown only when the converted index is not -1.
            helpFormKey.TryToInt(out int index);
            if (-1 != index)
            {
              Help.ShowHelp(this, m_HelpProvider.HelpNamespace, (HelpNavigator)15, index);
            }
          }
          else
          {
            // On other runtimes the key string is passed directly as the topic id.
            Help.ShowHelp(this, m_HelpProvider.HelpNamespace, HelpNavigator.TopicId, helpFormKey);
          }
        }
      }
      catch (Exception exception)
      {
        // Any failure in the help lookup is logged and reported with a message box; the form stays
        // open.
        _logger.LogExceptionWithMessage(exception);
        MessageBox.Show(Resources.BRB0062);
      }
      finally
      {
        // The help event is always marked handled, so the base help provider does not show its own
        // help as well.
        hlpevent.Handled = true;
      }
    }

    /// <summary>
    /// Every toolbar and menu tool routes through here by key, including the same key placed on
    /// both the menu and the button bar.
    /// </summary>
    private void MainFrameBarManager_ToolClick(object sender, ToolClickEventArgs e)
    {
      switch (e.Tool.Key)
      {
        case BESTAND_NIEUW:
          cm_DgtBstNieuw_Click(sender, e);
          break;

        case BESTAND_OPSLAAN:
          cm_DgtBstOpslaan_Click(sender, e);
          break;

        case BESTAND_AFDRUKKEN:
          cm_DgtBstAfdrukken_Click(sender, e);
          break;

        case BESTAND_SLUITEN:
          cm_DgtBstSluiten_Click(sender, e);
          break;

        case METEN_LENGTE:
          cm_DgtMtnLengte_Click(sender, e);
          break;

        case METEN_CUMLENGTE:
          cm_DgtMtnCumLengte_Click(sender, e);
          break;

        case METEN_AANTAL:
          cm_DgtMtnAantal_Click(sender, e);
          break;

        case METEN_INHOUD:
          cm_DgtMtnInhoud_Click(sender, e);
          break;

        case METEN_OPPRECHTHOEK:
          cm_DgtMtnOppRechthoek_Click(sender, e);
          break;

        case METEN_OPPCIRKEL:
          cm_DgtMtnOppCirkel_Click(sender, e);
          break;

        case METEN_OPPVEELHOEK:
          cm_DgtMtnOppVeelhoek_Click(sender, e);
          break;

        case METEN_OMTREKRECHTHOEK:
          cm_DgtMtnOmtRechthoek_Click(sender, e);
          break;

        case METEN_OMTREKCIRKEL:
          cm_DgtMtnOmtCirkel_Click(sender, e);
          break;

        case METEN_SLUITEN:
          cm_DgtMtnOmtSluiten_Click(sender, e);
          break;

        case METEN_RETURN:
          cm_DgtMtnOmtReturn_Click(sender, e);
          break;

        case INSTELLINGEN_SCHAAL:
          cm_DgtInsSchaal_Click(sender, e);
          break;

        case INSTELLINGEN_ALGEMEEN:
          cm_DgtInsAlgemeen_Click(sender, e);
          break;

        case HELP_HELP:
          cm_DgtHlpHelp_Click(sender, e);
          break;

        default:
          // Keys not listed above are handled only when the virtual digitizer menu is shown;
          // otherwise they are ignored.
          if (DeveloperDebugDigitizerForm.ShowVirtualMenu)
          {
            // Focus moves to the other screen only for tools that ask for it and only when the
            // panel's popup menu is closed.
            if (DeveloperDebugDigitizerForm.FocusNaarAnderScherm(e.Tool))
            {
              if (!m_BucDigitizer.IsPopupMenuOpen())
              {
                ZetFocusOpAnderScherm();
              }
            }

            // The virtual menu item acts on m_BaseTerm, the same state that tablet commands
            // change.
            DeveloperDebugDigitizerForm.VirtualDigitizerMenuItem_OnClick(e.Tool, m_BaseTerm);
          }
          break;
      }
    }

    private void cm_DgtBstNieuw_Click(object sender, EventArgs e)
    {
      // With the virtual menu shown, Ctrl+Shift+New rebuilds that menu instead of clearing the
      // drawing.
      if (DeveloperDebugDigitizerForm.ShowVirtualMenu)
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtBstNieuw_Click");
        if (ModifierKeys.HasFlag(Keys.Shift) && ModifierKeys.HasFlag(Keys.Control))
        {

          DeveloperDebugDigitizerForm.VirtualDigitizerMenuMaakMenu(MainFrameBarManager);
        }
        else
        {
          Leegmaken();
        }
      }
      else
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.");
        // Without the virtual menu, New always clears the drawing.
        Leegmaken();
      }
    }

    private void cm_DgtBstOpslaan_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtBstOpslaan_Click");
      // Saving is left entirely to the panel.
      m_BucDigitizer.Opslaan();
    }

    private void cm_DgtBstSluiten_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtBstSluiten_Click");
      // Close goes through the normal form close, so OnClosed saves the location and clears the
      // height hook.
      Close();
    }

    private void cm_DgtBstAfdrukken_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtBstAfdrukken_Click");

      // The larger scale sets the print zoom, so both axes fit. For example, a scale of 0.5 gives
      // 1/(10*0.5) = 0.2.
      var maxScale = BaseTerm._sXScale;
      // With X 0.5 and Y 2, the Y scale wins and the zoom becomes 1/(10*2) = 0.05.
      if (BaseTerm._sYScale > BaseTerm._sXScale)
        maxScale = BaseTerm._sYScale;
      // The zoom is stored in static BaseTerm state, so it stays in effect after printing. Both
      // scales at 0 give positive infinity, since this is a double division.
      BaseTerm._sZoomFactor = 1 / (10 * maxScale);

      try
      {
        var oPD = new PrintDocument();
        var oPPD = new BPrintPreviewDialog();

        // The preview dialog drives printing, and each page it renders calls pd_PrintPage.
        oPD.PrintPage += pd_PrintPage;
        oPD.DefaultPageSettings.Landscape = true;
        oPD.PrinterSettings.PrintRange = PrintRange.AllPages;

        oPPD.Document = oPD;
        oPPD.ShowDialog(this);
      }
      catch (Exception exc)
      {
        _logger.LogExceptionWithMessage(exc);
        // A failure to set up or show the preview is logged and the exception text is shown; no
        // measurement state is touched.
        MessageBox.Show(Resources.BRB0130, exc.ToString());
      }
    }

    private void pd_PrintPage(object sender, PrintPageEventArgs ev)
    {
      // The panel draws its current content onto the printer graphics, using the zoom set in
      // cm_DgtBstAfdrukken_Click.
      m_BucDigitizer.Verversen(ev.Graphics);
      // Printing is always a single page.
      ev.HasMorePages = false;
    }

    private void cm_DgtMtnLengte_Click(object sender, EventArgs e)
    {
      // Lengths use VERSIE_BUITENRAND, which DigitControl_Click measures as separate segments,
      // each from a start point to an end point.
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnLengte_Click");
        Reset(1);
        m_BaseTerm._Command = EDigiCommand.VERSIE_BUITENRAND;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnCumLengte_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnCumLengte_Click");
        Reset(1);
        // Clearing the closed flag marks the running length as open, so TestSchermMode blocks
        // other commands until it is closed.
        BaseTerm._sMetingGesloten = false;
        m_BaseTerm._Command = EDigiCommand.GET_METING_IN_MP;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnAantal_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnAantal_Click");
        Reset(1);
        // Counting uses PTNR_ONBEPAALD: every click posts a value of 1 until a close request.
        m_BaseTerm._Command = EDigiCommand.PTNR_ONBEPAALD;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnInhoud_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnInhoud_Click");
        Reset(1);
        // A volume starts as an open polygon. Its result is posted only after a height arrives in
        // OnDigitThreadTransport.
        BaseTerm._sMetingGesloten = false;
        m_BaseTerm._Command = EDigiCommand.HOOGTEVERSCHIL_METING;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnOppRechthoek_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnOppRechthoek_Click");
        Reset(1);
        // The rectangle needs three clicks. The third click computes and posts the area.
        m_BaseTerm._Command = EDigiCommand.OPPERVLAKTE_RECHTHOEK;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnOppCirkel_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnOppCirkel_Click");
        Reset(1);
        // The circle needs three clicks, and the circle object is only added to the panel on the
        // third one.
        m_BaseTerm._Command = EDigiCommand.OPPERVLAKTE_CIRKEL;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnOppVeelhoek_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnOppVeelhoek_Click");
        Reset(1);
        // The polygon stays open, and each click adds a vertex, until Sluiten or Return sends
        // c_Sluiten.
        BaseTerm._sMetingGesloten = false;
        m_BaseTerm._Command = EDigiCommand.OPPERVLAKTE_HOEK;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnOmtRechthoek_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnOmtRechthoek_Click");
        Reset(1);
        // Same three-click rectangle as the area command, but the perimeter is posted and the area
        // becomes the complement.
        m_BaseTerm._Command = EDigiCommand.OMTREK_RECHTHOEK;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnOmtCirkel_Click(object sender, EventArgs e)
    {
      if (TestSchermMode())
      {
        _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnOmtCirkel_Click");
        Reset(1);
        // Same three-click circle as the area command, but the perimeter is posted.
        m_BaseTerm._Command = EDigiCommand.OMTREK_CIRKEL;
        m_BaseTerm._Type = 1;
        DigitFunc(EDigitActie.STATUSBAR_UPDATE, sender, e, m_BaseTerm._Command, 0, 0);
      }
    }

    private void cm_DgtMtnOmtReturn_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnOmtReturn_Click");
      // The closed flag is set first so TestSchermMode no longer blocks new commands.
      BaseTerm._sMetingGesloten = true;
      // A running length is closed through the snap command; any other command is closed by a
      // close request through the click handler, using BaseTerm as the sender.
      m_BaseTerm._Type = 1;
      if (m_BaseTerm._Command == EDigiCommand.GET_METING_IN_MP)
      {
        DigitFunc(EDigitActie.TERM_SNAP_BN, this, new EventArgs(), m_BaseTerm._Command, 0, 0);
      }
      else
      {
        // A BaseTerm sender makes DigitControl_Click act without a mouse click or mouse-mode
        // check.
        m_BaseTerm._nrPts = c_Sluiten;
        DigitControl_Click(m_BaseTerm, e);
      }
    }

    private void cm_DgtMtnOmtSluiten_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtMtnOmtSluiten_Click");
      BaseTerm._sMetingGesloten = true;
      // Unlike Return, this always sends a close request through the click handler, also for a
      // running length, where the request takes the closing segment path.
      m_BaseTerm._nrPts = c_Sluiten;
      m_BaseTerm._Type = 1;
      DigitControl_Click(m_BaseTerm, e);
    }

    private void cm_DgtInsAlgemeen_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtInsAlgemeen_Click");

      using (var dlg = new BDigitizerOptiesDlg(this))
      {
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          // The panel is repainted only when the dialog reports changed colours.
          if ((dlg._Gewijzigd & EDigitizerOptiesGewijzigd.Kleuren) != 0)
          {
            m_BucDigitizer.Invalidate();
          }
        }
      }
    }

    private void cm_DgtInsSchaal_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtInsSchaal_Click");
      // Sets up the same scale command as TERM_INIT in DigitFunc.
      m_BaseTerm._Command = EDigiCommand.SCHAAL;
      BaseTerm._sSchaalXY = true;
      BaseTerm._sWerkW = false;
      m_BaseTerm._Type = 1;

      // With a grid child active, focus leaves the panel only if the panel has it, and then
      // Shift+Ctrl+F11 asks the grid window to open the scale dialog.
      if (_client.ActiveMdiChild is BGridChild)
      {
        if (m_BucDigitizer.Focused)
        {
          ZetFocusOpAnderScherm();
        }

        SendKeys.SendWait("+^{F11}");
      }
      else
      {
        using (var dlg = new BDigitSchaalDlg(this))
        {
          dlg.ShowDialog(this);
        }
      }
    }

    private void cm_DgtHoogteDlg(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtHoogteDlg");
      // Opens the height dialog modally, with this form as its owner.
      using (var dlg = new BDigitHoogteDlg())
      {
        dlg.ShowDialog(this);
      }
    }

    private void cm_DgtHlpHelp_Click(object sender, EventArgs e)
    {
      _telemetryClient.TrackMenuItem("BDigitizerForm.cm_DgtHlpHelp_Click");
      // Opens the help file itself rather than a topic for this form.
      Help.ShowHelp(this, m_HelpProvider.HelpNamespace);
    }

    private void DigitResultaten(double result, double resultcomp, BGrafischObject metingcomp)
    {
      // The result and complement are stored first; the posting code reads m_DigitResult
      // afterwards.
      m_DigitResult = result;
      m_DigitResultComp = resultcomp;
      // Line results keep no complement object, so m_DigitMetingComp is null for them.
      if (metingcomp is BGOLijnstuk)
      {
        m_DigitMetingComp = null;
      }
      else
      {
        m_DigitMetingComp = metingcomp;
      }
    }

    private void DigitControl_Click(object sender, EventArgs e)
    {
      bool linkerMuisknop = false;

      // A mouse click counts only with the left button in mouse mode. Tablet calls arrive with
      // BaseTerm as the sender.
      if (e is MouseEventArgs args)
      {
        linkerMuisknop = args.Button == MouseButtons.Left;
      }

      // A BaseTerm sender is a close request from the menu handlers or a tablet action. Otherwise
      // the click counts only in mouse mode with the left button.
      if (sender is BaseTerm || (!m_bGeolat && linkerMuisknop))
      {
        m_DigitMetingComp = null;

        // EdXGet: the scale dialog's X or Y button waits for the two points of a known length.
        bool schaal = (BaseTerm._sSchaalXY && BaseTerm._sWerkW) ||
                      m_BaseTerm._Command == EDigiCommand.SCHAAL || m_BaseTerm._Command == EDigiCommand.KORRIGEER_METING ||
                      m_BaseTerm._Command == EDigiCommand.ROTEER_METING || m_BaseTerm._Command == EDigiCommand.EdXGet;

        // A close request with no object in progress has nothing to close, so the click is ignored
        // unless a scale command is waiting for points.
        if (!schaal && m_BaseTerm._nrPts == c_Sluiten && m_GOMeting == null)
          return;

        double schaalx = BaseTerm._sXScale;
        double schaaly = BaseTerm._sYScale;
        // Mouse input always measures at a fixed scale of 100 on both axes; only tablet (Geolat)
        // input uses the configured X and Y scale.
        if (!m_bGeolat)
        {
          schaalx = 100;
          schaaly = 100;
        }

        // If the command is itself one of the scale commands, none of the shape branches below
        // match, so handing the tablet point to the transport delegate is all the click does.
        if (schaal)
        {
          if (m_DigitThreadTransportDlgte != null)
            Invoke(m_DigitThreadTransportDlgte, this, m_Geolatpoint);
        }

        if (m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_HOEK || m_BaseTerm._Command == EDigiCommand.HOOGTEVERSCHIL_METING)
        {
          if (m_bGeolat)
          {
            m_LastP = m_Geolatpoint;
          }
          else
          {
            m_LastP = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
            if ((BaseTerm._sExtraOpties & 128) != 0)
            {
              MessageBeep(64);
            }
          }

          // The point count drives a small state machine: 0 starts a new polygon, 1 up to
          // c_Sluiten-1 adds a vertex, and c_Sluiten (9999) closes it. A value of 9999 is a close
          // request and is never reached by counting points.
          if (m_BaseTerm._nrPts == 0)
          {
            // Reset(0) drops any previous object before the new polygon is created, without
            // changing status or focus.
            Reset(0);
            if (m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_HOEK)
              BaseTerm._sComplMetOK = false;
            // The polygon starts with one coordinate and is added to the panel at once, so it is
            // visible while vertices are being added.
            m_GOMeting = new BGOVeelhoek(BMeting.GeefNieuwGoId(), schaalx, schaaly, new List<BCoordinaat> { _statics.Point2Coor(m_LastP) });
            m_BucDigitizer.ToevoegenGrafischObject(m_GOMeting);
            m_BaseTerm._nrPts = m_BaseTerm._nrPts + 1;
          }
          else if (m_BaseTerm._nrPts > 0 && m_BaseTerm._nrPts < c_Sluiten)
          {
            // The count stays at 1 while vertices are added. For example, clicks A, B and C give
            // counts 0, then 1, then 1, and A, B and C are all stored until Sluiten sets
            // c_Sluiten.
            m_GOMeting.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
            m_BucDigitizer.TekenGo(m_GOMeting);
            ((BGOVeelhoek)m_GOMeting).Update();
          }
          else if (m_BaseTerm._nrPts == c_Sluiten)
          {
            // Focus is handed over before the result goes to the client window.
            BepaalFocusStatus();
            // The count is reset before the results are posted, so a later click starts a new
            // polygon even if posting throws.
            m_BaseTerm._nrPts = 0;
            if (m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_HOEK)
              BaseTerm._sComplMetOK = true;
            if (m_GOMeting is BGOVeelhoek veelhoek)
            {
              // Closing joins the last vertex to the first, and only then are the area and
              // perimeter read.
              veelhoek.Sluiten();
              m_BucDigitizer.TekenGo(m_GOMeting);

              DigitResultaten(veelhoek.Oppervlakte(), veelhoek.Omtrek(), veelhoek);
              if (m_BaseTerm._Command == EDigiCommand.HOOGTEVERSCHIL_METING)
              {
                // Volume measurement sends the polygon result to the height dialog; the height is
                // then applied later through OnDigitThreadTransport.
                BDigitHoogteDlg.TransportInstellen(veelhoek._Result);
                if (m_bGeolat)
                {
                  // In tablet mode the object is marked as a length-to-height measurement, and
                  // Shift+Ctrl+F8 asks the other window to get the height. In mouse mode the
                  // height dialog opens here.
                  m_GOMeting._MetingType = EMetingType.MpLengteTotMpHoogte;
                  SendKeys.SendWait("+^{F8}");
                }
                else
                {
                  using (var dlgHoogte = new BDigitHoogteDlg())
                  {
                    dlgHoogte.ShowDialog(this);
                  }
                }
              }

              // Only area polygons post their result here; a volume result is posted from
              // OnDigitThreadTransport once a height is known.
              if (m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_HOEK)
              {
                // The area is posted with the configured post and calculation actions, and then
                // Reset(1) clears the shape and refreshes the status.
                Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(m_DigitResult, EDigiCommand.TOONMETING, m_PostActie, m_RekenActie, m_BaseTerm._Command), null);
                Reset(1);
              }
            }
          }
        }
        else if (m_BaseTerm._Command == EDigiCommand.OMTREK_CIRKEL || m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_CIRKEL)
        {
          // For a circle or rectangle, a close request cancels the shape, because these shapes
          // complete on their own third point.
          if (m_BaseTerm._nrPts == c_Sluiten)
          {
            // Reset(1) drops the partial shape, so the next click starts a new circle at count 0.
            Reset(1);
          }
          else
          {
            if (m_bGeolat)
            {
              m_LastP = m_Geolatpoint;
            }
            else
            {
              m_LastP = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
              if ((BaseTerm._sExtraOpties & 128) != 0)
              {
                MessageBeep(64);
              }
            }

            if (m_BaseTerm._nrPts == 0)
            {
              Reset(0);
              BaseTerm._sComplMetOK = false;
              // Unlike the polygon and rectangle, the circle is not added to the panel here; it
              // appears only once it is complete.
              m_GOMeting = new BGOCirkel(BMeting.GeefNieuwGoId(), schaalx, schaaly, new List<BCoordinaat> { _statics.Point2Coor(m_LastP) });
              m_BaseTerm._nrPts = m_BaseTerm._nrPts + 1;
            }
            else if (m_BaseTerm._nrPts == 1)
            {
              // The second point is stored, and the count moves to 2.
              m_GOMeting.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
              m_BaseTerm._nrPts = m_BaseTerm._nrPts + 1;
            }
            else if (m_BaseTerm._nrPts == 2)
            {
              m_GOMeting.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
              // The third point completes the circle, and the count returns to 0 so the next click
              // starts a new one.
              m_BaseTerm._nrPts = 0;
              BaseTerm._sComplMetOK = true;
              if (m_GOMeting is BGOCirkel cirkel)
              {
                BepaalFocusStatus();
                cirkel.Rekenen();
                // Focus is handed over first, then the circle is computed and only then added to
                // the panel.
                m_BucDigitizer.ToevoegenGrafischObject(cirkel, true);
              
                // Primary and secondary results swap with the command. For an area the area is
                // posted and the perimeter is kept as the complement value, and the other way
                // round for a perimeter.
                if (m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_CIRKEL)
                  DigitResultaten(cirkel.Oppervlakte(), cirkel.Omtrek(), cirkel);
                else
                  DigitResultaten(cirkel.Omtrek(), cirkel.Oppervlakte(), cirkel);
                // A zero result, such as three coincident points, is drawn but not posted.
                if (m_DigitResult > 0d)
                {
                  // Posted with the configured post and calculation actions and the current
                  // command, so the client can tell area from perimeter.
                  Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(m_DigitResult, EDigiCommand.TOONMETING, m_PostActie, m_RekenActie, m_BaseTerm._Command), null);
                }
              }
            }
          }
        }
        else if (m_BaseTerm._Command == EDigiCommand.OMTREK_RECHTHOEK || m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_RECHTHOEK)
        {
          if (m_BaseTerm._nrPts == c_Sluiten)
          {
            // A close request cancels a partial rectangle, as it does for a circle.
            Reset(1);
          }
          else
          {
            if (m_bGeolat)
            {
              m_LastP = m_Geolatpoint;
            }
            else
            {
              m_LastP = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
              if ((BaseTerm._sExtraOpties & 128) != 0)
              {
                MessageBeep(64);
              }
            }

            if (m_BaseTerm._nrPts == 0)
            {
              Reset(0);
              BaseTerm._sComplMetOK = false;
              // The status is refreshed on the first point, so the user sees the command while
              // placing the rest.
              ShowStatus();
              // The rectangle is added to the panel at its first point and redrawn after the
              // third.
              m_GOMeting = new BGORechthoek(BMeting.GeefNieuwGoId(), schaalx, schaaly, new List<BCoordinaat> { _statics.Point2Coor(m_LastP) });
              m_BucDigitizer.ToevoegenGrafischObject(m_GOMeting);
              m_BaseTerm._nrPts = m_BaseTerm._nrPts + 1;
            }
            else if (m_BaseTerm._nrPts == 1)
            {
              m_GOMeting.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
              m_BaseTerm._nrPts = m_BaseTerm._nrPts + 1;
            }
            else if (m_BaseTerm._nrPts == 2)
            {
              m_GOMeting.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
              // The count returns to 0 before the calculation, so a failed rectangle does not
              // block a fresh start.
              m_BaseTerm._nrPts = 0;
              BaseTerm._sComplMetOK = true;
              var rechthoek = (BGORechthoek)m_GOMeting;
              // A rectangle that cannot be calculated is taken off the drawing and reported in the
              // status bar and a message, and nothing is posted.
              if (!rechthoek.Rekenen())
              {
                m_BucDigitizer.VerwijderenGrafischObject(m_GOMeting);
                m_GOMeting = null;
                string txt = m_BaseTerm._Status + " / " + Resources.BRB0119 + _statics.Dbl2Str(BaseTerm._sXScale) + " / " + _RekenActieAlsTekst + " / " + _PostActieAlsTekst + " / " + Resources.BRB0131;
                // m_GOMeting is already null at this point, so the status update is sent without a
                // graphic object.
                Invoke(m_DigitClntDlgte, 2, m_GOMeting, null, txt);
                string smsg = Resources.BRD0001;
                // Mode 3 sends the resource message to the client as a separate notice after the
                // status text.
                Invoke(m_DigitClntDlgte, 3, null, null, smsg);
                // Returns before focus handover and posting, so the failed shape leaves no result
                // behind.
                return;
              }
              m_BucDigitizer.TekenGo(m_GOMeting);

              if (rechthoek is not null)
              {
                BepaalFocusStatus();
                // Cleared first, so a result left from an earlier shape is not posted when this
                // rectangle measures zero.
                m_DigitResult = 0d;
                if (m_BaseTerm._Command == EDigiCommand.OPPERVLAKTE_RECHTHOEK)
                {
                  // A zero area or perimeter leaves m_DigitResult at zero;
                  // the m_DigitResult check below then decides whether anything is posted.
                  if (rechthoek._Oppervlakte > 0d)
                    DigitResultaten(rechthoek._Oppervlakte, rechthoek._Omtrek, rechthoek);
                }
                else
                { // Omtrek
                  if (rechthoek._Omtrek > 0d)
                    DigitResultaten(rechthoek._Omtrek, rechthoek._Oppervlakte, rechthoek);
                }

                if (m_DigitResult > 0d)
                {
                  Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(m_DigitResult, EDigiCommand.TOONMETING, m_PostActie, m_RekenActie, m_BaseTerm._Command), null);
                }
              }
            }
          }
        }
        else if (m_BaseTerm._Command == EDigiCommand.VERSIE_BUITENRAND)
        {
          // A close request with no line object has nothing to trim, so Reset(1) only refreshes
          // the status and focus.
          if (m_GOMeting == null && m_BaseTerm._nrPts == c_Sluiten)
          {
            Reset(1);
          }
          else
          {
            // A length of -1 marks a fresh measurement: the last point and the point count are
            // cleared before the first point is taken.
            if (m_BaseTerm._Lengte == -1)
            {
              m_LastP = Point.Empty;
              if (!m_bGeolat && (BaseTerm._sExtraOpties & 128) != 0)
                MessageBeep(64);
              m_BaseTerm._Lengte = 0;
              m_BaseTerm._nrPts = 0;
            }
            // An empty last point means the click supplies the start point of a segment; otherwise
            // it supplies the end point.
            if (m_LastP == Point.Empty)
            {
              // A close request while no segment is open trims a dangling start point, then
              // resets.
              if (m_BaseTerm._nrPts == c_Sluiten)
              {
                // Segments are stored as point pairs, so an odd count on close means a start point
                // without an end, and that point is dropped. For example, 5 coordinates become 4.
                int aantalCoordinaten = m_GOMeting._Coordinaten.Count;
                if (aantalCoordinaten % 2 != 0)
                  m_GOMeting._Coordinaten.RemoveAt(aantalCoordinaten - 1);
                Reset(1);
              }
              else
              {
                if (m_bGeolat)
                {
                  m_LastP = m_Geolatpoint;
                }
                else
                {
                  m_LastP = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
                  if ((BaseTerm._sExtraOpties & 128) != 0)
                  {
                    MessageBeep(64);
                  }
                }
                // The start point is shown in the first coordinate panel.
                StatusBarMsg(m_LastP.ToString(), 0);
                double schaalx1 = BaseTerm._sXScale;
                double schaaly1 = BaseTerm._sYScale;
                if (!m_bGeolat)
                {
                  schaalx1 = 100;
                  schaaly1 = 100;
                }

                // Kijken of er een nieuwe lijnstuk of vegen aan wordt toegevoegd
                BGOLijnstuk goMeting = m_GOMeting as BGOLijnstuk;
                if (goMeting != null)
                {
                  // An empty line that holds only its start point is reused rather than replaced.
                  // In sweep (Vegen) mode that start point is replaced; otherwise the new point is
                  // added to it.
                  if (goMeting._LijnstukType == ELijnstukType.Lege_lijn && goMeting._Coordinaten.Count == 1)
                  {
                    if (_RekenActie == ERekenActie.Vegen)
                    {
                      m_GOMeting.ClearCoordinaat();
                    }
                    m_GOMeting.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
                    // Reusing the empty line skips creating a new object, and m_LastP stays set,
                    // so the next click is taken as the end point.
                    return;
                  }
                }
                // A new empty line holding only the start point is added to the panel. The next
                // click completes this segment.
                m_GOMeting = new BGOLijnstuk(BMeting.GeefNieuwGoId(), ELijnstukType.Lege_lijn, schaalx1, schaaly1, new List<BCoordinaat> { _statics.Point2Coor(m_LastP) });
                m_BucDigitizer.ToevoegenGrafischObject(m_GOMeting);
              }
            }
            else
            {
              if (m_BaseTerm._nrPts == c_Sluiten)
              {
                // A close request while a start point is pending resets and marks the next click
                // as a fresh measurement.
                Reset(1);
                m_BaseTerm._Lengte = -1;
              }
              else
              {
                double result = 0d;
                m_DigitResultComp = 0d;
                // Starts from the tablet point and is overwritten with the mouse point in mouse
                // mode.
                m_LastP = m_Geolatpoint;
                if (!m_bGeolat)
                {
                  m_LastP = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
                  if ((BaseTerm._sExtraOpties & 128) != 0)
                  {
                    MessageBeep(64);
                  }
                }
                BGOLijnstuk goLijnstuk = (BGOLijnstuk)m_GOMeting;
                // The end point is shown in the second coordinate panel.
                StatusBarMsg(m_LastP.ToString(), 1);
                if (m_BaseTerm._nrPts == c_Sluiten)
                  goLijnstuk.Sluiten();
                else
                  goLijnstuk.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
                m_BucDigitizer.ToonGrafischObject();
                BepaalFocusStatus();
                // Clearing the last point makes the next click begin a new segment.
                m_LastP = Point.Empty;
                if (m_BaseTerm._Command == EDigiCommand.VERSIE_BUITENRAND)
                  result = goLijnstuk.Lengte(ELijnstukMeting.Opsomming);
                // Each finished segment is posted as soon as its end point arrives, with the
                // configured post and calculation actions.
                Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(result, EDigiCommand.TOONMETING, m_PostActie, m_RekenActie, m_BaseTerm._Command), null);
              }
            }
          }
        }
        else if (m_BaseTerm._Command == EDigiCommand.GET_METING_IN_MP)
        {
          // Running length: the -1 sentinel starts a new sum, and _Lengte then adds up every
          // segment until the measurement is closed.
          if (m_BaseTerm._Lengte == -1)
          {
            m_LastP = Point.Empty;
            if (!m_bGeolat && (BaseTerm._sExtraOpties & 128) != 0)
              MessageBeep(64);
            m_BaseTerm._Lengte = 0;
            m_BaseTerm._nrPts = 0;
          }
          // The start click creates one continuous line object. Unlike the length command, later
          // clicks keep m_LastP set, so every following point is added to this same object until a
          // close request.
          if (m_LastP == Point.Empty)
          {
            // Reset(0) only clears the graphic object and the count; it does not change the status
            // text or the focus.
            Reset(0);
            BaseTerm._sComplMetOK = false;
            if (m_bGeolat)
            {
              m_LastP = m_Geolatpoint;
            }
            else
            {
              m_LastP = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
              if ((BaseTerm._sExtraOpties & 128) != 0)
              {
                MessageBeep(64);
              }
            }
            // The start point is shown in the first coordinate panel, like a segment start in the
            // length command.
            StatusBarMsg(m_LastP.ToString(), 0);
            var lijnstukType = ELijnstukType.Doorgaande_lijn;
            double schaalx1 = BaseTerm._sXScale;
            double schaaly1 = BaseTerm._sYScale;
            if (!m_bGeolat)
            {
              schaalx1 = 100;
              schaaly1 = 100;
            }
            m_GOMeting = new BGOLijnstuk(BMeting.GeefNieuwGoId(), lijnstukType, schaalx1, schaaly1, new List<BCoordinaat> { _statics.Point2Coor(m_LastP) });
            m_BucDigitizer.ToevoegenGrafischObject(m_GOMeting);
          }
          else
          {
            m_DigitResultComp = 0d;
            m_LastP = m_Geolatpoint;
            if (!m_bGeolat)
            {
              m_LastP = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
              if ((BaseTerm._sExtraOpties & 128) != 0)
              {
                MessageBeep(64);
              }
            }
            BGOLijnstuk goLijnstuk = (BGOLijnstuk)m_GOMeting;
            // Each added point is shown in the second coordinate panel.
            StatusBarMsg(m_LastP.ToString(), 1);
            if (m_BaseTerm._nrPts == c_Sluiten)
              goLijnstuk.Sluiten();
            else
              goLijnstuk.ToevoegenCoordinaat(_statics.Point2Coor(m_LastP));
            // The panel is redrawn before the result is computed and posted.
            m_BucDigitizer.ToonGrafischObject();
            double result = 0d;
            var posactie = EPostActie.Geen;
            // In sweep mode the running total is posted instead of the last segment. For example,
            // segments of 2 and 3 post 2 and then 5.
            if (m_BaseTerm._nrPts != c_Sluiten)
            {
              result = goLijnstuk.Lengte(ELijnstukMeting.Opsomming);
              // The running sum is kept in BaseTerm._Lengte, so it survives between clicks.
              m_BaseTerm._Lengte = m_BaseTerm._Lengte + result;
              DigitResultaten(result, goLijnstuk.Opp(ELijnstukMeting.Opsomming), goLijnstuk);
              if (m_RekenActie == ERekenActie.Vegen)
                result = m_BaseTerm._Lengte;
            }
            else
            {
              BaseTerm._sComplMetOK = true;
              BepaalFocusStatus();
              // The configured post action applies only on close; intermediate segments post with
              // no post action, so the cursor stays in place.
              posactie = m_PostActie;
              // On close, the closing segment is measured and added to the sum.
              result = goLijnstuk.Lengte(ELijnstukMeting.Sluiten);
              m_BaseTerm._Lengte = m_BaseTerm._Lengte + result;
              DigitResultaten(result, goLijnstuk.Opp(ELijnstukMeting.Sluiten), goLijnstuk);
              if (m_RekenActie == ERekenActie.Vegen)
                result = m_BaseTerm._Lengte;
              // The running sum is cleared, so the next click starts a new running length.
              m_BaseTerm._Lengte = -1;
            }
            // Intermediate results are posted with no post action. On close, the configured one is
            // used.
            Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(result, EDigiCommand.TOONMETING, posactie, m_RekenActie, m_BaseTerm._Command), null);
            if (m_BaseTerm._nrPts == c_Sluiten)
            {
              // After closing, the state is reset, and the -1 marks the next click as the start of
              // a new running length.
              Reset(1);
              m_BaseTerm._Lengte = -1;
            }
          }
        }
        else if (m_BaseTerm._Command == EDigiCommand.PTNR_ONBEPAALD)
        {
          // Closing a count marks the count object as closed and posts a value of 1 in sweep mode.
          if (m_BaseTerm._nrPts == c_Sluiten)
          {
            BepaalFocusStatus();
            // The count object is marked as closed before a final value of 1 is posted in sweep
            // mode.
            m_GOMeting._AantalClosed = true;
            Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(1d, EDigiCommand.TOONMETING, m_PostActie, ERekenActie.Vegen, m_BaseTerm._Command), null);
            Reset(1);
          }
          else
          {
            Point punt = m_Geolatpoint;
            if (!m_bGeolat)
            {
              punt = m_BucDigitizer.MuisPointNaarPanelPoint(MousePosition);
              if ((BaseTerm._sExtraOpties & 128) != 0)
              {
                MessageBeep(64);
              }
            }
            // Every counted point contributes 1, so for example five clicks post 1 five times.
            double result = 1;
            var regelbij = ERekenActie.Opsomming;
            // The first point of a count creates the count object; later points are added to the
            // same object.
            if (m_GOMeting is not BGOAantal)
            {
              double schaalx1 = BaseTerm._sXScale;
              double schaaly1 = BaseTerm._sYScale;
              if (!m_bGeolat)
              {
                schaalx1 = 100;
                schaaly1 = 100;
              }
              // The count object holds all clicked points and is added to the panel once.
              m_GOMeting = new BGOAantal(BMeting.GeefNieuwGoId(), schaalx1, schaaly1, new List<BCoordinaat> { _statics.Point2Coor(punt) });
              m_BucDigitizer.ToevoegenGrafischObject(m_GOMeting);

              // Option bit 8 makes only the first point of a count post in sweep mode; later
              // points post as an enumeration.
              if ((BaseTerm._sExtraOpties & 8) != 0)
              {
                regelbij = ERekenActie.Vegen;
              }
            }
            else
            {
              ((BGOAantal)m_GOMeting).ToevoegenCoordinaat(_statics.Point2Coor(punt));
            }

            // The panel is redrawn so the new point shows before the value is posted.
            m_BucDigitizer.ToonGrafischObject();
            // Later points use Opsomming unless the first-point rule above set Vegen.
            Invoke(m_DigitClntDlgte, 1, m_GOMeting, new BDigiEventArgs(result, EDigiCommand.TOONMETING, m_PostActie, regelbij, m_BaseTerm._Command), null);
          }
        }
      }
    }

    public void OnDigitThreadTransport(object sender, object transport)
    {
      // Only the height dialog delivers a height here; it turns the pending polygon into a volume
      // result.
      if (sender is BDigitHoogteDlg)
      {
        BGOVeelhoek goVeelhoek = m_GOMeting as BGOVeelhoek;
        if (goVeelhoek != null)
        {
          // The transport value must be a boxed double, or the cast throws.
          goVeelhoek._Hoogte = (double)transport;
          // The event always carries HOOGTEVERSCHIL_METING as its command, whatever command is
          // current when the height arrives.
          BDigiEventArgs args = new BDigiEventArgs(goVeelhoek._Result, EDigiCommand.TOONMETING, m_PostActie, m_RekenActie, EDigiCommand.HOOGTEVERSCHIL_METING);
          // Control.Invoke runs the client delegate on this form's UI thread, because the height
          // may arrive from another thread.
          Invoke(m_DigitClntDlgte, 1, goVeelhoek, args, null);
        }
      }
    }
   
    /// <summary>
    /// Static, so callers can test the display mode without a form instance.
    /// </summary>
    public static bool IsMetingDisplayActieveRij()
    {
      return (s_MetingDisplay & EMetingDisplay.ActieveRij) != 0;
    }

    public static bool IsMetingDisplayOpenMeetstaat()
    {
      return (s_MetingDisplay & EMetingDisplay.OpenMeetstaat) != 0;
    }

    public static bool IsMetingDisplayOpenMeetstaatVegen()
    {
      // With value 6 as the mask, this is true when either ActieveRij or OpenMeetstaat is set.
      return (s_MetingDisplay & EMetingDisplay.OpenMeetstaatVegen) != 0;
    }

    public static BMetingKoppeling GeefMetingKoppeling()
    {
      // Returns whatever was last set, or null if nothing has been set yet.
      return s_MetingKoppeling;
    }

    public static void MetingKoppelingInstellen(BMetingKoppeling metingKoppeling)
    {
      // Replaces the link for every instance at once, because the field is static.
      s_MetingKoppeling = metingKoppeling;
    }

    #region Designer generated code

    // Required by Designer
    private IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the components container is disposed here. It holds the image list and the toolbar
      // manager, which InitializeComponent creates with this container.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer-created controls. The constructor and handlers use the status bar and digitizer
    /// panel directly.
    /// </summary>
    private BucStatusbar m_BucStatusbar;
    private ImageList il_Menu;
    private BucDigitizer m_BucDigitizer;

    //Required by the Windows Form Designer
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager MainFrameBarManager;

    private Infragistics.Win.Misc.UltraPanel BForm_Fill_Panel;
    private UltraToolbarsDockArea _BForm_Toolbars_Dock_Area_Left;
    private UltraToolbarsDockArea _BForm_Toolbars_Dock_Area_Right;
    private UltraToolbarsDockArea _BForm_Toolbars_Dock_Area_Bottom;
    private UltraToolbarsDockArea _BForm_Toolbars_Dock_Area_Top;

    #endregion

    #region Public properties

    /// <summary>
    /// Hidden from the designer's property grid. Returns the help provider taken from the wrapper
    /// in the constructor.
    /// </summary>
    [Browsable(false)]
    public HelpProvider _HelpProvider
    {
      get { return m_HelpProvider; }
    }

    /// <summary>
    /// Read-only view of the measurement in progress; it is null after any Reset.
    /// </summary>
    public BGrafischObject _GOMeting
    {
      get { return m_GOMeting; }
    }

    public BucDigitizer _BucDigitizer
    {
      get { return m_BucDigitizer; }
    }

    /// <summary>
    /// Null when the digitizer module is not licensed.
    /// </summary>
    public BaseTerm _BaseTerm
    {
      get { return m_BaseTerm; }
    }

    /// <summary>
    /// Complement of the last result, for example the perimeter after an area was posted.
    /// </summary>
    public double _DigitResultComp
    {
      get { return m_DigitResultComp; }
    }

    /// <summary>
    /// Passes straight through to the digitizer panel's grid.
    /// </summary>
    public BucGrid _Grid
    {
      get { return m_BucDigitizer._Grid; }
      set { m_BucDigitizer._Grid = value; }
    }

    /// <summary>
    /// Setting this does not refresh the status text. DigitFunc calls ShowStatus itself after
    /// changing it.
    /// </summary>
    public ERekenActie _RekenActie
    {
      get { return m_RekenActie; }
      set { m_RekenActie = value; }
    }

    /// <summary>
    /// Like _RekenActie, setting this leaves the status text unchanged until the next ShowStatus.
    /// </summary>
    public EPostActie _PostActie
    {
      get { return m_PostActie; }
      set { m_PostActie = value; }
    }
    
    public string _RekenActieAlsTekst
    {
      get { return RekenActieAlsTekst(m_RekenActie); }
    }

    public string _PostActieAlsTekst
    {
      get { return PostActieAlsTekst(m_PostActie); }
    }

    /// <summary>
    /// Writes the same tablet coordinate as USER_EXIT, so the next tablet click uses it.
    /// </summary>
    public Point _Point
    {
      get { return m_Geolatpoint; }
      set { m_Geolatpoint = value; }
    }

    /// <summary>
    /// Null after line results and at the start of every accepted click.
    /// </summary>
    public BGrafischObject _DigitMetingComp
    {
      get { return m_DigitMetingComp; }
    }

    /// <summary>
    /// Write-only. The host sets it so that scale clicks can pass the tablet point on, and it may
    /// stay null.
    /// </summary>
    public BDigitThreadTransportDlgte _BDigitThreadTransportDlgte
    {
      set { m_DigitThreadTransportDlgte = value; }
    }

    /// <summary>
    /// Write-only. While it is null, ZetFocusOpAnderScherm does nothing and returns false.
    /// </summary>
    public BucDigitizerFocusDlgte _BucDigitizerFocusDlgte
    {
      set { m_BucDigitizerFocusDlgte = value; }
    }

    /// <summary>
    /// Must be set before any status update or result is posted, because those calls invoke it
    /// directly.
    /// </summary>
    public DigitClntDlgte _DigitClntDlgte
    {
      get { return m_DigitClntDlgte; }
      set { m_DigitClntDlgte = value; }
    }

    /// <summary>
    /// Bound to OnDigitObject in the constructor; it never changes afterwards.
    /// </summary>
    public BucDigitObjectDlgte _BucDigitObjectDlgte
    {
      get { return m_BucDigitObjectDlgte; }
    }

    #endregion

    #region DesignerGenerated

    /// <summary>
    /// Designer code builds the main menu bar with four popups, a button bar and a shared tool
    /// collection, with tool keys taken from the constants above. Appearance image numbers index
    /// il_Menu, and ToolClick is wired last so that every tool routes through
    /// MainFrameBarManager_ToolClick.
    /// </summary>
    [SuppressMessage("Naming", "CA1707:Identifiers should not contain underscores", Justification = "De naam moet dit formaat hebben.")]
    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BDigitizerForm));
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbarMenu = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarMenu");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolBestand = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_BESTAND);
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolMeten = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuMeten");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolInstellingen = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuInstellingen");
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolHelp = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_HELP);
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbarKnoppenbalk = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbarKnoppenbalk");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstNieuwBalk = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_NIEUW);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstOpslaanBalk = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_OPSLAAN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstAfdrukkenBalk = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_AFDRUKKEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnLengteBalk = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_LENGTE);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnCumLengte = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_CUMLENGTE);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnAantal = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_AANTAL);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnInhoud = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_INHOUD);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppRechthoek = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPRECHTHOEK);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppCirkel = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPCIRKEL);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppVeelhoek = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPVEELHOEK);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOmtrekRechthoek = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OMTREKRECHTHOEK);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOmtrekCirkel = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OMTREKCIRKEL);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnSluiten = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_SLUITEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInsSchaalBalk = new Infragistics.Win.UltraWinToolbars.ButtonTool(INSTELLINGEN_SCHAAL);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInsAlgemeenBalk = new Infragistics.Win.UltraWinToolbars.ButtonTool(INSTELLINGEN_ALGEMEEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHlpHelpBalk = new Infragistics.Win.UltraWinToolbars.ButtonTool(HELP_HELP);
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolMtn = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuMeten");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnLengteMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_LENGTE);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnCumLengteMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_CUMLENGTE);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnAantalMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_AANTAL);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnInhoudMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_INHOUD);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppRechthoekMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPRECHTHOEK);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppCirkelMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPCIRKEL);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppVeelhoekMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPVEELHOEK);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOmtrekRechthoekMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OMTREKRECHTHOEK);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOmtrekCirkelMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OMTREKCIRKEL);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnSluitenMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_SLUITEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnReturnMenu = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_RETURN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnAantalTool = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_AANTAL);
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolBestand1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_BESTAND);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstNieuwBestand = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_NIEUW);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstOpslaanBestand = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_OPSLAAN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstAfdrukkenBestand = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_AFDRUKKEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstSluitenBestand = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_SLUITEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_NIEUW);
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstOpslaan = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_OPSLAAN);
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstAfdrukken = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_AFDRUKKEN);
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolBstSluiten = new Infragistics.Win.UltraWinToolbars.ButtonTool(BESTAND_SLUITEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnLengte = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_LENGTE);
      Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolInstellingen1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("MenuInstellingen");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInsAlgemeen1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(INSTELLINGEN_ALGEMEEN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInsSchaal1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(INSTELLINGEN_SCHAAL);
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolHelp1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool(MENU_HELP);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHlpHelp1 = new Infragistics.Win.UltraWinToolbars.ButtonTool(HELP_HELP);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnCumLengteNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_CUMLENGTE);
      Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnInhoudNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_INHOUD);
      Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppRechthoekNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPRECHTHOEK);
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppCirkelNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPCIRKEL);
      Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOppVeelhoekNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OPPVEELHOEK);
      Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOmtrekRechthoekNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OMTREKRECHTHOEK);
      Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnOmtrekCirkelNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_OMTREKCIRKEL);
      Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnSluitenNieuw = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_SLUITEN);
      Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolMtnReturn = new Infragistics.Win.UltraWinToolbars.ButtonTool(METEN_RETURN);
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInsAlgemeen = new Infragistics.Win.UltraWinToolbars.ButtonTool(INSTELLINGEN_ALGEMEEN);
      Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolInsSchaal = new Infragistics.Win.UltraWinToolbars.ButtonTool(INSTELLINGEN_SCHAAL);
      Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHlpHelp = new Infragistics.Win.UltraWinToolbars.ButtonTool(HELP_HELP);
      Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuToolPopup = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Digitizer popup menu");
      Infragistics.Win.UltraWinToolbars.ButtonTool complementDruk = new Infragistics.Win.UltraWinToolbars.ButtonTool("DigitizerComplement");
      this.BForm_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
      this.m_BucDigitizer = new TalviNix.UI.Brink.BucDigitizer();
      this.m_BucStatusbar = new TalviNix.UI.Brink.BucStatusbar();
      this.il_Menu = new System.Windows.Forms.ImageList(this.components);
      this.MainFrameBarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._BForm_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._BForm_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._BForm_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._BForm_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.BForm_Fill_Panel.ClientArea.SuspendLayout();
      this.BForm_Fill_Panel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.MainFrameBarManager)).BeginInit();
      this.SuspendLayout();
      // 
      // BForm_Fill_Panel
      // 
      this.BForm_Fill_Panel.ClientArea.Controls.Add(this.m_BucDigitizer);
      this.BForm_Fill_Panel.ClientArea.Controls.Add(this.m_BucStatusbar);
      resources.ApplyResources(this.BForm_Fill_Panel, "BForm_Fill_Panel");
      this.BForm_Fill_Panel.Name = "BForm_Fill_Panel";
      // 
      // m_BucDigitizer
      // 
      this.m_BucDigitizer._DockTitel = System.Windows.Forms.DockStyle.None;
      this.m_BucDigitizer._Grid = null;
      this.m_BucDigitizer._Label = null;
      this.m_BucDigitizer._ShowTitel = false;
      this.m_BucDigitizer._Titel = "Onderwerp";
      this.m_BucDigitizer._ToonProductNaam = false;
      resources.ApplyResources(this.m_BucDigitizer, "m_BucDigitizer");
      this.m_BucDigitizer.Name = "m_BucDigitizer";
      // 
      // m_BucStatusbar
      // 
      resources.ApplyResources(this.m_BucStatusbar, "m_BucStatusbar");
      this.m_BucStatusbar.BackColor = System.Drawing.SystemColors.Control;
      this.m_BucStatusbar.HasProgress = true;
      this.m_BucStatusbar.Name = "m_BucStatusbar";
      this.m_BucStatusbar.TabStop = false;
      // 
      // il_Menu
      // 
      this.il_Menu.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
      this.il_Menu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("il_Menu.ImageStream")));
      this.il_Menu.TransparentColor = System.Drawing.Color.Transparent;
      this.il_Menu.Images.SetKeyName(0, "");
      this.il_Menu.Images.SetKeyName(1, "");
      this.il_Menu.Images.SetKeyName(2, "");
      this.il_Menu.Images.SetKeyName(3, "lengte.ico");
      this.il_Menu.Images.SetKeyName(4, "lengte-cum.ico");
      this.il_Menu.Images.SetKeyName(5, "hoeveelheid.ico");
      this.il_Menu.Images.SetKeyName(6, "inhoud.ico");
      this.il_Menu.Images.SetKeyName(7, "opp-rechth.ico");
      this.il_Menu.Images.SetKeyName(8, "opp-cirkel.ico");
      this.il_Menu.Images.SetKeyName(9, "opp-veelh.ico");
      this.il_Menu.Images.SetKeyName(10, "omtr-rechth.ico");
      this.il_Menu.Images.SetKeyName(11, "omtr-cirkel.ico");
      this.il_Menu.Images.SetKeyName(12, "omtr-veelh.ico");
      this.il_Menu.Images.SetKeyName(13, "algemeen.ico");
      this.il_Menu.Images.SetKeyName(14, "sluiten.ico");
      this.il_Menu.Images.SetKeyName(15, "HlpHelp.png");
      this.il_Menu.Images.SetKeyName(16, "schaal.ico");
      // 
      // MainFrameBarManager
      // 
      this.MainFrameBarManager.DesignerFlags = 1;
      this.MainFrameBarManager.DockWithinContainer = this;
      this.MainFrameBarManager.DockWithinContainerBaseType = typeof(TalviNix.UI.Brink.BForm);
      this.MainFrameBarManager.ImageListLarge = this.il_Menu;
      this.MainFrameBarManager.ImageListSmall = this.il_Menu;
      this.MainFrameBarManager.MenuSettings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Menu;
      this.MainFrameBarManager.ShowFullMenusDelay = 500;
      ultraToolbarMenu.DockedColumn = 0;
      ultraToolbarMenu.DockedRow = 0;
      ultraToolbarMenu.IsMainMenuBar = true;
      ultraToolbarMenu.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolBestand,
            popupMenuToolMeten,
            popupMenuToolInstellingen,
            popupMenuToolHelp});
      resources.ApplyResources(ultraToolbarMenu, "ultraToolbar1");
      ultraToolbarKnoppenbalk.DockedColumn = 0;
      ultraToolbarKnoppenbalk.DockedRow = 1;
      buttonToolMtnLengteBalk.InstanceProps.IsFirstInGroup = true;
      buttonToolInsAlgemeenBalk.InstanceProps.IsFirstInGroup = true;
      ultraToolbarKnoppenbalk.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolBstNieuwBalk,
            buttonToolBstOpslaanBalk,
            buttonToolBstAfdrukkenBalk,
            buttonToolMtnLengteBalk,
            buttonToolMtnCumLengte,
            buttonToolMtnAantal,
            buttonToolMtnInhoud,
            buttonToolMtnOppRechthoek,
            buttonToolMtnOppCirkel,
            buttonToolMtnOppVeelhoek,
            buttonToolMtnOmtrekRechthoek,
            buttonToolMtnOmtrekCirkel,
            buttonToolMtnSluiten,
            buttonToolInsSchaalBalk,
            buttonToolInsAlgemeenBalk,
            buttonToolHlpHelpBalk});
      resources.ApplyResources(ultraToolbarKnoppenbalk, "ultraToolbar2");
      this.MainFrameBarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbarMenu,
            ultraToolbarKnoppenbalk});
      resources.ApplyResources(popupMenuToolMtn.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
      buttonToolMtnOppRechthoekMenu.InstanceProps.IsFirstInGroup = true;
      buttonToolMtnOmtrekRechthoekMenu.InstanceProps.IsFirstInGroup = true;
      popupMenuToolMtn.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolMtnLengteMenu,
            buttonToolMtnCumLengteMenu,
            buttonToolMtnAantalMenu,
            buttonToolMtnInhoudMenu,
            buttonToolMtnOppRechthoekMenu,
            buttonToolMtnOppCirkelMenu,
            buttonToolMtnOppVeelhoekMenu,
            buttonToolMtnOmtrekRechthoekMenu,
            buttonToolMtnOmtrekCirkelMenu,
            buttonToolMtnSluitenMenu,
            buttonToolMtnReturnMenu});
      popupMenuToolMtn.ForceApplyResources = "SharedPropsInternal";
      appearance1.Image = 5;
      resources.ApplyResources(appearance1.FontData, "appearance1.FontData");
      resources.ApplyResources(appearance1, "appearance1");
      appearance1.ForceApplyResources = "FontData|";
      buttonToolMtnAantalTool.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
      appearance2.Image = 5;
      resources.ApplyResources(appearance2.FontData, "appearance2.FontData");
      resources.ApplyResources(appearance2, "appearance2");
      appearance2.ForceApplyResources = "FontData|";
      buttonToolMtnAantalTool.SharedPropsInternal.AppearancesSmall.Appearance = appearance2;
      resources.ApplyResources(buttonToolMtnAantalTool.SharedPropsInternal, "buttonTool11.SharedPropsInternal");
      buttonToolMtnAantalTool.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(popupMenuToolBestand1.SharedPropsInternal, "popupMenuTool5.SharedPropsInternal");
      popupMenuToolBestand1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolBstNieuwBestand,
            buttonToolBstOpslaanBestand,
            buttonToolBstAfdrukkenBestand,
            buttonToolBstSluitenBestand});
      popupMenuToolBestand1.ForceApplyResources = "SharedPropsInternal";
      appearance3.Image = 0;
      resources.ApplyResources(appearance3.FontData, "appearance3.FontData");
      resources.ApplyResources(appearance3, "appearance3");
      appearance3.ForceApplyResources = "FontData|";
      buttonToolBstNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
      appearance4.Image = 0;
      resources.ApplyResources(appearance4.FontData, "appearance4.FontData");
      resources.ApplyResources(appearance4, "appearance4");
      appearance4.ForceApplyResources = "FontData|";
      buttonToolBstNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
      resources.ApplyResources(buttonToolBstNieuw.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
      buttonToolBstNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance5.Image = 1;
      resources.ApplyResources(appearance5.FontData, "appearance5.FontData");
      resources.ApplyResources(appearance5, "appearance5");
      appearance5.ForceApplyResources = "FontData|";
      buttonToolBstOpslaan.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
      appearance6.Image = 1;
      resources.ApplyResources(appearance6.FontData, "appearance6.FontData");
      resources.ApplyResources(appearance6, "appearance6");
      appearance6.ForceApplyResources = "FontData|";
      buttonToolBstOpslaan.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
      resources.ApplyResources(buttonToolBstOpslaan.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
      buttonToolBstOpslaan.ForceApplyResources = "SharedPropsInternal";
      appearance7.Image = 2;
      resources.ApplyResources(appearance7.FontData, "appearance7.FontData");
      resources.ApplyResources(appearance7, "appearance7");
      appearance7.ForceApplyResources = "FontData|";
      buttonToolBstAfdrukken.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
      appearance8.Image = 2;
      resources.ApplyResources(appearance8.FontData, "appearance8.FontData");
      resources.ApplyResources(appearance8, "appearance8");
      appearance8.ForceApplyResources = "FontData|";
      buttonToolBstAfdrukken.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
      resources.ApplyResources(buttonToolBstAfdrukken.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
      buttonToolBstAfdrukken.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(buttonToolBstSluiten.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
      buttonToolBstSluiten.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlF4;
      buttonToolBstSluiten.ForceApplyResources = "SharedPropsInternal";
      appearance9.Image = 3;
      resources.ApplyResources(appearance9.FontData, "appearance9.FontData");
      resources.ApplyResources(appearance9, "appearance9");
      appearance9.ForceApplyResources = "FontData|";
      buttonToolMtnLengte.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
      appearance10.Image = 3;
      resources.ApplyResources(appearance10.FontData, "appearance10.FontData");
      resources.ApplyResources(appearance10, "appearance10");
      appearance10.ForceApplyResources = "FontData|";
      buttonToolMtnLengte.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
      resources.ApplyResources(buttonToolMtnLengte.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
      buttonToolMtnLengte.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(popupMenuToolInstellingen1.SharedPropsInternal, "popupMenuTool10.SharedPropsInternal");
      popupMenuToolInstellingen1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolInsAlgemeen1,
            buttonToolInsSchaal1});
      popupMenuToolInstellingen1.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(popupMenuToolHelp1.SharedPropsInternal, "popupMenuTool12.SharedPropsInternal");
      popupMenuToolHelp1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolHlpHelp1});
      popupMenuToolHelp1.ForceApplyResources = "SharedPropsInternal";
      appearance11.Image = 4;
      resources.ApplyResources(appearance11.FontData, "appearance11.FontData");
      resources.ApplyResources(appearance11, "appearance11");
      appearance11.ForceApplyResources = "FontData|";
      buttonToolMtnCumLengteNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
      appearance12.Image = 4;
      resources.ApplyResources(appearance12.FontData, "appearance12.FontData");
      resources.ApplyResources(appearance12, "appearance12");
      appearance12.ForceApplyResources = "FontData|";
      buttonToolMtnCumLengteNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
      resources.ApplyResources(buttonToolMtnCumLengteNieuw.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
      buttonToolMtnCumLengteNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance13.Image = 6;
      resources.ApplyResources(appearance13.FontData, "appearance13.FontData");
      resources.ApplyResources(appearance13, "appearance13");
      appearance13.ForceApplyResources = "FontData|";
      buttonToolMtnInhoudNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
      appearance14.Image = 6;
      resources.ApplyResources(appearance14.FontData, "appearance14.FontData");
      resources.ApplyResources(appearance14, "appearance14");
      appearance14.ForceApplyResources = "FontData|";
      buttonToolMtnInhoudNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
      resources.ApplyResources(buttonToolMtnInhoudNieuw.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
      buttonToolMtnInhoudNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance15.Image = 7;
      resources.ApplyResources(appearance15.FontData, "appearance15.FontData");
      resources.ApplyResources(appearance15, "appearance15");
      appearance15.ForceApplyResources = "FontData|";
      buttonToolMtnOppRechthoekNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
      appearance16.Image = 7;
      resources.ApplyResources(appearance16.FontData, "appearance16.FontData");
      resources.ApplyResources(appearance16, "appearance16");
      appearance16.ForceApplyResources = "FontData|";
      buttonToolMtnOppRechthoekNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
      resources.ApplyResources(buttonToolMtnOppRechthoekNieuw.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
      buttonToolMtnOppRechthoekNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance17.Image = 8;
      resources.ApplyResources(appearance17.FontData, "appearance17.FontData");
      resources.ApplyResources(appearance17, "appearance17");
      appearance17.ForceApplyResources = "FontData|";
      buttonToolMtnOppCirkelNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
      appearance18.Image = 8;
      resources.ApplyResources(appearance18.FontData, "appearance18.FontData");
      resources.ApplyResources(appearance18, "appearance18");
      appearance18.ForceApplyResources = "FontData|";
      buttonToolMtnOppCirkelNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
      resources.ApplyResources(buttonToolMtnOppCirkelNieuw.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
      buttonToolMtnOppCirkelNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance19.Image = 9;
      resources.ApplyResources(appearance19.FontData, "appearance19.FontData");
      resources.ApplyResources(appearance19, "appearance19");
      appearance19.ForceApplyResources = "FontData|";
      buttonToolMtnOppVeelhoekNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
      appearance20.Image = 9;
      resources.ApplyResources(appearance20.FontData, "appearance20.FontData");
      resources.ApplyResources(appearance20, "appearance20");
      appearance20.ForceApplyResources = "FontData|";
      buttonToolMtnOppVeelhoekNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
      resources.ApplyResources(buttonToolMtnOppVeelhoekNieuw.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
      buttonToolMtnOppVeelhoekNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance21.Image = 10;
      resources.ApplyResources(appearance21.FontData, "appearance21.FontData");
      resources.ApplyResources(appearance21, "appearance21");
      appearance21.ForceApplyResources = "FontData|";
      buttonToolMtnOmtrekRechthoekNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance21;
      appearance22.Image = 10;
      resources.ApplyResources(appearance22.FontData, "appearance22.FontData");
      resources.ApplyResources(appearance22, "appearance22");
      appearance22.ForceApplyResources = "FontData|";
      buttonToolMtnOmtrekRechthoekNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance22;
      resources.ApplyResources(buttonToolMtnOmtrekRechthoekNieuw.SharedPropsInternal, "buttonTool34.SharedPropsInternal");
      buttonToolMtnOmtrekRechthoekNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance23.Image = 11;
      resources.ApplyResources(appearance23.FontData, "appearance23.FontData");
      resources.ApplyResources(appearance23, "appearance23");
      appearance23.ForceApplyResources = "FontData|";
      buttonToolMtnOmtrekCirkelNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance23;
      appearance24.Image = 11;
      resources.ApplyResources(appearance24.FontData, "appearance24.FontData");
      resources.ApplyResources(appearance24, "appearance24");
      appearance24.ForceApplyResources = "FontData|";
      buttonToolMtnOmtrekCirkelNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance24;
      resources.ApplyResources(buttonToolMtnOmtrekCirkelNieuw.SharedPropsInternal, "buttonTool35.SharedPropsInternal");
      buttonToolMtnOmtrekCirkelNieuw.ForceApplyResources = "SharedPropsInternal";
      appearance25.Image = 14;
      resources.ApplyResources(appearance25.FontData, "appearance25.FontData");
      resources.ApplyResources(appearance25, "appearance25");
      appearance25.ForceApplyResources = "FontData|";
      buttonToolMtnSluitenNieuw.SharedPropsInternal.AppearancesLarge.Appearance = appearance25;
      appearance26.Image = 14;
      resources.ApplyResources(appearance26.FontData, "appearance26.FontData");
      resources.ApplyResources(appearance26, "appearance26");
      appearance26.ForceApplyResources = "FontData|";
      buttonToolMtnSluitenNieuw.SharedPropsInternal.AppearancesSmall.Appearance = appearance26;
      resources.ApplyResources(buttonToolMtnSluitenNieuw.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
      buttonToolMtnSluitenNieuw.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(buttonToolMtnReturn.SharedPropsInternal, "buttonTool39.SharedPropsInternal");
      buttonToolMtnReturn.ForceApplyResources = "SharedPropsInternal";
      appearance27.Image = 13;
      resources.ApplyResources(appearance27.FontData, "appearance27.FontData");
      resources.ApplyResources(appearance27, "appearance27");
      appearance27.ForceApplyResources = "FontData|";
      buttonToolInsAlgemeen.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
      appearance28.Image = 13;
      resources.ApplyResources(appearance28.FontData, "appearance28.FontData");
      resources.ApplyResources(appearance28, "appearance28");
      appearance28.ForceApplyResources = "FontData|";
      buttonToolInsAlgemeen.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
      resources.ApplyResources(buttonToolInsAlgemeen.SharedPropsInternal, "buttonTool42.SharedPropsInternal");
      buttonToolInsAlgemeen.ForceApplyResources = "SharedPropsInternal";
      appearance29.Image = 16;
      resources.ApplyResources(appearance29.FontData, "appearance29.FontData");
      resources.ApplyResources(appearance29, "appearance29");
      appearance29.ForceApplyResources = "FontData|";
      buttonToolInsSchaal.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
      appearance30.Image = 16;
      resources.ApplyResources(appearance30.FontData, "appearance30.FontData");
      resources.ApplyResources(appearance30, "appearance30");
      appearance30.ForceApplyResources = "FontData|";
      buttonToolInsSchaal.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
      resources.ApplyResources(buttonToolInsSchaal.SharedPropsInternal, "buttonTool43.SharedPropsInternal");
      buttonToolInsSchaal.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
      buttonToolInsSchaal.ForceApplyResources = "SharedPropsInternal";
      appearance31.Image = 15;
      resources.ApplyResources(appearance31.FontData, "appearance31.FontData");
      resources.ApplyResources(appearance31, "appearance31");
      appearance31.ForceApplyResources = "FontData|";
      buttonToolHlpHelp.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
      appearance32.Image = 15;
      resources.ApplyResources(appearance32.FontData, "appearance32.FontData");
      resources.ApplyResources(appearance32, "appearance32");
      appearance32.ForceApplyResources = "FontData|";
      buttonToolHlpHelp.SharedPropsInternal.AppearancesSmall.Appearance = appearance32;
      resources.ApplyResources(buttonToolHlpHelp.SharedPropsInternal, "buttonTool44.SharedPropsInternal");
      buttonToolHlpHelp.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(popupMenuToolPopup.SharedPropsInternal, "popupMenuTool13.SharedPropsInternal");
      popupMenuToolPopup.ForceApplyResources = "SharedPropsInternal";
      resources.ApplyResources(complementDruk.SharedPropsInternal, "buttonTool12.SharedPropsInternal");
      complementDruk.ForceApplyResources = "SharedPropsInternal";
      this.MainFrameBarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuToolMtn,
            buttonToolMtnAantalTool,
            popupMenuToolBestand1,
            buttonToolBstNieuw,
            buttonToolBstOpslaan,
            buttonToolBstAfdrukken,
            buttonToolBstSluiten,
            buttonToolMtnLengte,
            popupMenuToolInstellingen1,
            popupMenuToolHelp1,
            buttonToolMtnCumLengteNieuw,
            buttonToolMtnInhoudNieuw,
            buttonToolMtnOppRechthoekNieuw,
            buttonToolMtnOppCirkelNieuw,
            buttonToolMtnOppVeelhoekNieuw,
            buttonToolMtnOmtrekRechthoekNieuw,
            buttonToolMtnOmtrekCirkelNieuw,
            buttonToolMtnSluitenNieuw,
            buttonToolMtnReturn,
            buttonToolInsAlgemeen,
            buttonToolInsSchaal,
            buttonToolHlpHelp,
            popupMenuToolPopup,
            complementDruk});
      this.MainFrameBarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.MainFrameBarManager_ToolClick);
      // 
      // _BForm_Toolbars_Dock_Area_Left
      // 
      this._BForm_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BForm_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
      this._BForm_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
      this._BForm_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this._BForm_Toolbars_Dock_Area_Left, "_BForm_Toolbars_Dock_Area_Left");
      this._BForm_Toolbars_Dock_Area_Left.Name = "_BForm_Toolbars_Dock_Area_Left";
      this._BForm_Toolbars_Dock_Area_Left.ToolbarsManager = this.MainFrameBarManager;
      // 
      // _BForm_Toolbars_Dock_Area_Right
      // 
      this._BForm_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BForm_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
      this._BForm_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
      this._BForm_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this._BForm_Toolbars_Dock_Area_Right, "_BForm_Toolbars_Dock_Area_Right");
      this._BForm_Toolbars_Dock_Area_Right.Name = "_BForm_Toolbars_Dock_Area_Right";
      this._BForm_Toolbars_Dock_Area_Right.ToolbarsManager = this.MainFrameBarManager;
      // 
      // _BForm_Toolbars_Dock_Area_Top
      // 
      this._BForm_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BForm_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
      this._BForm_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
      this._BForm_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this._BForm_Toolbars_Dock_Area_Top, "_BForm_Toolbars_Dock_Area_Top");
      this._BForm_Toolbars_Dock_Area_Top.Name = "_BForm_Toolbars_Dock_Area_Top";
      this._BForm_Toolbars_Dock_Area_Top.ToolbarsManager = this.MainFrameBarManager;
      // 
      // _BForm_Toolbars_Dock_Area_Bottom
      // 
      this._BForm_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this._BForm_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
      this._BForm_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
      this._BForm_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
      resources.ApplyResources(this._BForm_Toolbars_Dock_Area_Bottom, "_BForm_Toolbars_Dock_Area_Bottom");
      this._BForm_Toolbars_Dock_Area_Bottom.Name = "_BForm_Toolbars_Dock_Area_Bottom";
      this._BForm_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.MainFrameBarManager;
      // 
      // $this
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.BForm_Fill_Panel);
      this.Controls.Add(this._BForm_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._BForm_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._BForm_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._BForm_Toolbars_Dock_Area_Top);
      this.Name = "BDigitizerForm";
      this.ShowInTaskbar = true;
      this.BForm_Fill_Panel.ClientArea.ResumeLayout(false);
      this.BForm_Fill_Panel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.MainFrameBarManager)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
