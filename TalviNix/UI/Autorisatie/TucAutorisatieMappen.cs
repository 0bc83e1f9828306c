/*
 * Edits which server folders the role chosen on the surrounding authorization screen may use, one
 * folder kind at a time. The combo sets m_MapContext, and MapContextTonen lists the locations of
 * the role's objects of that kind. Add and change open a folder dialog through KiesMap, which
 * checks the choice against the role's folders of clashing kinds before changing the role's
 * collection; delete removes the entry ZoekIndex finds. Each change goes straight into the role's
 * collection and is reported through RolGewijzigd; a new role selection refreshes the list and
 * enables or disables all controls.
 */
namespace TalviNix.UI.Autorisatie
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Windows.Forms;
  using TalviNix.Business.Interfaces;
  using TalviNix.BL;
  using TalviNix.Data;
  using TalviNix.DependencyConfiguration;
  using TalviNix.Interfaces;
  using TalviNix.UI.Beheer;
  using TalviNix.UI.Brink;
  using TalviNix.UI.Programma;
  using Microsoft.Extensions.Logging;
  using TalviNix.Interfaces.Extensions;

  public partial class TucAutorisatieMappen : BucTitel
  {
    /// <summary>
    /// Tab name on which btnNieuw_Click refreshes the list.
    /// </summary>
    private const string c_FunctiesTab = "m_FunctiesTab";
    private readonly BucAutorisatie m_Autorisatie;
    /// <summary>
    /// Starts as Begroting to match the first combo entry.
    /// </summary>
    private EMapContext m_MapContext = EMapContext.Begroting;
    private readonly IServerMap _serverMap = IoC.Resolve<IServerMap>();
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();
    /// <summary>
    /// The combo handler maps a chosen text to a kind by its position in this list, not by the
    /// combo's index.
    /// </summary>
    private readonly List<string> m_Weergaves = new List<string>
      {
        ProjectResources.TRAut_Map_Begrotingen,
        ProjectResources.TRAut_Map_Referentiebegrotingen,
        ProjectResources.TRAut_Map_Basisbegrotingen,
        ProjectResources.TRAut_Map_Reservekopiën,
        ProjectResources.TRAut_Map_Backup_begrotingen,
        ProjectResources.TRAut_Map_Projecten
      };

    public TucAutorisatieMappen(BucAutorisatie ucAutorisatie)
    {
      InitializeComponent();
      m_Autorisatie = ucAutorisatie;
      ZetMuterenStatus(m_Autorisatie._lbRollen.SelectedItem != null);

      // Without the Reserve flag the entries at 3 and 4 are left out; since the handler looks
      // texts up in m_Weergaves, the fourth combo entry still maps to Project.
      if ((BucBeheerWeergave._sWeergaveLijst & BucBeheerWeergave.EWeergaveLijst.Reserve) != 0)
      {
        m_cbxMapsoort.Items.AddRange(m_Weergaves.ToArray());
      }
      else
      {
        m_cbxMapsoort.Items.Add(m_Weergaves[0]);
        m_cbxMapsoort.Items.Add(m_Weergaves[1]);
        m_cbxMapsoort.Items.Add(m_Weergaves[2]);
        m_cbxMapsoort.Items.Add(m_Weergaves[5]);
      }

      // Raises SelectedIndexChanged, which sets m_MapContext and fills the list; the role may
      // still be null here, which MapContextTonen handles.
      m_cbxMapsoort.SelectedIndex = 0;

      // After the screen's own SelectedValueChanged, which takes the chosen role (Mono raises
      // SelectedIndexChanged before it).
      m_Autorisatie._lbRollen.SelectedValueChanged += lbRollen_SelectedIndexChanged;
      m_Autorisatie._btnNieuw.Click += btnNieuw_Click;
    }

    #region Private methods

    private int GeefRolId()
    {
      return m_Autorisatie._Rol._Id;
    }

    /// <summary>
    /// Shows a message and returns false when the map is already linked to this role under a
    /// clashing kind. Referentie and Basis clash with Backup and Kopie; Kopie and Backup clash with
    /// each other and with Begroting, Referentie and Basis; other kinds are not checked.
    /// </summary>
    protected bool DirnaamControleren(int mapId)
    {
      EMapContext[] testContexten = null;

      switch(m_MapContext)
      {
        case EMapContext.Referentie:
        case EMapContext.Basis:
          testContexten = new EMapContext[] { EMapContext.Backup, EMapContext.Kopie };
          break;
        case EMapContext.Kopie:
          testContexten = new EMapContext[] { EMapContext.Begroting, EMapContext.Referentie, EMapContext.Basis, EMapContext.Backup };
          break;
        case EMapContext.Backup:
          testContexten = new EMapContext[] { EMapContext.Begroting, EMapContext.Referentie, EMapContext.Basis, EMapContext.Kopie };
          break;
        case EMapContext.Begroting:
          break;
        default:
          break;
      }

      if (testContexten != null)
      {
        EMapContext conflictContext = ZoekConflict(mapId, testContexten);
        // ZoekConflict returns its default 0 when nothing matched.
        if (conflictContext != 0)
        {
          string conflictName = BrinkDirectory.MapContextAlsTitel(conflictContext);
          string testName = BrinkDirectory.MapContextAlsTitel(m_MapContext);
          string melding = ProjectResources.TRE712;
          ToonMeldingStr(string.Format(melding, conflictName, testName));
          return false;
        }
      }

      return true;
    }

    /// <summary>
    /// Locations that resolve to an empty string are left out. The list box is sorted, so its order
    /// need not follow the role's collection.
    /// </summary>
    private void MapContextTonen(EMapContext mapContext)
    {
      m_lvMappen.Items.Clear();
      int selectedIndex = m_lvMappen.SelectedIndex;
      
      if (m_Autorisatie._Rol != null)
      {
        for (int i = 0; i < m_Autorisatie._Rol._AutObjVzl._Aantal; i++)
        {
          BAutObjRol autObjMap = m_Autorisatie._Rol._AutObjVzl[i];
          if (autObjMap._ObjType == mapContext)
          {
            string pad = _serverMap.GeefLocatie(autObjMap._AutObjId);
            if (pad != string.Empty)
              m_lvMappen.Items.Add(pad);
          }
        }
      }
      if (selectedIndex >= 0)
      {
        m_lvMappen.SelectedIndex = selectedIndex;
      }
    }

    /// <summary>
    /// The dialog's active folder wins over its root; with neither, a message is shown. On replace,
    /// the old folder (the dialog root) is removed before the new one is added. Returns the new
    /// object, or null when cancelled, nothing is chosen, the folder clashes, or an exception is
    /// logged and shown.
    /// </summary>
    private BAutObjRol KiesMap(string startPad, bool vervang)
    {
      BAutObjRol autObjRol = null;

      try
      {
        string weergave = m_cbxMapsoort.Text;
        int rootMapId = _serverMap.GeefMapId(startPad);
        using (BServerMapDlgMetIcon fmDlg = new BServerMapDlgMetIcon(rootMapId, true, EMapContext.Onbekend))
        {
          fmDlg._Title = string.Format(ProjectResources.TRE713, weergave);
          if (fmDlg.ShowDialog(this) == DialogResult.OK)
          {
            bool gevondenMap = true;
            string selectiePad = fmDlg._RootMapPad;
            string actiefPad = fmDlg._ActiefMapPad;

            if (!String.IsNullOrEmpty(actiefPad))
              selectiePad = actiefPad;
            else if (String.IsNullOrEmpty(selectiePad))
            {
              ToonMeldingStr(ProjectResources.TRE714);
              gevondenMap = false;
            }
            int selectieMapId = _serverMap.GeefMapId(selectiePad);
            if (gevondenMap && DirnaamControleren(selectieMapId))
            {
              BAutObjRolVzl autObjRolVzl = m_Autorisatie._Rol._AutObjVzl;
              autObjRol = new BAutObjRol(selectieMapId, GeefRolId(), m_MapContext);

              if (vervang)
              {
                // m_btnWijzigen_Click has already checked that this entry exists.
                int index = ZoekIndex(rootMapId, GeefRolId(), m_MapContext);
                autObjRolVzl.Verwijderen(index);
              }
              autObjRolVzl.Toevoegen(autObjRol);
            }
          }
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
        _client.ToonMenuExceptionMelding(ProjectResources.TRKies_map, ex);
      }

      return autObjRol;
    }

    /// <summary>
    /// The inner break only leaves the kind loop, so with several matches the last one in the
    /// collection wins. Example: map 12 linked as Kopie while adding it as Referentie returns
    /// Kopie.
    /// </summary>
    private EMapContext ZoekConflict(int mapId, EMapContext[] testContexten)
    {
      EMapContext conflictType = 0;
      foreach (BAutObjRol autObjMap in m_Autorisatie._Rol._AutObjVzl)
      {
        foreach (EMapContext testContext in testContexten)
        {
          if (autObjMap._AutObjId == mapId && autObjMap._ObjType == testContext)
          {
            conflictType = testContext;
            break;
          }
        }
      }

      return conflictType;
    }

    /// <summary>
    /// Position of the first object with this map, role and kind, or -1 if none.
    /// </summary>
    private int ZoekIndex(int mapId, int rolId, EMapContext objType)
    {
      int retval = -1;
      int iterator = 0;

      for (int i = 0; i < m_Autorisatie._Rol._AutObjVzl._Aantal; i++)
      {
        BAutObjRol autObjRol = m_Autorisatie._Rol._AutObjVzl[i];
        if (autObjRol._AutObjId == mapId && autObjRol._RolId == rolId && autObjRol._ObjType == objType)
        {
          retval = iterator;
          break;
        }
        iterator++;
      }

      return retval;
    }

    #endregion

    #region Event Handlers

    private void m_cbxMapsoort_SelectedIndexChanged(object sender, EventArgs e)
    {
      // A text not in m_Weergaves gives -1 and leaves m_MapContext unchanged; the list is
      // refreshed either way.
      switch (m_Weergaves.IndexOf(m_cbxMapsoort.SelectedItem as string))
      {
        case 0:
          m_MapContext = EMapContext.Begroting;
          break;
        case 1:
          m_MapContext = EMapContext.Referentie;
          break;
        case 2:
          m_MapContext = EMapContext.Basis;
          break;
        case 3:
          m_MapContext = EMapContext.Kopie;
          break;
        case 4:
          m_MapContext = EMapContext.Backup;
          break;
        case 5:
          m_MapContext = EMapContext.Project;
          break;
      }

      MapContextTonen(m_MapContext);
    }

    private void m_btnToevoegen_Click(object sender, EventArgs e)
    {
      BAutObjRol autObjRol = KiesMap(String.Empty, false);
      if (autObjRol != null)
      {
        MapContextTonen(m_MapContext);
        // Map opnieuw selecteren, dat kan weg zonder veel te verliezen! 
        if (m_lvMappen.Items.Count > 0)
        {
          string locatie = _serverMap.GeefLocatie(autObjRol._Id);
          // Selects the new folder only when its location is among the listed entries.
          int selIndex = m_lvMappen.Items.IndexOf(locatie);
          if (selIndex >= 0)
            m_lvMappen.SelectedIndex = selIndex;
        }
        m_Autorisatie.RolGewijzigd(true);
      }
    }

    private void m_btnVerwijderen_Click(object sender, EventArgs e)
    {
      if (m_lvMappen.SelectedIndex >= 0)
      {
        // Begin rollenbeheer bc maps niet gekoppelt aan een rol
        BAutObjRolVzl autObjRolVzl = m_Autorisatie._Rol._AutObjVzl;
        string activeMapPad = m_lvMappen.SelectedItem as string;
        int mapId = _serverMap.GeefMapId(activeMapPad);
        // -1 means the list no longer matches the role's collection, so it is rebuilt from the
        // role.
        int hulpIndex = ZoekIndex(mapId, GeefRolId(), m_MapContext); // Hierom rolbeheer, onefficient? Nee.
        if (-1 == hulpIndex)
        {
          ToonMeldingStr(ProjectResources.TRA015143);
          MapContextTonen(m_MapContext);
          return;
        }
        // Eind rollenbeheer
        int selIndex = m_lvMappen.SelectedIndex;
        autObjRolVzl.Verwijderen(hulpIndex);
        m_Autorisatie.RolGewijzigd(true);
        MapContextTonen(m_MapContext);
        // Keeps the selection near its position, clamped to the new last entry. Example: three
        // entries, removing the third → selIndex becomes 1.
        selIndex = Math.Min(m_lvMappen.Items.Count - 1, selIndex);
        if (selIndex > 0)
          m_lvMappen.SelectedIndex = selIndex;
      }
    }

    private void m_btnWijzigen_Click(object sender, EventArgs e)
    {
      if (m_lvMappen.SelectedIndex >= 0)
      {
        int selIndex = m_lvMappen.SelectedIndex;
        string oudeMap = m_lvMappen.SelectedItem as string;
        int mapId = _serverMap.GeefMapId(oudeMap);
        int hulpIndex = ZoekIndex(mapId, GeefRolId(), m_MapContext);
        if (-1 == hulpIndex)
        {
          ToonMeldingStr(ProjectResources.TRA015143);
          MapContextTonen(m_MapContext);
          return;
        }
        // The result is not used; the list is rebuilt from the role whatever the dialog outcome.
        KiesMap(oudeMap, true);
        MapContextTonen(m_MapContext);
        if (m_lvMappen.Items.Count > 0)
          m_lvMappen.SelectedIndex = selIndex;
        m_Autorisatie.RolGewijzigd(true);
      }
    }


    #endregion

    private void lbRollen_SelectedIndexChanged(object sender, EventArgs e)
    {
      MapContextTonen(m_MapContext);
      ZetMuterenStatus(m_Autorisatie._lbRollen.SelectedItem != null);
    }

    /// <summary>
    /// Covers every direct child, including combo and list, so nothing can be edited without a
    /// selected role.
    /// </summary>
    private void ZetMuterenStatus(bool heeftActieveRol)
    {
      foreach (Control c in Controls)
      {
        c.Enabled = heeftActieveRol;
      }
    }

    private void btnNieuw_Click(object sender, EventArgs e)
    {
      if (m_Autorisatie._UcTabControl.SelectedTab.Name == c_FunctiesTab)
      {
        MapContextTonen(m_MapContext);
      }
    }
  }
}
