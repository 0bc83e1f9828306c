/*
 * Lists the BMiddel items of a budget, filtered by code or description, and copies the selected
 * ones into the budget structure as cost-post lines. ToonMiddelen stores the budget, an optional
 * code to preselect, the insertion index and the title, then calls VulMiddelen to fill the list
 * view. The search and full-list buttons refill the list. The copy button or a double-click runs
 * KopieerRegels, which inserts each selected item after the insertion index, refreshes the owner
 * and groups the commands it created. ToonMiddelen must run before any other handler, since they
 * all read m_Begroting.
 */
using TalviNix.BL;
using TalviNix.BL.Brink;
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using TalviNix.UI.Brink;
using TalviNix.UI.Programma;
using Microsoft.Extensions.Logging;
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TalviNix.UI.Begroting.Middelen
{
  public class BBegrotingMiddelenDlg : BUserControl
  {
    /// <summary>
    /// Registry sub-key. Starts empty, and the property setter never lets it become null.
    /// </summary>
    private string m_RegSubKey = string.Empty;
    private string m_Titel = null;

    private IBegroting m_Begroting;

    private string m_ZoekCode;
    /// <summary>
    /// Structure index after which the next copied line is inserted. It grows by one for every
    /// selected item during KopieerRegels.
    /// </summary>
    private int m_InvoegIndex;

    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ListView m_lvMiddelen;
    private System.Windows.Forms.TextBox m_tbZoekTekst;

    public BTradRefChild Owner { get; set; }
    private readonly TalviNix.UI.Programma.ITradClient _client = IoC.Resolve<ITradClient>();
    private readonly ILogger<BBegrotingMiddelenDlg> _logger = IoC.ResolveLogger<BBegrotingMiddelenDlg>();

    public string _RegSubKey
    {
      get { return this.m_RegSubKey; }
      // A null assignment is ignored, so the previous value stays.
      set { if (value != null) this.m_RegSubKey = value; }
    }
    public BBegrotingMiddelenDlg()
    {
      this.InitializeComponent();
    }
    /// <summary>
    /// When an owner is set, its active budget line replaces the index passed to ToonMiddelen.
    /// Without an owner, the stored value is kept.
    /// </summary>
    private int BepaalInvoegIndex()
    {
      BTradRefChild pOwner = this.Owner;

      if (pOwner != null)
      {
        this.m_InvoegIndex = pOwner.GeefActieveBegrotingsRegel();
      }

      return this.m_InvoegIndex;
    }
    private void KopieerRegels()
    {
      try
      {
        this.BepaalInvoegIndex();

        int teller = 0;

        // Eerste opdrachten groeperen
        this.m_Begroting.GroepeerOpdrachten();

        BStructuurRegel reg = this.m_Begroting._Stu[this.m_InvoegIndex];
        int structuurId = (reg._Tpe != EOnderbouwing.Element ? reg._PrtId : reg._Id);

        foreach (ListViewItem lvi in this.m_lvMiddelen.SelectedItems)
        {
          int id = (int)lvi.Tag;
          this.m_Begroting.GeefNieuwId();

          bool middecodegewijzigd = false;
          // Text of the first column. When _Umc is set, this becomes the code of the new cost
          // post.
          string toekomstigemidcode = lvi.SubItems[0].Text;

          BMiddel mid = this.m_Begroting._Mid.ZoekMiddel(id);
          if (mid != null)
          {
            // The new line is read back from the position directly after the insertion index, as
            // the KostenPost the copy goes into.
            this.m_Begroting.MaakKostenpostRegel(this.m_InvoegIndex, false);
            BKostenpost kpInfo = this.m_Begroting._Stu[this.m_InvoegIndex + 1]._Regel as BKostenpost;

            // With _Umc set, only the code of the new cost post changes, and only when the column
            // text is non-empty. Otherwise a KostenPost with the found BMiddel and default values
            // is built, and its data is copied over the new line.
            if (this.m_Begroting._Umc)
            {
              if (!string.IsNullOrEmpty(toekomstigemidcode))
                this.m_Begroting.WijzigMidCde(kpInfo, toekomstigemidcode, out middecodegewijzigd);
            }
            else
            {
              string pNotitie = string.Empty;
              double pResiduele = 0;
              int pRelId = 0;
              BXtoKst xtok = new BXtoKst(this.m_Begroting._VltId, this.m_Begroting._BasisValuta._ValutaVzl);
              BStrKst strKst = new BStrKst();

              BKostenpost kpi = new BKostenpost(-1, mid,
                 pNotitie, EDri.Constant, pResiduele, pRelId, 1, 1, pResiduele, xtok, pResiduele, pRelId,
                 pNotitie, pResiduele, pNotitie, strKst, pNotitie, pRelId, pNotitie, pNotitie, pNotitie, pNotitie, null, pResiduele, pNotitie, pNotitie, Guid.Empty);

              this.m_Begroting.KopieerRefRegelData(this.m_InvoegIndex + 1, kpi, kpInfo);
            }
          }
          else
          {
            // The item's id is no longer in the budget's list, so the row is deselected, coloured
            // red and counted. The count triggers the message after the loop.
            lvi.Selected = false;
            lvi.BackColor = Color.Red;
            teller++;
          }

          // Advances for every selected item, found or not. Example: index 5 and two found items
          // give lines at 6 and 7.
          this.m_InvoegIndex++;
        }

        BTradRefChild pOwner = this.Owner;
        if (pOwner != null)
        {
          // The whole owner view is refreshed before the created lines are grouped.
          pOwner.Verversen(ETeVerversen.Alles);
        }

        // Daarna de aangemaakte regels groeperen
        if (pOwner != null)
          this.m_Begroting.GroepeerOpdrachten(pOwner.GeefHuidigeContext(), ProjectResources.TRA0083);
        else
          this.m_Begroting.GroepeerOpdrachten(ProjectResources.TRA0083);

        // teller counts the items that could not be found.
        if (teller > 0)
        {
          _client.ToonMelding(ProjectResources.TRA0084);
        }
      }
      catch (Exception ex)
      {
        // Any failure is logged and also shown to the user.
        _logger.LogExceptionWithMessage(ex);
        _client.ToonMenuExceptionMelding(this, ex);
      }
    }
    /// <summary>
    /// Fills the list with the budget's BMiddel items sorted by code. A non-empty filter keeps
    /// items whose code or description contains it, matched case-sensitively by IndexOf. While
    /// filling, the title carries a suffix, and the finally block always restores it.
    /// </summary>
    private void VulMiddelen(string filter)
    {
      this.Text = m_Titel + ProjectResources.TRA0085;

      try
      {
        using (new BZandloper())
        {
          BMiddel[] mids;
          if (string.IsNullOrEmpty(filter))
          {
            mids = m_Begroting._Mid._Lijst.Cast<BMiddel>().OrderBy(mid => mid._MidCde).ToArray();
          }
          else
          {
            mids = m_Begroting._Mid._Lijst.Cast<BMiddel>()
              .Where(mid => mid._MidCde.IndexOf(filter) >= 0 || mid._Oms.IndexOf(filter) >= 0)
              .OrderBy(mid => mid._MidCde)
              .ToArray();
          }

          int iItemIndex = 0;
          // m_ZoekCode is matched exactly against codes, and its first hit's _Id is remembered so
          // the row with that id is selected and scrolled into view. The code is then cleared, so
          // later refills select nothing.
          if (!string.IsNullOrEmpty(m_ZoekCode))
          {
            var rijen = m_Begroting._Mid._Lijst
              .Cast<BMiddel>()
              .Where(mid => mid._MidCde == m_ZoekCode)
              .ToArray();
            if (rijen != null && rijen.Length > 0)
            {
              iItemIndex = rijen[0]._Id;
            }

            m_ZoekCode = string.Empty;
          }

          // BeginUpdate suspends repainting until EndUpdate while rows are added.
          this.m_lvMiddelen.BeginUpdate();

          this.m_lvMiddelen.Items.Clear();
          ListViewItem selectedItem = null;
          foreach (BMiddel mid in mids)
          {
            ListViewItem lvi = new ListViewItem(mid._MidCde);
            lvi.SubItems.Add(mid._Oms);

            lvi.Tag = mid._Id;

            this.m_lvMiddelen.Items.Add(lvi);

            if (iItemIndex == mid._Id)
            {
              lvi.Focused = true;
              lvi.Selected = true;
              selectedItem = lvi;
            }
          }

          if (selectedItem != null)
          {
            selectedItem.EnsureVisible();
          }

          this.m_lvMiddelen.EndUpdate();
        }
      }
      catch (Exception ex)
      {
        _logger.LogExceptionWithMessage(ex);
      }
      finally
      {
        this.Text = m_Titel;
      }
    }
    /// <summary>
    /// Entry point: stores the context and fills the list, filtered by zoekCode.
    /// </summary>
    public void ToonMiddelen(IBegroting begroting, string zoekCode, int invoegIndex)
    {
      this._RegSubKey = nameof(BBegrotingMiddelenDlg);
      m_Begroting = begroting;
      m_ZoekCode = zoekCode;
      m_InvoegIndex = invoegIndex;
      m_Titel = ProjectResources.TRA0082;
      VulMiddelen(m_ZoekCode);
    }

    private void m_btnZoekTekst_Click(object sender, System.EventArgs e)
    {
      VulMiddelen(this.m_tbZoekTekst.Text);
    }

    private void m_btnKopieer_Click(object sender, System.EventArgs e)
    {
      KopieerRegels();
    }

    /// <summary>
    /// Clears the filter text and shows every item.
    /// </summary>
    private void m_btnVolledig_Click(object sender, System.EventArgs e)
    {
      this.m_tbZoekTekst.Text = string.Empty;
      VulMiddelen(string.Empty);
    }

    private void m_lvMiddelen_DoubleClick(object sender, System.EventArgs e)
    {
      KopieerRegels();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && this.components != null)
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.Button m_btnZoekTekst;
      var resources =
        new System.ComponentModel.ComponentResourceManager(typeof(BBegrotingMiddelenDlg));
      this.m_lvMiddelen = new System.Windows.Forms.ListView();
      System.Windows.Forms.ColumnHeader chCde = new System.Windows.Forms.ColumnHeader();
      System.Windows.Forms.ColumnHeader chOms = new System.Windows.Forms.ColumnHeader();
      this.m_tbZoekTekst = new System.Windows.Forms.TextBox();
      m_btnZoekTekst = new System.Windows.Forms.Button();
      System.Windows.Forms.Button m_btnKopieer = new System.Windows.Forms.Button();
      System.Windows.Forms.Button m_btnVolledig = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // m_btnZoekTekst
      // 
      resources.ApplyResources(m_btnZoekTekst, "m_btnZoekTekst");
      m_btnZoekTekst.Name = "m_btnZoekTekst";
      m_btnZoekTekst.UseVisualStyleBackColor = true;
      m_btnZoekTekst.Click += new System.EventHandler(this.m_btnZoekTekst_Click);
      // 
      // chCde
      // 
      resources.ApplyResources(chCde, "chCde");
      // 
      // chOms
      // 
      resources.ApplyResources(chOms, "chOms");
      // 
      // m_btnKopieer
      // 
      resources.ApplyResources(m_btnKopieer, "m_btnKopieer");
      m_btnKopieer.DialogResult = System.Windows.Forms.DialogResult.OK;
      m_btnKopieer.Name = "m_btnKopieer";
      m_btnKopieer.UseVisualStyleBackColor = true;
      m_btnKopieer.Click += new System.EventHandler(this.m_btnKopieer_Click);
      // 
      // m_btnVolledig
      // 
      resources.ApplyResources(m_btnVolledig, "m_btnVolledig");
      m_btnVolledig.Name = "m_btnVolledig";
      m_btnVolledig.UseVisualStyleBackColor = true;
      m_btnVolledig.Click += new System.EventHandler(this.m_btnVolledig_Click);
      // 
      // m_lvMiddelen
      // 
      resources.ApplyResources(this.m_lvMiddelen, "m_lvMiddelen");
      this.m_lvMiddelen.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            chCde,
            chOms});
      this.m_lvMiddelen.FullRowSelect = true;
      this.m_lvMiddelen.Name = "m_lvMiddelen";
      this.m_lvMiddelen.UseCompatibleStateImageBehavior = false;
      this.m_lvMiddelen.View = System.Windows.Forms.View.Details;
      this.m_lvMiddelen.DoubleClick += new System.EventHandler(this.m_lvMiddelen_DoubleClick);
      // 
      // m_tbZoekTekst
      // 
      resources.ApplyResources(this.m_tbZoekTekst, "m_tbZoekTekst");
      this.m_tbZoekTekst.Name = "m_tbZoekTekst";
      // 
      // BBegrotingMiddelenDlg
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(m_btnVolledig);
      this.Controls.Add(m_btnKopieer);
      this.Controls.Add(m_btnZoekTekst);
      this.Controls.Add(this.m_tbZoekTekst);
      this.Controls.Add(this.m_lvMiddelen);
      this.Name = "BBegrotingMiddelenDlg";
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
