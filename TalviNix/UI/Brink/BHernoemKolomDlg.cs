using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
   /// <summary>
   /// Dialoogvenster voor het wijzigen van de naam van een kolom.
   /// </summary>
   public class BHernoemKolomDlg : BOkCancelDialog
   {
      private TextBox m_txbKolomNaam;
      private Label m_lblKolomNaam;
      private string m_NieuweNaam;
      private readonly string m_OudeNaam;
      private IContainer components = null;

      /// <summary>
      /// Returnwaarde die de nieuwe kolomnaam retourneert.
      /// </summary>
      public string _NieuweNaam
      { 
         get { return m_NieuweNaam; }
      }

      /// <summary>
      /// Initializes a new instance of the BHernoemKolomDlg class.
      /// </summary>
      /// <param name="kolomnaam">De huidige naam van de kolom.</param>
      public BHernoemKolomDlg(string kolomnaam)
      {
         m_OudeNaam = kolomnaam;
         InitializeComponent();
         // The title is set after InitializeComponent because ApplyResources for "$this" sets Text
         // and would overwrite it. The old name fills placeholder {0}.
         Text = string.Format(ProjectResources.BRB0746, m_OudeNaam);
      }

      #region Overrides

      protected override void UitvoerenOk(object sender, EventArgs e)
      {
         // The text is taken as typed, and may be empty or equal to the old name.
         m_NieuweNaam = m_txbKolomNaam.Text;
         base.UitvoerenOk(sender, e);
      }

      #endregion Overrides

      #region Windows Form Designer generated code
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

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BHernoemKolomDlg));
         this.m_txbKolomNaam = new System.Windows.Forms.TextBox();
         this.m_lblKolomNaam = new System.Windows.Forms.Label();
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
         // m_txbKolomNaam
         // 
         resources.ApplyResources(this.m_txbKolomNaam, "m_txbKolomNaam");
         this.m_txbKolomNaam.Name = "m_txbKolomNaam";
         // 
         // m_lblKolomNaam
         // 
         resources.ApplyResources(this.m_lblKolomNaam, "m_lblKolomNaam");
         this.m_lblKolomNaam.Name = "m_lblKolomNaam";
         // 
         // BHernoemKolomDlg
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.m_lblKolomNaam);
         this.Controls.Add(this.m_txbKolomNaam);
         this.Name = "BHernoemKolomDlg";
         this.Controls.SetChildIndex(this.cm_Ok, 0);
         this.Controls.SetChildIndex(this.m_txbKolomNaam, 0);
         this.Controls.SetChildIndex(this.cm_Cancel, 0);
         this.Controls.SetChildIndex(this.m_lblKolomNaam, 0);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
