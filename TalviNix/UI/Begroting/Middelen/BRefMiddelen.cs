/*
 * Keeps a second budget open read-only, from the path in the current budget's _PrijzenBoekNaam,
 * and copies its lines into the current budget by code. Open loads that budget, or asks the user
 * for one and stores its location. It rejects a budget that is outdated or has another basis
 * currency, and builds four sorted code lists, one per line type. Volgend and Voorgaand call
 * Kopieer, which opens on demand, picks the list for the row's line type, finds a line with
 * ZoekCode and copies it with KopieerMiddelenRegel. m_LaatsteIndex, m_LaatsteZoekCode and
 * m_LaatsteZoekRij persist between calls, so repeated presses on one row step through the list.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using TalviNix.UI.Programma.Services;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BBegrotingTabel = TalviNix.BL.BBegrotingTabel;

namespace TalviNix.UI.Begroting.Middelen
{
  public class BRefMiddelen
  {
    private readonly IApplicatie _applicatie = IoC.Resolve<IApplicatie>();
    private readonly ITradClient _client = IoC.Resolve<ITradClient>();
    private readonly TalviNix.Data.Interfaces.IBegrotingFactory _begrotingFactory = IoC.Resolve<TalviNix.Data.Interfaces.IBegrotingFactory>();
    private readonly IOpenBestandService _openBestandService = IoC.Resolve<IOpenBestandService>();
    
    /// <summary>
    /// Opened source budget. It is null while nothing is open or after a rejected open.
    /// </summary>
    private Data.Interfaces.IBegrotingDb m_MiddelenBgr = null;
    private IStructuur m_MiddelenStu = null;
    private readonly BBegrotingTabel m_BegrotingTabel;


    /// <summary>
    /// <para>Index van het laatst gevonden element in de doorzochte lijst</para>
    /// </summary>
    private int m_LaatsteIndex = -1;

    /// <summary>
    /// Laatste gezochte code
    /// </summary>
    private string m_LaatsteZoekCode = null;
    /// <summary>
    /// Rij waarvoor het laatst gezocht is
    /// </summary>
    private int m_LaatsteZoekRij;

    /// <summary>
    /// Empty while no source budget is open.
    /// </summary>
    public string _Naam { get { return this.m_MiddelenBgr != null ? this.m_MiddelenBgr._Begroting._Naam : string.Empty; } }

    // dit zijn de velden die we doorzoeken
    private List<BCodeId> m_aElementen = null;
    /// <summary>
    /// Each of the four lists holds one BCodeId per distinct code, kept sorted by Code. When a code
    /// appears more than once, the first line met wins. Id is the structure line's _Id.
    /// </summary>
    private List<BCodeId> m_aMiddelen = null;
    private List<BCodeId> m_aCommentaar = null;
    private List<BCodeId> m_aOpslagpost = null;
    private readonly BTradBegrChild _tradBegrChild;


    public BRefMiddelen(BBegrotingTabel begrotingTabel, BTradBegrChild tradBegrChild)
    {
      this.m_BegrotingTabel = begrotingTabel;
      _tradBegrChild = tradBegrChild;
    }

    /// <summary>
    /// Closes any previously opened source first. Returns true only when a source stays open.
    /// </summary>
    public bool Open(bool toonnaam)
    {
      string naam = string.Empty;

      if (this.m_MiddelenBgr != null)
      {
        this.m_MiddelenBgr.Sluiten();
      }
      // Pad naar de prijzenboek 
      string pad = m_BegrotingTabel._Begroting._PrijzenBoekNaam;

      if (!string.IsNullOrEmpty(pad))
      {
        string file;
        // Opened read-only. When OpenTradBegroting fails, the budget is closed again and the field
        // is reset to null.
        this.m_MiddelenBgr = _begrotingFactory.GeefBegrotingNoException(pad, true, out file);

        if (m_MiddelenBgr != null)
        {
          if (!_openBestandService.OpenTradBegroting(ref m_MiddelenBgr, BGridChild.EBestandMode.AlleenLezen, false))
          {
            m_MiddelenBgr.Sluiten();
            this.m_MiddelenBgr = null;
          }
        }
      }
      else
      {
        // No stored path, so the user chooses a budget. Its location is saved so later opens use
        // it directly.
        this.m_MiddelenBgr = _openBestandService.OpenTradBegrotingNoException(true, false, ProjectResources.TRA015048);

        // Sla het gelezen pad op in de begroting
        if (this.m_MiddelenBgr != null)
        {
          this.m_BegrotingTabel._Begroting._PrijzenBoekNaam = m_MiddelenBgr.GeefLocatie();
        }
      }

      if (this.m_MiddelenBgr != null)
      {
        // An outdated source, or one whose basis currency differs, is closed and false is
        // returned. This happens before the status bar update, so toonnaam has no effect then.
        if (this.m_MiddelenBgr._Verouderd)
        {
          this.m_MiddelenBgr.Sluiten();
          this.m_MiddelenBgr = null;
          return false;
        }

        if (this.m_MiddelenBgr._Begroting._BasisValuta._Aanduiding != this.m_BegrotingTabel._Begroting._BasisValuta._Aanduiding)
        {
          this.m_MiddelenBgr.Sluiten();
          this.m_MiddelenBgr = null;
          return false;
        }

        naam = this.m_MiddelenBgr._Begroting._Naam;

        this.m_aElementen = new List<BCodeId>();
        this.m_aMiddelen = new List<BCodeId>();
        this.m_aCommentaar = new List<BCodeId>();
        this.m_aOpslagpost = new List<BCodeId>();

        this.m_MiddelenStu = this.m_MiddelenBgr._Begroting._Stu;
        // Structure lines are read before they are indexed.
        this.m_MiddelenStu.LeesStructuurRegels();
        // Starts at index 1, so entry 0 is never indexed. Lines without a _CclCde are skipped.
        for (int i = 1; i < this.m_MiddelenStu._Aantal; i++)
        {
          BStructuurRegel stuRegel = this.m_MiddelenStu[i];
          string cde = stuRegel._Regel._CclCde;
          if (string.IsNullOrEmpty(cde))
            continue;

          var info = new BCodeId(cde, stuRegel._Id);
          int ix;
          switch (stuRegel._Tpe)
          {
            case EOnderbouwing.Element:
              this.m_aElementen.Sort();
              // BinarySearch returns the complement of the insertion point when the code is
              // missing. Example: in [A, C], searching B gives -2, and ~(-2) = 1 inserts it as [A,
              // B, C]. A result of 0 or more means the code is already present.
              ix = this.m_aElementen.BinarySearch(info);
              if (ix >= 0)
                continue;
              this.m_aElementen.Insert(~ix, info);
              break;
            case EOnderbouwing.Kostenpost:
              this.m_aMiddelen.Sort();
              ix = this.m_aMiddelen.BinarySearch(info);
              if (ix >= 0)
                continue;
              this.m_aMiddelen.Insert(~ix, info);
              break;
            case EOnderbouwing.Commentaar:
              this.m_aCommentaar.Sort();
              ix = this.m_aCommentaar.BinarySearch(info);
              if (ix >= 0)
                continue;
              this.m_aCommentaar.Insert(~ix, info);
              break;
            case EOnderbouwing.Opslagpost:
              this.m_aOpslagpost.Sort();
              ix = this.m_aOpslagpost.BinarySearch(info);
              if (ix >= 0)
                continue;
              this.m_aOpslagpost.Insert(~ix, info);
              break;
          }
        }
      }

      if (toonnaam)
      {
        this._tradBegrChild?.StatusBarToonMiddelElementNaam();
      }

      return this.m_MiddelenBgr != null;
    }

    /// <summary>
    /// Does nothing, including no status bar update, when no source is open.
    /// </summary>
    public void Sluiten()
    {
      if (this.m_MiddelenBgr != null)
      {
        this.m_MiddelenBgr.Sluiten();
        this.m_MiddelenBgr = null;

        _tradBegrChild?.StatusBarToonMiddelElementNaam();
      }
    }
    public void Volgend(int rijIndex, IFCTabel tabel)
    {
      this.Kopieer(rijIndex, tabel, true);
    }
    public void Voorgaand(int rijIndex, IFCTabel tabel)
    {
      this.Kopieer(rijIndex, tabel, false);
    }
    /// <summary>
    /// Opens the source when needed. If that fails, nothing happens.
    /// </summary>
    private void Kopieer(int rijIndex, IFCTabel tabel, bool volgende)
    {
      if (this.m_MiddelenBgr == null)
        this.Open(true);

      if (this.m_MiddelenBgr != null)
      {
        // A source with several currencies is refused with a warning, and nothing is copied.
        if (m_MiddelenBgr._Begroting.HeeftMeerdereValuta())
        {
          MessageBox.Show(ProjectResources.TRA0036 + "\r\n" +
             string.Format("{0}{4}{1}{4}{2}", ProjectResources.TRA0150199911912, m_MiddelenBgr._Begroting._Naam, ProjectResources.TRA0150199911913, "", BStatics.c_Spatie),
                          _applicatie.Naam, MessageBoxButtons.OK, MessageBoxIcon.Warning);
          return;
        }

        IStructuur adres = this.m_BegrotingTabel._Structuur;

        bool startbijhuidige = true;

        string codeVeld = tabel.VeldString(0, rijIndex);
        // Same row, and the row's code equals the last code found. The search then steps from the
        // previous hit instead of searching for the code again.
        if (this.m_LaatsteZoekCode == codeVeld && this.m_LaatsteZoekRij == rijIndex)
          startbijhuidige = false;

        BCodeId info = null;
        // Maps the table row to its structure index.
        int id = ((IBegrotingTabel)tabel).StuIndex(rijIndex);
        BStructuurRegel stuRegel = adres[id];

        int richting = volgende ? 1 : -1;

        switch (stuRegel._Tpe)
        {
          case EOnderbouwing.Element:
            info = ZoekCode(m_aElementen, codeVeld, startbijhuidige, richting);
            if (info != null)
            {
              this.KopieerMiddelenRegel(info.Id, id, stuRegel._Regel);
              int buitenRegelId = stuRegel._PrtId;
              // A changed element is reported through its parent line _PrtId.
              adres.GewijzigdElement(buitenRegelId);
            }
            break;
          case EOnderbouwing.Kostenpost:
            info = ZoekCode(m_aMiddelen, codeVeld, startbijhuidige, richting);
            if (info != null)
            {
              this.KopieerMiddelenRegel(info.Id, id, stuRegel._Regel);
            }
            break;
          case EOnderbouwing.Commentaar:
            info = ZoekCode(m_aCommentaar, codeVeld, startbijhuidige, richting);
            if (info != null)
            {
              this.KopieerMiddelenRegel(info.Id, id, stuRegel._Regel);
            }
            break;
          case EOnderbouwing.Opslagpost:
            info = ZoekCode(m_aOpslagpost, codeVeld, startbijhuidige, richting);
            if (info != null)
            {
              this.KopieerMiddelenRegel(info.Id, id, stuRegel._Regel);
            }
            break;
          default:
            break;
        }
        // The last code changes only on a hit, but the row is always remembered.
        if (info != null)
          this.m_LaatsteZoekCode = info.Code;

        this.m_LaatsteZoekRij = rijIndex;
      }
    }
    /// <summary>
    /// Looks up the source line by its _Id. When it exists, its data is copied into the target line
    /// at stuIndex, the BMiddel values are recalculated and the returned command gets the table's
    /// view. A missing source line changes nothing.
    /// </summary>
    private void KopieerMiddelenRegel(int id, int stuIndex, IBegrotingsRegel bgrRegel)
    {
      IBegrotingsRegel bronRegel = this.m_MiddelenStu.GeefBegrotingsRegel(id);
      if (bronRegel != null)
      {
        TalviNix.BL.Brink.BOpdracht opdracht = this.m_BegrotingTabel._Begroting.KopieerRefRegelData(stuIndex, bronRegel, bgrRegel);
        this.m_BegrotingTabel._Begroting._Gezant.BerekenMiddelen();
        opdracht.SetView(this.m_BegrotingTabel._ViewNr);
      }
    }
    /// <summary>
    /// Returns null for an empty list. When searching from the current code, direction is ignored:
    /// the exact code, or else the first larger one, is returned. Example: in [A, C], code B gives
    /// C even for Voorgaand. Otherwise it steps one place from m_LaatsteIndex, which is shared by
    /// all four lists.
    /// </summary>
    private BCodeId ZoekCode(List<BCodeId> lijst, string code, bool startbijhuidige, int richting)
    {
      if (lijst.Count == 0)
        return null;

      int ix;
      if (startbijhuidige)
      {
        var info = new BCodeId(code, -1);
        lijst.Sort();
        ix = lijst.BinarySearch(info);
        if (ix < 0)
          ix = ~ix;
      }
      else
      {
        ix = this.m_LaatsteIndex + (richting > 0 ? 1 : -1);
      }

      // Past either end, null is returned and m_LaatsteIndex keeps its last valid value, so a
      // further press in the same direction fails again.
      if (ix < 0 || ix >= lijst.Count)
        return null;
      else
        m_LaatsteIndex = ix;

      return lijst[ix];
    }
    // eigen CompareTo-methode omdat de output als .Code waarde mogelijk niet bekend is.
    private class BCodeId : IComparable
    {
      public string Code { get; set; }
      public int Id { get; set; }
      public BCodeId(string code, int id)
      {
        this.Code = code;
        this.Id = id;
      }
      /// <summary>
      /// Orders only by Code, so Id never affects sorting or searching. A null argument sorts
      /// before this object, and any other type throws ArgumentException.
      /// </summary>
      public int CompareTo(object iets)
      {
        if (iets is null)
        {
          return 1;
        }

        if (iets is not BCodeId info)
        {
          throw new ArgumentException();
        }

        return string.Compare(Code, info.Code);
      }
    }
  }
}
