/*
 * Asks for a line number to jump to. The constructor shows the starting number in an integer edit
 * box and lists the given history in a combo box. OK parses the text, clamps it to 1..maximum and
 * sets DialogResult.OK, which closes the modal dialog. Choosing a history entry takes that number
 * as it is and closes at once. The caller then reads _RegelNummer and checks _GeldigRegelNummer.
 */
using TalviNix.DependencyConfiguration;
using TalviNix.Interfaces.Extensions;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace TalviNix.UI.Brink
{
   /// <summary>
   /// Dialoogvenster voor het springen naar een regelnummer.
   /// </summary>
   public class BGaNaarRegelDlg : BDialog
   {
      private ComboBox m_cbHistorie;
      private Label m_lbGaNaar;
      private Label m_lbHistorie;
      private Button cm_Ok;
      private Button cm_Cancel;
      private BucEditInteger m_buceiGaNaar;
      private int m_RegelNummer;
      private readonly IList<int> m_Historie;
      private readonly int m_Maximum;
      private IContainer components = null;

      private readonly ILogger<BGaNaarRegelDlg> _logger = IoC.ResolveLogger<BGaNaarRegelDlg>();

      /// <summary>
      /// Het regelnummer waarnaar moet worden gesprongen.
      /// </summary>
      public int _RegelNummer
      { 
         get { return m_RegelNummer; }
      }
      /// <summary>
      /// Geeft terug of het regelnummer geldig is.
      /// </summary>
      public bool _GeldigRegelNummer 
      { 
         // With a maximum of 0 or less no number is valid. History entries are taken unclamped, so
         // this is the check that covers both paths.
         get { return m_RegelNummer > 0 && m_RegelNummer <= m_Maximum; } 
      }

      /// <summary>
      /// Initializes a new instance of the <see cref="BGaNaarRegelDlg"/> class.
      /// </summary>
      /// <param name="regelnummer">Het regelnummer waarop het dialoogvenster wordt geopend.</param>
      /// <param name="maximum">Het maximale aantal regels in de tabel.</param>
      /// <param name="historie">Een lijst met de historie van regelnummers.</param>
      public BGaNaarRegelDlg(int regelnummer, int maximum, IList<int> historie) : base()
      {
         InitializeComponent();
         m_RegelNummer = regelnummer;
         m_Maximum = maximum;
         m_Historie = historie;
         m_buceiGaNaar._Text = m_RegelNummer.ToString(CultureInfo.CurrentCulture);

         m_cbHistorie.Enabled = m_Historie.Count > 0;
         m_lbHistorie.Enabled = m_cbHistorie.Enabled;
         for(int i = 0; i < m_Historie.Count; i++)
         {
            // Items are added in list order, so a combo index is also an index into m_Historie.
            m_cbHistorie.Items.Add(m_Historie[i].ToString());
         }
      }

      private void cm_Ok_Click_GaNaar(object sender, EventArgs e)
      {
         // Empty text does nothing and the dialog stays open.
         if(m_buceiGaNaar._Text.Length != 0)
         {
            try
            {
               m_RegelNummer = int.Parse(m_buceiGaNaar._Text, CultureInfo.CurrentCulture);
               if(m_RegelNummer <= 0)
               {
                  // With maximum 50, "0" becomes 1 and "75" becomes 50; with maximum 0, "5" ends
                  // as 0 and _GeldigRegelNummer is false.
                  m_RegelNummer = 1;
               }
               if(m_RegelNummer > m_Maximum)
               {
                  m_RegelNummer = m_Maximum;
               }
               DialogResult = DialogResult.OK;
            }
            catch(OverflowException ex)
            {
               // Parse errors are logged and shown, and DialogResult stays unset so the dialog
               // remains open for correction; OverflowException covers values outside the int
               // range.
               _logger.LogExceptionWithMessage(ex);
               ToonMeldingStr(ProjectResources.BREOverflow);
            }
            catch(FormatException ex)
            {
               _logger.LogExceptionWithMessage(ex);
               ToonMeldingStr(ProjectResources.BREFormat2);
            }
            catch(ArgumentException ex)
            {
               _logger.LogExceptionWithMessage(ex);
               ToonMeldingStr(ProjectResources.BREArgument);
            }
         }
      }

      private void m_cbHistorie_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Selecting an entry accepts it at once, without passing through OK or the clamping.
         m_RegelNummer = m_Historie[m_cbHistorie.SelectedIndex];
         DialogResult = DialogResult.OK;
         Close();
      }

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BGaNaarRegelDlg));
         this.m_cbHistorie = new System.Windows.Forms.ComboBox();
         this.m_lbGaNaar = new System.Windows.Forms.Label();
         this.m_lbHistorie = new System.Windows.Forms.Label();
         this.cm_Ok = new System.Windows.Forms.Button();
         this.cm_Cancel = new System.Windows.Forms.Button();
         this.m_buceiGaNaar = new TalviNix.UI.Brink.BucEditInteger();
         this.SuspendLayout();
         // 
         // m_cbHistorie
         // 
         resources.ApplyResources(this.m_cbHistorie, "m_cbHistorie");
         this.m_cbHistorie.Name = "m_cbHistorie";
         this.m_cbHistorie.SelectedIndexChanged += new System.EventHandler(this.m_cbHistorie_SelectedIndexChanged);
         // 
         // m_lbGaNaar
         // 
         resources.ApplyResources(this.m_lbGaNaar, "m_lbGaNaar");
         this.m_lbGaNaar.Name = "m_lbGaNaar";
         // 
         // m_lbHistorie
         // 
         resources.ApplyResources(this.m_lbHistorie, "m_lbHistorie");
         this.m_lbHistorie.Name = "m_lbHistorie";
         // 
         // cm_Ok
         // 
         resources.ApplyResources(this.cm_Ok, "cm_Ok");
         this.cm_Ok.Name = "cm_Ok";
         this.cm_Ok.Click += new System.EventHandler(this.cm_Ok_Click_GaNaar);
         // 
         // cm_Cancel
         // 
         this.cm_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(this.cm_Cancel, "cm_Cancel");
         this.cm_Cancel.Name = "cm_Cancel";
         // 
         // m_buceiGaNaar
         // 
         this.m_buceiGaNaar._Text = "";
         resources.ApplyResources(this.m_buceiGaNaar, "m_buceiGaNaar");
         this.m_buceiGaNaar.Name = "m_buceiGaNaar";
         // 
         // BGaNaarRegelDlg
         // 
         this.AcceptButton = this.cm_Ok;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.cm_Cancel;
         this.Controls.Add(this.m_buceiGaNaar);
         this.Controls.Add(this.cm_Cancel);
         this.Controls.Add(this.cm_Ok);
         this.Controls.Add(this.m_lbHistorie);
         this.Controls.Add(this.m_lbGaNaar);
         this.Controls.Add(this.m_cbHistorie);
         this.Name = "BGaNaarRegelDlg";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
