/*
 * Lets the user pick one FilterBegroting from a list showing path, name and count, and choose
 * either to show its location or to open it. The constructor stores the list, applies the designer
 * layout and then builds a BucListview plus an extra open button beside the inherited OK and
 * Cancel buttons. OnLoad sets the sort comparer, fills the list and removes the count column when
 * it was not asked for. The open button and the list's default action call UitvoerenOk, whose
 * override takes the focused item. Afterwards the caller reads _Bestand and OpenBestand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TalviNix.UI.Extensions;
using TalviNix.Interfaces;

namespace TalviNix.UI.Brink
{
   /// <summary>
   /// Dialoogvenster voor het tonen van de bestandvariabelen die gebruikt zijn in het project.
   /// </summary>
   public class BKiesBestandDlg : BOkCancelDialog
   {
      private BucListview m_BucListView;
      private readonly IList<FilterBegroting> m_BestandVzl;
      private FilterBegroting m_Bestand;
      private readonly bool m_ToonAantal;
      /// <summary>
      /// Set only by the open button, so it stays false when the dialog is accepted any other way.
      /// </summary>
      private bool m_OpenBestand;
      private IContainer components = null;

      /// <summary>
      /// Retourneert het geselecteerde bestand in object formaat.
      /// </summary>
      public FilterBegroting _Bestand 
      { 
         get { return m_Bestand; }
      }
      
      /// <summary>
      /// Retourneert een boolean met de aanduiding dat gekozen is om de database van het gekozen bestand te openen.
      /// </summary>
      public bool OpenBestand
      { 
         get {return m_OpenBestand; }
      }
		
      /// <summary>
      /// Initializes a new instance of the BKiesBestandDlg class.
      /// </summary>
      /// <param name="bestandVzl">De lijst van bestanden die getoond moet worden.</param>
      /// <param name="toonAantal">True: het aantal resultaten weergeven.</param>
      /// <param name="titelTekst">De tekst die achteraan de window titelbalk moet worden weergegeven.</param>
      public BKiesBestandDlg(IList<FilterBegroting> bestandVzl, bool toonAantal, string titelTekst)
      {
         m_BestandVzl = bestandVzl;
         m_ToonAantal = toonAantal;
         // InitializeComponent must run before MaakControls, because the list view is sized from
         // ClientRectangle and the position of _Ok.
         InitializeComponent();
         MaakControls();
         Text = ProjectResources.BRA01594 + " " + titelTekst;
      }
		
      #region Methods

      private void MaakControls()
      {
         MaakBucListView();
         MaakButtons();
      }

      private void MaakBucListView()
      {
         //Tussenliggende BucListView bepaalt de grootte en positie van de listview:
         m_BucListView = new BucListview(this, Name);

         ColumnHeader columnHeader1 = new ColumnHeader() { Text = ProjectResources.BRA01599191917, Width = 400 };
         ColumnHeader columnHeader2 = new ColumnHeader() { Text = ProjectResources.BRB0227, Width = 399 };
         ColumnHeader columnHeader3 = new ColumnHeader() { Text = ProjectResources.BRAantal, Width = 60, TextAlign = HorizontalAlignment.Center };

         m_BucListView.Controls.Add(m_BucListView._ListView);
         m_BucListView._ListView.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });

         m_BucListView.AutoScroll = true;
         m_BucListView._ListView.View = View.Details;
         m_BucListView._ListView.Dock = DockStyle.Fill;
         m_BucListView._ListView.FullRowSelect = true;
         m_BucListView._ListView.MultiSelect = false;
         m_BucListView.Dock = DockStyle.Top;
         m_BucListView.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Bottom | AnchorStyles.Right;
         m_BucListView.Width = ClientRectangle.Width;
         // Spans the dialog's width and stops 10 pixels above _Ok; the anchors let it grow with
         // the sizable dialog.
         m_BucListView.Height = _Ok.Top - 10;
         // The list's default action accepts the selected item the same way OK does.
         m_BucListView._ListviewDefaultAktieDlgte = OnDefaultActie;
         m_BucListView.Visible = true;
      }

      private void MaakButtons()
      {
         cm_Ok.AutoSize = true;
         cm_Ok.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         cm_Ok.Text = ProjectResources.BRLocatieTonen;

         Button openenButton = new Button()
         {
            Text = ProjectResources.BRB0460,
            Top = cm_Ok.Top,
            Height = cm_Ok.Height,
            Anchor = cm_Ok.Anchor
         };
         Controls.Add(openenButton);
         openenButton.AutoSize = true;
         openenButton.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         openenButton.Text = ProjectResources.BRB0460;
         openenButton.Click += OpenenButton_Click;

         // Buttons are placed right to left: OK sits 8 pixels left of Cancel, then the open button
         // 8 pixels left of OK, so OK must be positioned first.
         cm_Ok.Left = cm_Cancel.Left - cm_Ok.Width - 8;
         openenButton.Left = cm_Ok.Left - openenButton.Width - 8;
      }

      private void OnDefaultActie(object sender, EventArgs e)
      {
         ListView.SelectedListViewItemCollection selectedListViewItemCollection = m_BucListView._ListView.SelectedItems;
         // MultiSelect is off, so the first selected item is the only one; its Tag holds the
         // FilterBegroting set in VulLijst, and UitvoerenOk may then replace it with the focused
         // item.
         m_Bestand = selectedListViewItemCollection[0].Tag as FilterBegroting;
         UitvoerenOk(sender, e);
      }

      #endregion Methods

      #region Protected Methods

      protected override void UitvoerenOk(object sender, EventArgs e)
      {
         // Without a focused item m_Bestand keeps its last value, which is null if nothing was
         // picked before.
         if(m_BucListView._ListView.FocusedItem != null)
         {
            m_Bestand = m_BucListView._ListView.FocusedItem.Tag as FilterBegroting;
         }
         base.UitvoerenOk(sender, e);
      }

      #endregion Protected Methods

      #region Event-handling Methods

      private void OpenenButton_Click(object sender, EventArgs e)
      {
         // The flag is set before accepting so it is already in place when the dialog closes.
         m_OpenBestand = true;
         UitvoerenOk(sender, e);
      }

      private void VulLijst()
      {
         ListViewItem item;
         // One strs array is reused because each ListViewItem builds its subitems from the strings
         // at construction; Tag keeps the FilterBegroting for the accept paths.
         string[] strs = new string[3];
         ListViewItem[] listViewItemAry = new ListViewItem[m_BestandVzl.Count];
         int cnt = 0;
         foreach(FilterBegroting bestand in m_BestandVzl)
         {
            strs[0] = bestand.Pad;
            strs[1] = bestand.Naam;
            strs[2] = bestand.Aantal.ToString();
            item = new ListViewItem(strs) { Tag = bestand };
            listViewItemAry[cnt++] = item;
         }
         m_BucListView._ListView.Items.AddRange(listViewItemAry);
         m_BucListView.TabIndex = 0;
         m_BucListView.BringToFront();

         // GaNaarItem(0) is called only when the list holds at least one item.
         if(m_BucListView._ListView.Items.Count != 0)
         {
            m_BucListView.GaNaarItem(0);
         }
      }

      #endregion Event-handling Methods

      #region Overrides

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         if(this.IsInDesignMode()) return;
         m_BucListView._Comparer = ListViewItemComparer;

         VulLijst();
         if(!m_ToonAantal)
         {
            // The column is removed after filling, so each item still carries the count as its
            // third subitem, but it is no longer shown.
            m_BucListView._ListView.Columns.RemoveAt(2);
         }
      }

      /// <summary>
      /// Compares the chosen column as current-culture text and breaks ties on another column: a
      /// tie on column 1 falls back to column 0, and a tie on column 0 or 2 falls back to column 1.
      /// Example: two entries with the same path are ordered by name.
      /// </summary>
      private int ListViewItemComparer(int columnToSort, ListViewItem itemX, ListViewItem itemY)
      {
         string a = itemX.SubItems[columnToSort].Text;
         string b = itemY.SubItems[columnToSort].Text;
         int retCompare = string.Compare(a, b, StringComparison.CurrentCulture);
         if(retCompare != 0) return retCompare;

         //Sorteren op de andere kolom
         columnToSort = (columnToSort == 1) ? 0 : 1;
         a = itemX.SubItems[columnToSort].Text;
         b = itemY.SubItems[columnToSort].Text;
         return string.Compare(a, b, StringComparison.CurrentCulture);
      }

      #endregion Overrides
      #region Windows Form Designer generated code

      #region Dispose

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if(disposing)
         {
            if(components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #endregion Dispose

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BKiesBestandDlg));
         this.SuspendLayout();
         // 
         // cm_Ok
         // 
         resources.ApplyResources(this.cm_Ok, "cm_Ok");
         // 
         // cm_Cancel
         // 
         resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
         // 
         // BKiesBestandDlg
         // 
         resources.ApplyResources(this, "$this");
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
         this.Name = "BKiesBestandDlg";
         this.ResumeLayout(false);

      }
      #endregion
   }
}
