/*
 * Shows function groups and their functions as one flat checked list and keeps each group's check
 * mark in step with its functions. VulFuncties writes each group row directly followed by its
 * functions, and every row's Tag carries the id of its group, so the other methods treat a group
 * as one contiguous run of rows. Checking a group row copies its state to its functions, and
 * checking a function recomputes its group row. While the code changes check marks itself,
 * m_LijstUpdaten is set, so those changes neither cascade again nor reach ItemChecked subscribers.
 */
namespace TalviNix.UI.Autorisatie
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using TalviNix.BL;
  using TalviNix.BL.Brink;
  using TalviNix.UI.Brink;

  /// <summary>
  /// Kept in each row's Tag: row kind, own id and owning group id; a group row carries its own id
  /// in both.
  /// </summary>
  public class BItemGegevens
  {
    public EItemType Type { get; set; }
    public int Id { get; set; }
    public int GroepId { get; set; }
    public BewaarItemMutatieStatus OrgMutatieStatus { get; set; }

    public BItemGegevens()
    {
    }
    public BItemGegevens(EItemType type, int id, int groepid)
    {
      this.Type = type;
      this.Id = id;
      this.GroepId = groepid;
      this.OrgMutatieStatus = BewaarItemMutatieStatus.Nieuw;
    }
    public enum EItemType 
    {
      Groep,
      Functie
    };

  }

  public partial class BucFuncties : BUserControl
  {
    public ListView _lstFuncties
    {
      get { return m_lstFuncties; }
    }

    /// <summary>
    /// True while this control sets check marks itself; the ItemChecked handler then neither
    /// forwards nor cascades, and ZetFunctiesVoorRol returns at once.
    /// </summary>
    private bool m_LijstUpdaten;

    private IList<BFunctieGroep> m_FunctieGroepen;

    public BucFuncties()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    // Constructor
    public BucFuncties(IList<BFunctieGroep> functiegroepen)
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();

      m_FunctieGroepen = functiegroepen;
      VulFuncties();
    }

    protected override void OnLoad(EventArgs e)
    {
      base.OnLoad(e);
      // Attached at load, so only check changes made after the control loads run the handler.
      m_lstFuncties.ItemChecked += m_lstFuncties_ItemChecked;
    }

    // Om van buiten je eigen event handler te koppelen
    [Browsable(true)]
    public event EventHandler<ItemCheckedEventArgs> ItemChecked;

    protected virtual void OnItemChecked(ItemCheckedEventArgs e)
    {
      if (ItemChecked != null)
        ItemChecked(this, e);
    }

    private void m_lstFuncties_ItemChecked(object sender, ItemCheckedEventArgs e)
    {
      // Aanroepen naar buiten
      if (!m_LijstUpdaten)
      {
        OnItemChecked(e);
      }

      if (m_LijstUpdaten)
        return;

      // Each Checked assignment below raises ItemChecked again; the flag makes those nested calls
      // return at once.
      m_LijstUpdaten = true;
      m_lstFuncties.BeginUpdate();

      BItemGegevens tag = (BItemGegevens)e.Item.Tag;
      BItemGegevens.EItemType type = tag.Type;
      int groepid = tag.GroepId;
      if (type == BItemGegevens.EItemType.Groep)
      {
        // Walks forward while rows share the group's GroepId, starting with the group row itself.
        // Example: group 7 at index 4, its functions at 5 and 6, group 9 at 7 → rows 4–6 are set,
        // the loop stops at 7.
        for (int ind = e.Item.Index; ind < m_lstFuncties.Items.Count; ind++)
        {
          if (((BItemGegevens)m_lstFuncties.Items[ind].Tag).GroepId != groepid)
            break;
          m_lstFuncties.Items[ind].Checked = e.Item.Checked;
        }
      }
      else if (type == BItemGegevens.EItemType.Functie)
      {
        WijzigGroepStatus(groepid, e.Item, type);
      }

      m_lstFuncties.EndUpdate();
      m_LijstUpdaten = false;

    }

    /// <summary>
    /// Leaves the group row checked only when every function of the group is checked. It scans back
    /// to the nearest Groep row, then compares each following row of the same group with the
    /// changed function's state.
    /// </summary>
    private void WijzigGroepStatus(int groepId, ListViewItem lvi, BItemGegevens.EItemType type)
    {
      if (type == BItemGegevens.EItemType.Functie)
      {
        bool functieChecked = lvi.Checked;
        bool unieke = true;
        int functieIndex = lvi.Index;
        
        // zoek de hoofditem met de Tag.Groepid met groepId
        int groepIndex = -1;
        for (int i = functieIndex; i >= 0; i--)
        {
          if ((m_lstFuncties.Items[i].Tag as BItemGegevens).Type == BItemGegevens.EItemType.Groep)
          {
            groepIndex = i;
            break;
          }
        }
        // loop de groep door
        for( int i = groepIndex; i++ < m_lstFuncties.Items.Count-1;  )
        {
          BItemGegevens itemGegevens = m_lstFuncties.Items[i].Tag as BItemGegevens;
          if (itemGegevens == null || itemGegevens.GroepId != groepId)
            break;
          if (m_lstFuncties.Items[i].Checked != functieChecked)
          {
            unieke = false;
            break;
          }
        }

        // Example: functions on, on, off and the user checks the third → all equal and on → group
        // checked; all off is also unique but gives false.
        bool groepChecked = false;
        if (unieke)
        {
          // Groep inchecken in alle andere gevallen
          if (functieChecked)
            groepChecked = true;
        }

        // Wijzigen als anders
        if (m_lstFuncties.Items[groepIndex].Checked != groepChecked)
          m_lstFuncties.Items[groepIndex].Checked = groepChecked;
      }
    }

    /// <summary>
    /// A null argument leaves the list empty and keeps the previous group collection.
    /// </summary>
    public void FunctieGroepen(IList<BFunctieGroep> functieGroepen)
    {
      m_lstFuncties.Items.Clear();
      if (functieGroepen != null)
      {
        m_FunctieGroepen = functieGroepen;
        VulFuncties();
      }
    }

    private void VulFuncties()
    {
      ListViewItem lvi;
      foreach (BFunctieGroep functieGroep in m_FunctieGroepen)
      {
        lvi = new ListViewItem();
        lvi.Text = functieGroep._Code;
        lvi.Font = new Font(lvi.Font, lvi.Font.Style | FontStyle.Bold);
        lvi.SubItems.Add(functieGroep._Omschrijving);
        BItemGegevens tag = new BItemGegevens(BItemGegevens.EItemType.Groep, functieGroep._Id, functieGroep._Id);
        lvi.Tag = tag;

        m_lstFuncties.Items.Add(lvi);

        foreach (BFunctie functie in functieGroep._Functies)
        {
          lvi = new ListViewItem();
          lvi.Text = functie._Code;
          lvi.IndentCount = 1;
          tag = new BItemGegevens(BItemGegevens.EItemType.Functie, functie._Id, functieGroep._Id);
          lvi.Tag = tag;
          lvi.SubItems.Add(functie._Omschrijving);

          m_lstFuncties.Items.Add(lvi);
        }
      }
    }

    /// <summary>
    /// A function row is checked when the role has a link for it (whose mutation status goes into
    /// the row's tag), or when the role itself is new; otherwise it is cleared. A null role clears
    /// every row. Group rows are derived afterwards.
    /// </summary>
    public void ZetFunctiesVoorRol(BRol rol)
    {
      if (m_LijstUpdaten)
        return;
      m_LijstUpdaten = true;

      int aantal = m_lstFuncties.Items.Count;
      for (int i = 0; i < aantal; i++)
      {
        if (rol != null)
        {
          BItemGegevens tag = (BItemGegevens)m_lstFuncties.Items[i].Tag;
          BFunctieRol rolFunctie = rol._FunctieIds.GeefFunctieRol(tag.Id, rol._Id);
          if (tag.Type == BItemGegevens.EItemType.Functie)
          {
            if (rolFunctie != null)
            {
              m_lstFuncties.Items[i].Checked = true;
              tag.OrgMutatieStatus = rolFunctie._MutatieStatus;
            }
            else if (rol._MutatieStatus == BewaarItemMutatieStatus.Nieuw)
            {
              m_lstFuncties.Items[i].Checked = true;
            }
            else
              m_lstFuncties.Items[i].Checked = false;
          }
        }
        else
          m_lstFuncties.Items[i].Checked = false;
      }

      // Nu ook nog de items voor de groepen
      ZetFunctieGroepen();

      m_LijstUpdaten = false;

    }

    /// <summary>
    /// Sets each group row checked exactly when all its functions are checked; the first unchecked
    /// function decides false, and a group without functions keeps its state. 0 marks "past the
    /// end". From ZetFunctiesVoorRol the flag is set, so these group changes do not cascade to
    /// their functions.
    /// </summary>
    public void ZetFunctieGroepen()
    {
      // Groep aan en uitzetten.
      int aantal = m_lstFuncties.Items.Count;
      for (int i = 0; i < aantal;)
      {
        ListViewItem lviGroep = m_lstFuncties.Items[i];
        int groepId = ((BItemGegevens)lviGroep.Tag).GroepId;
        int j = i + 1;
        int iFunctieGroepId;
        if (j < aantal)
          iFunctieGroepId = ((BItemGegevens)m_lstFuncties.Items[j].Tag).GroepId;
        else
          iFunctieGroepId = 0;
        j = i + 1;

        while (iFunctieGroepId == groepId)
        {
          if (m_lstFuncties.Items[j].Checked == true)
          {
            // 1) Alle functies checken --> Groep aanzetten
            lviGroep.Checked = true;
          }
          else
          {
            // 2) Niet alle functies checken --> Groep uitzetten
            lviGroep.Checked = false;
            // Skips to the group's last function; i then lands on that function row, whose next
            // row belongs to another group, so the next pass moves on without changing it.
            while (j + 1 < aantal && ((BItemGegevens)m_lstFuncties.Items[j + 1].Tag).GroepId == groepId)
            {
              j++;
            }
            break;
          }
          if (j + 1 < aantal)
            iFunctieGroepId = ((BItemGegevens)m_lstFuncties.Items[j + 1].Tag).GroepId;
          else
            iFunctieGroepId = 0;
          j++;
        }
        i = j;
      }
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

  }
}
