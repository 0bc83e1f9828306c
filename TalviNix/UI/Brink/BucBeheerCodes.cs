/*
 * Manages code lists in a file-management pane. The list shown is a CodesoortLijst, created in the
 * constructor and refreshed each time the control is entered. The menu actions open, create,
 * delete, rename, export and import the code list that belongs to the active list item, using that
 * item's text as the code name. Before acting, each action checks through the resolved ICodeBeheer
 * that the code table exists, and returns without doing anything when it does not. Exceptions in
 * any action are logged and shown through the client's menu exception message instead of
 * propagating.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using TalviNix.BL.Brink;
using Infragistics.Win.UltraWinListView;
using TalviNix.BL.Exceptions;
using TalviNix.Configuratie.Enums;
using TalviNix.Configuratie.Extensions;
using TalviNix.Interfaces.Extensions;
using TalviNix.DependencyConfiguration;

namespace TalviNix.UI.Brink
{
   [ToolboxItem(false)]
   public partial class BucBeheerCodes : BucBeheerBestanden
   {
      /// <summary>
      /// The single code-editing child window that may be open at a time. It is null when none is
      /// open, set by Openen and cleared again when that window closes.
      /// </summary>
      private BCodeBeheerChild m_CodeBeheer;
      /// <summary>
      /// Business service resolved from the container when the control is created; every code-table
      /// check and change in this control goes through it.
      /// </summary>
      private readonly ICodeBeheer _codeBeheer = IoC.Resolve<ICodeBeheer>();

      #region Ontwerper code

      /// <summary>
      /// Sets up the base for the code-list view with the .ctb extension, no directory display, no
      /// include or exclude filter, an unknown map context and a one-element column array.
      /// </summary>
      public BucBeheerCodes(UserControl parentWindow, string staDirectory)
         : base(
              BucTreeListView.Controlweergave.Codelijst,
              staDirectory,
              false,
              ".ctb",
              null,
              null,
              Business.Interfaces.EMapContext.Onbekend,
              new BucTreeListView.EKolom[1])
      {

         // This call is required by the ontwerper.
         InitializeComponent();
         // The list must exist before the first OnEnter, because OnEnter only refreshes and shows
         // the list when it is not null.
         LeesLijst();

         // Folder and file conversion are switched off for code lists.
         HeeftFolderConverteren = false;
         HeeftBestandConverteren = false;
      }

      #endregion //Ontwerper code

      #region Invulling virtuele methoden

      private void LeesLijst()
      {
         _BestandenLijst = new CodesoortLijst();
      }

      /// <summary>
      /// The default action is the same as Openen.
      /// </summary>
      public override void DefaultActie(object sender, EventArgs e)
      {
         Openen();
      }

      public override void Openen()
      {
         try
         {
            _telemetryClient.TrackMenuItem("BucBeheerCodes.Openen");
            if (!_codeBeheer.CodeTabelBestaat(true))
            {
               return;
            }

            // Without an active item nothing happens.
            if (_ListView.ActiveItem != null)
            {
               var lCode = _ListView.ActiveItem.Text;

               // Only one editor window is allowed. A second open request, even for a different
               // code, shows an information message and brings the existing window to the front
               // instead.
               if (m_CodeBeheer == null)
               {
                  m_CodeBeheer = new BCodeBeheerChild(lCode)
                  {
                     MdiParent = _client.Form
                  };
                  // The handler resets m_CodeBeheer to null, so the next Openen can create a fresh
                  // window.
                  m_CodeBeheer.FormClosed += CodeBeheer_FormClosed;
                  m_CodeBeheer.Show();
               }
               else
               {
                  MessageBox.Show(string.Format(ProjectResources.BRA0159213, Environment.NewLine), ProjectResources.BRA0159214, MessageBoxButtons.OK, MessageBoxIcon.Information);
                  m_CodeBeheer.BringToFront();
               }
            }
         }
         catch (Exception ex)
         {
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMenuExceptionMelding(this, ex);
         }
      }

      private void CodeBeheer_FormClosed(object sender, FormClosedEventArgs e)
      {
         m_CodeBeheer = null;
      }

      public override void Nieuw()
      {
         try
         {
            _telemetryClient.TrackMenuItem("BucBeheerCodes.Nieuw");
            if (!_codeBeheer.CodeTabelBestaat(true))
            {
               return;
            }

            // The name dialog receives the prompt text together with the existing code kinds.
            using (GeefNaamDlg dlg = new GeefNaamDlg(ProjectResources.BRA0159215, _codeBeheer.GeefCodeSoorten()))
            {

               if (dlg.ShowDialog(this) == DialogResult.OK)
               {
                  // The new code list is added under the chosen name with three empty string
                  // values, and then the view is reloaded.
                  _codeBeheer.ToevoegenCode(dlg._Naam, string.Empty, string.Empty, string.Empty);
                  Verversen(true);
               }
            }
         }
         catch (Exception ex)
         {
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMenuExceptionMelding(this, ex);
         }

      }

      public override void Verwijderen()
      {
         try
         {
            _telemetryClient.TrackMenuItem("BucBeheerCodes.Verwijderen");
            if (!_codeBeheer.CodeTabelBestaat(true))
            {
               return;
            }
            string lStr = ProjectResources.BRB0768;
            string lCap = ProjectResources.BRB0769;

            // Confirmation is asked before the active item is checked, so a Yes answer with no
            // active item changes nothing.
            if (DialogResult.Yes == MessageBox.Show(this, lStr, lCap, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
            {
               if (_ListView.ActiveItem != null)
               {
                  var lCode = _ListView.ActiveItem.Text;
                  _codeBeheer.VerwijderCodeLijst(lCode);
                  
                  Verversen(true);
               }
            }
         }
         catch (Exception ex)
         {
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMenuExceptionMelding(this, ex);
         }
      }

      public override void Hernoemen()
      {
         try
         {
            _telemetryClient.TrackMenuItem("BucBeheerCodes.Hernoemen");
            if (!_codeBeheer.CodeTabelBestaat(true))
            {
               return;
            }

            if (_ListView.ActiveItem != null)
            {
               // The current name is read from the active item, the dialog supplies the new one,
               // and HernoemCodeLijst receives both.
               var lOldCode = _ListView.ActiveItem.Text;

               using (GeefNaamDlg dlg = new GeefNaamDlg(ProjectResources.BRA0159215, _codeBeheer.GeefCodeSoorten()))
               {
                  if (dlg.ShowDialog(this) == DialogResult.OK)
                  {
                     var lNewCode = dlg._Naam;
                     _codeBeheer.HernoemCodeLijst(lOldCode, lNewCode);
                     
                     Verversen(true);
                  }
               }
            }
         }
         catch (Exception ex)
         {
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMenuExceptionMelding(this, ex);
         }
      }

      public override void Exporteren()
      {
         try
         {
            _telemetryClient.TrackMenuItem("BucBeheerCodes.Exporteren");
            if (!_codeBeheer.CodeTabelBestaat(true))
            {
               return;
            }

            if (_ListView.ActiveItem != null)
            {
               // A null standard-files location falls back to an empty initial directory.
               var lFilePath = _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty;

               string lCode = _ListView.ActiveItem.Text;

               // The code list is fetched before the save dialog opens, so it is read even if the
               // user then cancels.
               var lLijst = _codeBeheer.GeefCodeLijst(lCode, true);

               // The proposed file name is the code followed by .cde.xml, so a code KLEUR gives
               // KLEUR.cde.xml.
               string lNaam = string.Format("{0}.cde.xml", lCode);

               using (SaveFileDialog dlg = new SaveFileDialog())
               {
                  dlg.Title = ProjectResources.BRA0159216;
                  dlg.InitialDirectory = lFilePath;
                  dlg.FileName = lNaam;
                  dlg.OverwritePrompt = true;
                  if (dlg.ShowDialog(this) == DialogResult.OK)
                  {
                     // The export is written as indented XML in Windows-1252 encoding; the using
                     // block disposes the writer after the explicit Close.
                     using (XmlTextWriter xml = new XmlTextWriter(dlg.FileName, System.Text.Encoding.GetEncoding(1252)))
                     {
                        xml.Formatting = Formatting.Indented;
                        lLijst.SchrijfXml(xml);
                        xml.Flush();
                        xml.Close();
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMenuExceptionMelding(this, ex);
         }
      }

      public override void Importeren()
      {
         try
         {
            _telemetryClient.TrackMenuItem("BucBeheerCodes.Importeren");
            if (!_codeBeheer.CodeTabelBestaat(true))
            {
               return;
            }

            var lStaDir = _lanraVan.GetLocation(ApplicationLocation.Standaardbestanden) ?? string.Empty;

            // The new code name is asked for first and the XML file second; cancelling either
            // dialog ends the import without changes.
            using (GeefNaamDlg dlg = new GeefNaamDlg(ProjectResources.BRA0159215, _codeBeheer.GeefCodeSoorten()))
            {
               if (dlg.ShowDialog(this) == DialogResult.OK)
               {
                  using (OpenFileDialog fileDlg = new OpenFileDialog())
                  {
                     fileDlg.Title = ProjectResources.BRA0159217;
                     fileDlg.Filter = "Xml" + ProjectResources.BRA0159218 + "(*.xml)|*.xml;";
                     fileDlg.InitialDirectory = lStaDir;
                     if (fileDlg.ShowDialog(this) == DialogResult.OK)
                     {
                        using (XmlTextReader rdr = new XmlTextReader(fileDlg.FileName))
                        {
                           // With XmlResolver set to null, external resources referenced by the
                           // document are not resolved while it is read.
                           rdr.XmlResolver = null;
                           rdr.WhitespaceHandling = WhitespaceHandling.None;
                           BCodeLijst lLijst = new BCodeLijst(dlg._Naam);
                           // LeesXml returns null when it has nothing to report; any other text is
                           // shown as a warning, and the view is refreshed in both cases.
                           string lmeldingen = lLijst.LeesXml(rdr);
                           if (lmeldingen != null)
                              MessageBox.Show(lmeldingen, ProjectResources.BRA0159219, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                           rdr.Close();
                           
                           Verversen(true);
                        }
                     }
                  }
               }
            }
         }
         catch (Exception ex)
         {
            _logger.LogExceptionWithMessage(ex);
            _client.ToonMenuExceptionMelding(this, ex);
         }
      }

      /// <summary>
      /// Actualiseert de titel, toolbar en menu
      /// </summary>
      protected override void OnEnter(EventArgs e)
      {
         base.OnEnter(e);
         // Entering the control reloads the list from its source and redraws it inside a
         // BZandloper scope that ends once both steps are done.
         if (_BestandenLijst != null)
         {
            using (new BZandloper())
            {
               _BestandenLijst.Verversen();
               ToonBestanden();
            }
         }
      }

      /// <summary>
      /// Gebruikt opgevraagde resources vrijgeven
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Only the designer container is released here; the base class releases the rest.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #endregion //Invulling virtuele methoden
   }
}
